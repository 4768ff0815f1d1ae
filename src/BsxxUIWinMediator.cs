/*
 * Lists BsxxVO rows taken from InfoModel. OnShow registers for the list notice, clears the grid
 * and asks the model for data. When mv_battle_info_list_succ arrives, updatePanel builds one
 * BsxxItem for each entry in bsxxList. OnHide unregisters and clears both the grid and the scroll
 * position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class BsxxUIWinMediator : GWindow , INoticeResponder
{
    public UIScrollView m_scroll_view;
    public UIGrid m_grid_list;

    private InfoModel mInfoModel;

    private IList<string> _noticeList = new string[]{
        "mv_battle_info_list_succ",
    };
    void Awake(){
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
    }
    public IList<string> NotificationList()
    {
        return _noticeList;
    }
    
    public void NotifyHandler(INotification note){
        switch(note.Type){
           
            case "mv_battle_info_list_succ":
                onInfoListSucc();
                break;
        }
    }

    private void onInfoListSucc(){
        updatePanel();
    }

    public override void OnShow(object data=null){
        Common.facade.RegisterResponder(this);
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        mInfoModel.DoBattleInfoAsk();
    }
    public override void OnHide(){
        Common.facade.RemoveResponder(this);
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }
    private void updatePanel(){
        // The scroll position and old rows are reset before rebuilding, so a repeated notice
        // replaces the list instead of appending to it. repositionNow makes the grid lay out the
        // new rows.
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        for(int i=0; i<mInfoModel.bsxxList.Count; i++){
            BsxxItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Info/BsxxItem").GetComponent<BsxxItem>();
            item.vo = mInfoModel.bsxxList[i];
        }
        m_grid_list.repositionNow = true;
    }
}
