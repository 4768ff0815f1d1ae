/*
 * Popup listing who sent flowers to the selected role. OnShow registers for notifications and
 * requests the list when the role id is positive. The reply rebuilds the grid with one
 * SendFromItem per entry in the model's list. Clicking a row closes the social window and opens it
 * again with that sender's roleId.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class SendFromPop : GWindow, INoticeResponder {

    public UIScrollView m_scroll_view;

    public UIGrid m_grid_list;

    private InfoModel mInfoModel;
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
    }


    private IList<string> _noticeList = new string[]{
		"mv_get_flower_from_succ",
	};

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
		switch(note.Type)
		{
            case "mv_get_flower_from_succ":
                onupdateList();
			break;
		}		
	}

    void onupdateList()
    {
        // The scroll position is reset and the old rows are destroyed first, so each reply
        // replaces the list instead of appending to it.
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        for (int i = 0; i < mInfoModel.flowerInfoList.Count;i++ )
        {
            SendFromItem item = Common.res.AddChildLocal(this.m_grid_list.gameObject, "UI/Social/SendFromItem").GetComponent<SendFromItem>();
            item.vo = mInfoModel.flowerInfoList[i];
            // Each row gets the same handler, which reads that row's vo back from its SendFromItem
            // component.
            UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
        }
        // Asks the grid to lay out the newly added children.
        m_grid_list.repositionNow = true;
    }
    void onViewRoleInfoClick(GameObject go)
    {
        FlowerInfoVO temp = go.GetComponent<SendFromItem>().vo;
        if (temp != null)
        {
            Hashtable data = new Hashtable();
            data["roleId"] = temp.roleId;
            // The social window is closed and then opened again, with the sender's roleId in the
            // data table.
            Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", data, true);
        }
    }

    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        // A role id of 0 or below sends no request, so the list stays empty.
        if (mInfoModel.roleInfoVOSelect.roleId > 0)
        {
            mInfoModel.DoGetFlowerFromAsk(mInfoModel.roleInfoVOSelect.roleId);
        }
    }

    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);
        // Clearing on hide keeps the previous role's senders from showing when the popup is next
        // opened.
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }
}
