/*
 * Hooks Unity's log callback and posts each Error or Exception log as a form to Common.errLogUrl,
 * at most five times per component. Nothing is sent until registerLog runs, and the role id is
 * only known after Start.
 */
using UnityEngine;

public class ErrorLogHandle : MonoBehaviour
{

    public void registerLog()
    {
        Application.RegisterLogCallback(new Application.LogCallback(HandleLog));
    }
    private int sendTimes = 0;

    void HandleLog(string logString, string stackTrace, LogType type)
    {
        // Only sent reports raise sendTimes, so warnings and other log types never use up the
        // five.
        if (sendTimes < 5)
        {
            if (type == LogType.Error || type == LogType.Exception)
            {
                string roleId = "-1";
                // Before Start, with no role, or with a roleId of 0 or below, the report carries
                // -1.
                if (mInfoModel != null && mInfoModel.selfRoleVO != null)
                {
                    if (mInfoModel.selfRoleVO.roleId > 0)
                    {
                        roleId = mInfoModel.selfRoleVO.roleId.ToString();
                    }
                }

                string version = ClientInfo.Instance.version.ToString();

                // Joins type, stack trace and message with underscores, for example
                // Exception_<trace>_<message>.
                string content = type.ToString() + "_" + stackTrace + "_" + logString;

                string platfrom = "test";
                platfrom = "android";

                form = new WWWForm();

                form.AddField("roleId", roleId);
                form.AddField("version", version);
                form.AddField("content", content);
                form.AddField("platfrom", platfrom);


                www = new WWW(Common.errLogUrl, form);

                sendTimes++;

            }
        }

    }
    private WWW www;
    private WWWForm form;
    private InfoModel mInfoModel;
    void Start()
    {
        mInfoModel = (Common.facade.RetrieveModel("InfoModel") as InfoModel);
    }



}
