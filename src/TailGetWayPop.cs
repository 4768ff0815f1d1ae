/*
 * Shows a popup for one tail item. OnShow takes the selected store entry, and updateInfo looks up
 * its static tail data and loads the effect prefab into the head slot. OnHide clears that slot and
 * the selection, and both close controls run the same handler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class TailGetWayPop : GWindow ,INoticeResponder
{
	public GameObject m_btn_close;
	public GameObject m_s_close;
	public GameObject m_go_head;
	public UILabel m_txt_name;
	
	private TeamModel mTeamModel;

	private TeamStoreRoleVO selectVo;
	/// <summary>
	/// No notice names are listed, so the switch in NotifyHandler has no cases to match.
	/// </summary>
	private IList<string> _noticeList =  new string[]
	{
	};
	public TailGetWayPop()
	{
	}

	private void Awake()
	{
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;

		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_s_close).onClick = onCloseClick;
	}
	
	
	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
	{
		switch (note.Type)
		{
		}
	}

	public override void OnShow(object data = null)
	{
		// A null argument, or one that is not a TeamStoreRoleVO, leaves selectVo null, and
		// updateInfo then changes nothing.
		selectVo = data as TeamStoreRoleVO;
		updateInfo();
	}

	private void updateInfo()
	{
		if(selectVo != null)
		{
			// Old children are removed first so that showing the popup again does not stack a
			// second effect.
			MyTools.DestroyChildren(m_go_head);
			TailStaticVO vo = StaticDataModel.mStaticTailDic[selectVo.local.goodsId];
			Common.res.GetTailUIId(vo.effectId, delegate(Object asset)
			{
				if (asset !=null)
				{
					GameObject go = asset as GameObject;
					go.AddComponent<SkillEffect>();
					Common.res.AddChildNotWindows(m_go_head,go);
				}
			});
			m_txt_name.text = vo.desc;
		}
	}

	public override void OnHide()
	{
		MyTools.DestroyChildren(m_go_head);
		selectVo = null;
	}
}
