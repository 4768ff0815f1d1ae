/*
 * Popup for changing the nickname. OnShow picks the free or paid button from
 * ClientSocketState.gm_player_change_nick_update, clears the input and asks InfoModel for a
 * nickname, which arrives as mv_get_nickname_succ and fills the input. The refresh button asks for
 * another name. Both change buttons run onChangeClick, which sends the change directly when it is
 * free and otherwise checks rmb and confirms the cost first. mv_change_nick_succ shows a tip and
 * closes the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class ChangeNickPop : GWindow , INoticeResponder
{
    public UIInput m_input_nick;
    public GameObject m_btn_ok;
    public GameObject m_btn_free;
    public GameObject m_btn_close;
    public GameObject m_btn_ref;
    
    private InfoModel mInfoModel;
    private IList<string> _noticeList = new string[]{
        "mv_get_nickname_succ",
        "mv_change_nick_succ",
        "gm_player_achievement_update",
    };
    void Awake(){
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_ok).onClick = onChangeClick;
        UIEventListener.Get(m_btn_free).onClick = onChangeClick;
        UIEventListener.Get(m_btn_ref).onClick = onRefClick;
        
    }

    private void onRefClick(GameObject go){
        setNick();
    }

    private void onCloseClick(GameObject go){
        Common.ui.ClosePopUpWinByName(winName);
    }
    private void onChangeClick(GameObject go){
        string nick = m_input_nick.value;

        if(m_input_nick.value == string.Empty){
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("nick_none_tip"));
            return;
        }

        // The flag, not the button that was pressed, decides the path, and only a value of 1
        // counts as free.
        bool isFreeTimes = ClientSocketState.gm_player_change_nick_update == 1 ? true : false;

        if(!isFreeTimes){
            // A paid change needs rmb of at least 80. With 79 the tip shows and nothing is sent;
            // otherwise the request waits for the alert's answer.
            if(mInfoModel.selfRoleVO.rmb < 80){
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
                return;
            }
            Alert.ShowAlert(callChangeRmb, Lang.Get("m_change_nick_cost_tip", 80), false, false);
        }else{
            mInfoModel.DoChangeNickAsk(nick);
        }       
    }
    /// <summary>
    /// The input is read again when the alert answers, so the nick sent is whatever is in the field
    /// at confirm time. Any isOk other than 1 sends nothing.
    /// </summary>
    private void callChangeRmb(int isOk){
        if(isOk == 1){
            string nick = m_input_nick.value;
            mInfoModel.DoChangeNickAsk(nick);
        }
    }
    public IList<string> NotificationList()
    {
        return _noticeList;
    }
    
    public void NotifyHandler(INotification note){
        switch(note.Type){
            case "mv_get_nickname_succ":
                onGetNickNameSucc(note.Body as string);
                break;
            case "mv_change_nick_succ":
                onChangeNickSucc();
                break;
            // This notice only re-evaluates which change button is visible.
            case "gm_player_achievement_update":
                setBtn();
                break;
        }
    }

    /// <summary>
    /// Exactly one of the free and paid buttons is active at a time.
    /// </summary>
    private void setBtn(){
        bool isFreeTimes = ClientSocketState.gm_player_change_nick_update == 1 ? true : false;
        m_btn_free.SetActive(isFreeTimes);
        m_btn_ok.SetActive(!isFreeTimes);
    }

    private void onChangeNickSucc(){
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_nick_change_tip"));
        Common.ui.ClosePopUpWinByName(winName);
    }
    private void onGetNickNameSucc(string nick){
        m_input_nick.value = nick;
    }

    public override void OnShow(object data=null)
    {
        setBtn();
        m_input_nick.value = string.Empty; 
        setNick();   
    }

    private void setNick(){
        mInfoModel.DoGetNicknameAsk();
    }

    public override void OnHide()
    {

    }

}
