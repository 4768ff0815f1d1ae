/*
 * Popup for switching the account login. The change button validates the two inputs and sends a
 * login request through InfoModel with type 1. The dev button logs in with Common.devId and type 0
 * and closes the popup at once. On mv_login_succ the popup closes itself. Closing before any
 * successful login quits the application, and the create button swaps this popup for the register
 * popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class ChangeAccIdPop : GWindow, INoticeResponder
{
    public UIInput m_input_email;
    public UIInput m_input_pwd;
    public GameObject m_btn_change;
    public GameObject m_btn_close;
    public GameObject m_btn_create;
    public GameObject m_btn_findpwd;
    public GameObject m_btn_dev;

    private InfoModel mInfoModel;
    private IList<string> _noticeList = new string[]{
        "mv_login_succ",
    };
    void Awake(){
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

        UIEventListener.Get(m_btn_change).onClick = onChangeClick;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_create).onClick = onCreateClick;
        UIEventListener.Get(m_btn_dev).onClick = onDevClick;
        UIEventListener.Get(m_btn_findpwd).onClick = onFindPwdClick;
        
    }
    private void onDevClick(GameObject go){
        // Passes an empty password and closes the popup without waiting for a reply.
        mInfoModel.DoLoginAsk(Common.devId, string.Empty, 0, false);
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onFindPwdClick(GameObject go){
        Common.ui.OpenPopUpWindow("UI/Info/GetCodePop",null,true);
    }

    private void onCreateClick(GameObject go){
        Common.ui.OpenPopUpWindow("UI/Info/RegisterPop",null,true);
        Common.ui.ClosePopUpWinByName("UI/Info/ChangeAccIdPop");
    }
    private void onCloseClick(GameObject go){
        // While Common.isLoginSucc is false, closing quits the application instead of closing the
        // popup.
        if(!Common.isLoginSucc){
            Application.Quit();
        }else{
            Common.ui.ClosePopUpWinByName("UI/Info/ChangeAccIdPop");
        }
    }
    private void onChangeClick(GameObject go){
        string email = m_input_email.value;
        string pwd = m_input_pwd.value;
        // The account field must be a 1 followed by exactly ten digits. Any letter, missing digit
        // or extra character shows email_format_err_tip and sends nothing.
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^1\d{10}$");
        if(!regex.IsMatch(email)){
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
            return;
        }
        // An empty password stops here with pwd_none_tip, and no request is sent.
        if(pwd == string.Empty){
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
            return;
        }
        mInfoModel.DoLoginAsk(email, pwd, 1, false);
    }
    public IList<string> NotificationList()
    {
        return _noticeList;
    }
    
    public void NotifyHandler(INotification note){
        switch(note.Type){
            case "mv_login_succ":
                onLoginSucc();
                break;
        }
    }
    private void onLoginSucc(){
        PlayerPrefs.SetString("pwd", m_input_pwd.value);
        Common.ui.ClosePopUpWin(gameObject);
    }
    public override void OnShow(object data=null)
    {
        // Both inputs are cleared on every show so that earlier entries do not carry over.
        m_input_email.value = string.Empty;
        m_input_pwd.value = string.Empty;       
    }

    public override void OnHide()
    {

    }
}
