/*
 * Popup for choosing a head picture from two tabs. OnShow builds the sys and diy tabs and calls
 * selectTab for the current one. The sys tab asks InfoModel for data and fills the list when
 * mv_get_replace_photo_wall_succ arrives, while the diy tab fills at once from diyHeadList.
 * Clicking an unselected entry sends the matching change request and closes the popup.
 * selectTabDef carries the chosen tab between calls, and OnHide resets it to sys.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class ChooseHeadPop : GWindow, INoticeResponder
{
    public GameObject m_btn_close;
    public UIScrollViewLooper m_looper_view;
    public UIGrid m_grid_tab;
    public GameObject m_btn_photo;

    private InfoModel mInfoModel;

    /// <summary>
    /// Current tab. Tab clicks compare against it so the tab already shown is not reloaded.
    /// </summary>
    private EChangeHeadTab selectTabDef;
    private IList<string> _noticeList = new string[]{
        "mv_get_replace_photo_wall_succ",
    };
    void Awake(){
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_photo).onClick = onPhotoClick;
    }

    private void onPhotoClick(GameObject go){
        // Opens the social window on this player's photo view and closes this popup.
        Hashtable hash = new Hashtable();
        hash["roleId"] = mInfoModel.selfRoleVO.roleId;
        hash["type"] = ESocialType.photo;
        Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", hash, true);
        Common.ui.ClosePopUpWinByName(winName);
    }
    private void onCloseClick(GameObject go){
        Common.ui.ClosePopUpWinByName(winName);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }
    
    public void NotifyHandler(INotification note){
        switch(note.Type){
            case "mv_get_replace_photo_wall_succ":
                updatePicList();
                break;
        }
    }

    public override void OnShow(object data=null)
    {
        initTab();
    }
    private void initTab(){
        // Old tabs are destroyed first because OnShow rebuilds them on every show.
        MyTools.DestroyChildren(m_grid_tab.gameObject);
        EChangeHeadTab[] tabs = new EChangeHeadTab[]{
            EChangeHeadTab.sys,
            EChangeHeadTab.diy,
        };
        for(int i=0; i<tabs.Length ;i++){
            ChangeHeadTabItem item = Common.res.AddChildLocal(m_grid_tab.gameObject, "UI/Info/ChangeHeadTabItem").GetComponent<ChangeHeadTabItem>();
            item.change_head_tab = tabs[i];
            // Only the tab that matches selectTabDef is marked selected.
            if(item.change_head_tab == selectTabDef){
                item.setSelectTab();
            }
            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }
        m_grid_tab.repositionNow = true;
        selectTab();
    }
    private void onTabClick(GameObject go){
        ChangeHeadTabItem item = go.GetComponent<ChangeHeadTabItem>();
        // A click on the active tab does nothing. Otherwise the new tab is stored and its list is
        // loaded.
        if(item.change_head_tab != selectTabDef){
            selectTabDef = item.change_head_tab;
            selectTab();
        }
    }

    private void selectTab(){
        // The sys tab reloads through the model and a later notice. The diy tab reads the model's
        // list directly, with no request.
        if(selectTabDef == EChangeHeadTab.sys){
            mInfoModel.DoGetReplacePhotoWallAsk();
        }else{
            updateDiyList();
        }
    }
    private void updateDiyList(){
        m_looper_view.Clear();
        m_looper_view.elementPrefabName = "UI/Info/ChooseDiyHeadItem";
      
        for(int i=0; i<mInfoModel.diyHeadList.Count; i++){
            DiyChangeHeadVO vo = mInfoModel.diyHeadList[i];
            // A diy entry is selected when its fileId equals the player's diyHeadId. No entry is
            // selected when diyHeadId is empty.
            if(vo.fileId == mInfoModel.selfRoleVO.diyHeadId && mInfoModel.selfRoleVO.diyHeadId != string.Empty){
                vo.isSelect = true;
            }else{
                vo.isSelect = false;
            }
            m_looper_view.AddElementVO(vo);
        }
        m_looper_view.StartLoop();
        // Click handlers go on the row objects the looper created in StartLoop, so this loop must
        // run after it.
        for(int i=0; i<m_looper_view.elementsList.Count; i++){
            ChooseDiyHeadItem item = m_looper_view.elementsList[i].GetComponent<ChooseDiyHeadItem>();
            UIEventListener.Get(item.gameObject).onClick = onCHooseDIYClick;
        }
    }

    private void onCHooseDIYClick(GameObject go){
        DiyChangeHeadVO vo = go.GetComponent<ChooseDiyHeadItem>().vo as DiyChangeHeadVO;
        // A click on the already selected entry is ignored. Otherwise the flag is set before the
        // request is sent, and the popup closes without waiting for a reply.
        if(vo!=null && vo.isSelect==false){
            vo.isSelect = true;
            mInfoModel.DoChangeCosDiyPicIdAsk(vo.fileId);
            Common.ui.ClosePopUpWinByName(winName);
        }
    }

    private void updatePicList(){
        m_looper_view.Clear();
        m_looper_view.elementPrefabName = "UI/Info/ChooseHeadItem";
      
        for(int i=0; i<mInfoModel.selfRoleVO.headAvatarList.Count; i++){
            AvatarVO avatar = mInfoModel.selfRoleVO.headAvatarList[i];
            // Only avatars with isGetBase and a star from 1 up to maxGetStar are listed. For
            // example, star 2 with maxGetStar 3 is kept, while star 0 or star 4 is skipped.
            if(avatar.isGetBase && avatar.local.star <= avatar.maxGetStar && avatar.local.star>0){
                HeadVO vo = new HeadVO();
                vo.pidId = avatar.local.picId;
                vo.id = avatar.id;
                // A built-in head shows as selected only when its picture matches headId and no
                // diy head is set. A set diyHeadId therefore leaves this tab with nothing
                // selected.
                if(vo.pidId == mInfoModel.selfRoleVO.headId && mInfoModel.selfRoleVO.diyHeadId == string.Empty){
                    vo.isSelect = true;
                }else{
                    vo.isSelect = false;
                }
                m_looper_view.AddElementVO(vo);
            }
        }
        m_looper_view.StartLoop();
        for(int i=0; i<m_looper_view.elementsList.Count; i++){
            ChooseHeadItem item = m_looper_view.elementsList[i].GetComponent<ChooseHeadItem>();
            UIEventListener.Get(item.gameObject).onClick = onCHooseClick;
        }
    }
    private void onCHooseClick(GameObject go){
        HeadVO vo = go.GetComponent<ChooseHeadItem>().vo as HeadVO;
        if(vo!=null && vo.isSelect==false){
            vo.isSelect = true;
            mInfoModel.DoChangeDiyPicIdAsk(vo.pidId);
            Common.ui.ClosePopUpWinByName(winName);
        }
    }
    public override void OnHide()
    {
        // Resetting to sys makes the next show open on the sys tab.
        selectTabDef = EChangeHeadTab.sys;
        m_looper_view.Clear();
        MyTools.DestroyChildren(m_grid_tab.gameObject);
    }

}
