/*
 * Shows the achievement list and handles reward claims through InfoModel and framework
 * notifications. OnShow registers for notices and asks the model for achievements. The success
 * notice rebuilds the looper list and hooks each row's claim button to onGetClick. A claim sends a
 * reward request and sets isGeting, which blocks further claims until a success or failure notice
 * clears it. Success also refreshes the list and may open a share popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class AchievementUIWinMediator : GWindow, INoticeResponder
{
    public UIScrollViewLooper m_looper_list;

    private InfoModel mInfoModel;
    private IList<string> _noticeList = new string[]{
        "mv_get_achievement_succ",
        "mv_get_achievement_reward_succ",
        "mv_get_achievement_reward_fail",
    };
    /// <summary>
    /// True while a reward request is outstanding. It is cleared by the reward success or fail
    /// notice, by OnShow and by OnHide.
    /// </summary>
    private bool isGeting;

    void Awake(){
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note){
        switch(note.Type){
           
            case "mv_get_achievement_succ":
                onGetAchievementSucc();
                break;
            case "mv_get_achievement_reward_succ":
                onGetSucc((int)note.Body);
                break;
            case "mv_get_achievement_reward_fail":
                isGeting = false;
                break;
        }
    }
    private void onGetSucc(int id){
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_succ_tip"));
        ClientSocketState.achievementNewState = 1;
        mInfoModel.DoGetAchievementAsk();
        // Looks the claimed id up in StaticDataModel.mStaticAchievementDic. A non-empty sharedesc
        // opens SharePop with that text, and an empty one skips the popup.
        string desc = StaticDataModel.mStaticAchievementDic[id].sharedesc;
        if(desc != string.Empty){
            Common.ui.OpenPopUpWindow("UI/Info/SharePop", desc, true);
        }
        isGeting = false;
    }
    private void onGetAchievementSucc(){
        // The looper is cleared before rows are re-added, so each success notice rebuilds the list
        // from mInfoModel.achievementList instead of appending to it.
        m_looper_list.Clear();
        m_looper_list.elementPrefabName = "UI/Info/AchievementItem";
      
        for(int i=0; i<mInfoModel.achievementList.Count; i++){
            m_looper_list.AddElementVO(mInfoModel.achievementList[i]);
        }
        m_looper_list.m_element_grid.needPlayAnim = true;
        m_looper_list.StartLoop();
        // Handlers are attached after StartLoop because elementsList holds the row objects the
        // looper created. Assigning with = replaces any earlier handler on a reused button.
        for(int i=0; i<m_looper_list.elementsList.Count; i++){
            AchievementItem item = m_looper_list.elementsList[i].GetComponent<AchievementItem>();
            UIEventListener.Get(item.m_btn_get).onClick = onGetClick;
        }
    }
    private void onGetClick(GameObject go){
        if(isGeting){
            return;
        }
        // The button's parent must carry the AchievementItem, so m_btn_get has to stay a direct
        // child of the row. Only a vo in state 0 sends a request.
        AchievementVO vo = go.transform.parent.GetComponent<AchievementItem>().vo as AchievementVO;
        if(vo!=null&&vo.state == 0){
            mInfoModel.DoGetAchievementRewardAsk(vo.id);
            isGeting = true;
        }
    }
    public override void OnShow(object data=null){
        // isGeting is reset here and in OnHide so that a request still pending when the window
        // closed does not lock claims on the next show.
        isGeting = false;
        ClientSocketState.achievementNewState = 1;
        Common.facade.RegisterResponder(this);
        mInfoModel.DoGetAchievementAsk();
    }
    public override void OnHide(){
        Common.facade.RemoveResponder(this);
        m_looper_list.Clear();
        isGeting = false;
    }
}
