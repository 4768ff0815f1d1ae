/*
 * A popup listing first-recharge rewards. OnShow asks ActivityModel for the rewards and empties
 * the grid; the grid is filled when the "mv_get_frist_reward_succ" notice arrives. The pay button
 * is visible only while some payment channel is open, and opens the pay window while closing this
 * popup. Clicking a reward opens RewardInfoPop for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using UnityEngine;

public class FirstPop : GWindow, INoticeResponder   {
		
		public UnityEngine.GameObject m_btn_close;
		
		public UIGrid m_grid_list;
		
		public UIScrollView m_scroll_view;
		
		public UnityEngine.GameObject m_btn_pay;
		
        private ActivityModel mActivityModel;
		
		private IList<string> _noticeList = new string[] { "mv_get_frist_reward_succ" };
		
		private void Awake()
		{
            mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;
			UIEventListener.Get(m_btn_close).onClick = onCloseClick;
			UIEventListener.Get(m_btn_pay).onClick = onPayClick;
		}
		
		private void onPayClick(GameObject go)
		{
            // Repeats the visibility test from OnShow, so a click does nothing when no payment
            // channel is open.
            if (!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP)
			{
				return;
			}
			Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin", null, true);
			Common.ui.ClosePopUpWinByName(winName);
		}
		
		private void onCloseClick(GameObject go)
		{
			Common.ui.ClosePopUpWinByName(winName);
		}
		
		public IList<string> NotificationList()
		{
			return this._noticeList;
		}
		
		public void NotifyHandler(INotification note)
		{
			string type;
			switch ((type = note.Type))
			{
			case "mv_get_frist_reward_succ":
				this.onListSucc();
				break;
			}
		}
		
		/// <summary>
		/// Destroys the old children before respawning, so a repeated notice does not duplicate
		/// rewards.
		/// </summary>
		private void onListSucc()
		{
			this.m_scroll_view.ResetPos();
			MyTools.DestroyChildren(((Component)this.m_grid_list).gameObject);
            for (int i = 0; i < mActivityModel.firstRewards.Count; i++)
			{
				RewardItem component = Common.res.AddChildLocal(((Component)this.m_grid_list).gameObject, "UI/Activity/RewardItem").GetComponent<RewardItem>();
                component.vo = mActivityModel.firstRewards[i];
				((Component)component).gameObject.AddComponent<UIDragScrollView>();
                UIEventListener.Get(((Component)component).gameObject).onClick = onRewardClick;
			}
			this.m_grid_list.repositionNow = true;
		}
		
		private void onRewardClick(GameObject go)
		{
			RewardDropVO vo = go.GetComponent<RewardItem>().vo;
			if (vo != null)
			{
				Common.ui.OpenPopUpWindow("UI/Activity/RewardInfoPop", vo, true);
			}
		}
		
		public override void OnShow(object data)
		{
            mActivityModel.DoGetFristRewardAsk();
			this.m_scroll_view.ResetPos();
			MyTools.DestroyChildren(((Component)this.m_grid_list).gameObject);
            // Shown when any of the three payment flags is set, which is the same test the pay
            // click uses.
            this.m_btn_pay.SetActive ( Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP );
		}
		
		public override void OnHide()
		{
			this.m_scroll_view.ResetPos();
			MyTools.DestroyChildren(((Component)this.m_grid_list).gameObject);
		}
	}
