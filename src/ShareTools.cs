/*
 * Configures ShareSDK when the component starts and offers ShareAPI to open its share menu. Start
 * registers the callback GameObject, the app key and per-platform settings for WeChat, WeChat
 * Timeline, QZone and QQ, plus Sina Weibo when Common.isShowWeiBo is set. Share results come back
 * through ShareResultHandler. Success posts vv_share_succ, which NavigationWin turns into a
 * share-coin request, and failure shows a tip.
 */
using UnityEngine;
using System.Collections;

public class ShareTools : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // SDK callbacks are sent to a GameObject named GMain, so that object must exist in the
        // scene.
        cn.sharesdk.unity3d.ShareSDK.setCallbackObjectName("GMain");
        cn.sharesdk.unity3d.ShareSDK.open("YOUR_SHARESDK_APP_KEY");
        if(Common.isShowWeiBo)
        {
            Hashtable conf = new Hashtable();
            conf.Add("app_key", "YOUR_WEIBO_APP_KEY");
            conf.Add("app_secret", "YOUR_WEIBO_APP_SECRET");
            conf.Add("redirect_uri", "http://www.share.example/");
            cn.sharesdk.unity3d.ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.SinaWeibo, conf);
        }

        Hashtable conf_wx = new Hashtable();
        conf_wx.Add("app_id", "YOUR_WECHAT_APP_ID");
        cn.sharesdk.unity3d.ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.WeChat, conf_wx);
        // WeChat and WeChat Timeline use the same configuration table.
        cn.sharesdk.unity3d.ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.WeChatTimeline, conf_wx);

        Hashtable conf_qq = new Hashtable();
        conf_qq.Add("app_id", "YOUR_QQ_APP_ID");
        conf_qq.Add("app_key", "YOUR_QQ_APP_KEY");
        cn.sharesdk.unity3d.ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.QZone, conf_qq);

        //QQ好友
        Hashtable conf_qqFriend = new Hashtable();
        conf_qqFriend.Add("app_id", "YOUR_QQ_APP_ID");
        cn.sharesdk.unity3d.ShareSDK.setPlatformConfig(cn.sharesdk.unity3d.PlatformType.QQ, conf_qqFriend);
        
    }

    /// <summary>
    /// A non-empty webSite is stored in Common.webSite for later calls; an empty one reuses the
    /// stored value.
    /// </summary>
    public void ShareAPI(string contentdesc, string webSite = "")
    {
        // While the app is under audit, sharing is blocked and only a tip is shown.
        if (Common.isAppAuditing)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_app_auditing_tip"));
            return;
        }

        if (webSite != string.Empty)
        {
            Common.webSite = webSite;
        }
        else if (webSite == string.Empty)
        {
            webSite = Common.webSite;
        }
        WandaoSDK.WPTool.isWchatShareSucc = false;
        System.Collections.Hashtable content = new System.Collections.Hashtable();
        content["content"] = contentdesc;

        content["image"] = "http://static.share.example/share/share78.png";

        content["title"] = contentdesc;
        content["description"] = string.Empty;
        content["url"] = webSite;
        // The share type is sent as the string form of the ShareType.Image enum value.
        content["type"] = System.Convert.ToString((int)cn.sharesdk.unity3d.ShareType.Image);
        content["siteUrl"] = webSite;
        content["site"] = "chihuo";
        cn.sharesdk.unity3d.ShareResultEvent oks = new cn.sharesdk.unity3d.ShareResultEvent(ShareResultHandler);
        cn.sharesdk.unity3d.ShareSDK.showShareMenu(null, content, 100, 100, cn.sharesdk.unity3d.MenuArrowDirection.Up, oks);
    }

    //回调函数
    void ShareResultHandler(cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, Hashtable shareInfo, Hashtable error, bool end)
    {
        // Only Success and Fail are handled; any other response state shows no message.
        if (state == cn.sharesdk.unity3d.ResponseState.Success)
        {
            Common.facade.SendNotification("vv_share_succ");
        }
        else if (state == cn.sharesdk.unity3d.ResponseState.Fail)
        {
            if (error["error_code"] == (object)string.Empty)
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_err_tip", new object[] { error["error_msg"] }));
            }
            else
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_err_tip_none", new object[] { error["error_msg"] }));
            }
            
        }
    }
}
