/*
 * A window showing daily sign-in rewards and cumulative sign-count rewards, driven by
 * notifications from the activity model. On show it rebuilds the daily grid from the model's
 * dailySignDic, asks for sign-count info, scrolls toward curScrollDay and refreshes the buttons.
 * The count grid and progress bar are built once the count-info notice arrives. The sign, paid
 * retroactive sign and back buttons either call into ActivityModel or close the window. Each
 * reward success notice asks for count info again, updates the matching item's vo and shows a tip;
 * the two dictionaries map day keys to spawned item components.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using UnityEngine;

public class DailySginWinMediator : GWindow, INoticeResponder   {
		
		
		public UnityEngine.GameObject m_btn_back;
		
		public UIGrid m_list_grid;
		
		public UIScrollView m_scroll_view;
		
		public UIGrid m_list_grid_count;
		
		public UnityEngine.GameObject m_btn_sign;
		
		public UnityEngine.GameObject m_btn_sign_rmb;
		
		
		private InfoModel mInfoModel;

        private ActivityModel mActivityModel;
		
		public UILabel m_txt_title;
		
		public UILabel m_txt_cost;
		
		public UILabel m_txt_count_day;
		
		public UISlider m_bar_day;
		
		/// <summary>
		/// Maps each dailySignDic key to its spawned item, so a reward success can refresh just
		/// that one item instead of rebuilding the grid.
		/// </summary>
		public Dictionary<int, DailySginItem> mDailyDic = new Dictionary<int, DailySginItem>();
		
		/// <summary>
		/// Keys mirror sginCountDic, including -1, so a later count refresh reuses existing items
		/// rather than spawning duplicates into the count grid.
		/// </summary>
		public Dictionary<int, SignCountItem> mSignCountDic = new Dictionary<int, SignCountItem>();
		
		/// <summary>
		/// Notice types returned by NotificationList; NotifyHandler switches on exactly these
		/// strings.
		/// </summary>
		private IList<string> _noticeList = new string[] { "mv_get_newsign_list_succ", "mv_get_newsign_reward_succ", "mv_get_newsign_by_rmb_reward_succ", "mv_get_sign_count_info_succ", "mv_get_sign_count_reward_succ" };
		
		/// <summary>
		/// The click handlers use both models, so they are looked up here before any button is
		/// wired.
		/// </summary>
		private void Awake()
		{
            mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
            mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;
			UIEventListener.Get(m_btn_back).onClick = onBackClick;
			UIEventListener.Get(m_btn_sign).onClick = onSignClick;
			UIEventListener.Get(m_btn_sign_rmb).onClick = onSignBuyRmbClick;
		}
		
		private void onSignClick(GameObject go)
		{
            // When no daily reward is claimable the same button closes the window, which matches
            // the close label setBtn gives it.
            if (mActivityModel.canGetDailyReward)
            {
                mActivityModel.DoGetNewSignRewardAsk();
            }
            else
            {
                Common.ui.WinBack(null);
            }
		}
		
		private void onSignBuyRmbClick(GameObject go)
		{
			doBuqian();
		}
		
		private void onBackClick(GameObject go)
		{
			Common.ui.WinBack(null);
		}
		
		public IList<string> NotificationList()
		{
			return this._noticeList;
		}
		
		public void NotifyHandler(INotification note)
		{
			string type;
			// For the reward notices Body is cast to int as the day, so any other body type throws
			// InvalidCastException.
			switch ((type = note.Type))
			{
			case "mv_get_newsign_list_succ":
				this.onUpdateList();
				break;
			case "mv_get_newsign_reward_succ":
				this.onGetSginRewardSucc((int)note.Body);
				break;
			case "mv_get_newsign_by_rmb_reward_succ":
				this.onGetSginRmbRewardSucc((int)note.Body);
				break;
			case "mv_get_sign_count_info_succ":
				this.onGetSignCountSucc();
				break;
			case "mv_get_sign_count_reward_succ":
				this.onGetSignCountRewardSucc((int)note.Body);
				break;
			}
		}
		
		private void onGetSignCountRewardSucc(int day)
		{
			// A day of -1 selects the tip for claiming all count rewards; any other value is
			// formatted into the single-day tip.
			if (day == -1)
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_count_sign_all_succ"));
			}
			else
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_count_sign_succ", day));
			}
			this.updateCountGrid();
		}
		
		private void onGetSignCountSucc()
		{
			this.updateCountGrid();
		}
		
		/// <summary>
		/// Rebuilds the count grid from sginCountDic, reusing items already in mSignCountDic,
		/// rebinding every vo and click handler, then sets the day bar.
		/// </summary>
		private void updateCountGrid()
		{
            m_txt_count_day.text = Lang.Get("m_count_sign_times", mActivityModel.countSignDay);
			List<int> list = new List<int>();
            foreach (int current in mActivityModel.sginCountDic.Keys)
			{
				// The -1 entry has no day of its own, so signMaxDay stands in as its threshold for
				// the progress bar.
				if (current == -1)
				{
                    int item = mActivityModel.signMaxDay;
					list.Add(item);
				}
				else
				{
					list.Add(current);
				}
				SignCountItem signCountItem;
				if (this.mSignCountDic.ContainsKey(current))
				{
					signCountItem = this.mSignCountDic[current];
				}
				else
				{
					signCountItem = Common.res.AddChildLocal(((Component)this.m_list_grid_count).gameObject, "UI/Activity/SignCountItem").GetComponent<SignCountItem>();
				}
                signCountItem.vo = mActivityModel.sginCountDic[current];
                mSignCountDic[current] = signCountItem;
                UIEventListener.Get(((Component)signCountItem).gameObject).onClick = onItemCountClick;
			}
			// Each threshold at or above countSignDay overwrites the bar, so the last qualifying
			// one in enumeration order wins: thresholds 7, 14, 28 with 10 days give 10/14 then
			// 10/28, leaving about 0.357. If none qualifies the bar keeps its old value.
			for (int i = 0; i < list.Count; i++)
			{
				int num = list[i];
                if (mActivityModel.countSignDay <= num)
				{
                    m_bar_day.value = (float)mActivityModel.countSignDay * 1f / (float)num;
				}
			}
            m_list_grid_count.repositionNow = true;
		}
		
		private void onItemCountClick(GameObject go)
		{
			SignCountVO vo = go.GetComponent<SignCountItem>().vo;
			if (vo != null)
			{
				Common.ui.OpenPopUpWindow("UI/Activity/CountRewardInfoPop", vo, true);
			}
		}
		
		/// <summary>
		/// A paid sign changes the sign count, so count info is requested again; the item is
		/// refreshed only if it was spawned.
		/// </summary>
		private void onGetSginRmbRewardSucc(int day)
		{
            mActivityModel.DoGetSignCountInfoAsk();
			this.setBtn();
			if (this.mDailyDic.ContainsKey(day))
			{
                this.mDailyDic[day].vo = mActivityModel.dailySignDic[day];
			}
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_daily_sign_rmb_succ", day));
		}
		
		private void onGetSginRewardSucc(int day)
		{
            mActivityModel.DoGetSignCountInfoAsk();
			this.setBtn();
			if (this.mDailyDic.ContainsKey(day))
			{
                this.mDailyDic[day].vo = mActivityModel.dailySignDic[day];
			}
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_daily_sign_succ", day));
		}
		
		/// <summary>
		/// Destroys and respawns every daily item, so mDailyDic is cleared first to drop stale
		/// references.
		/// </summary>
		private void onUpdateList()
		{
            mActivityModel.DoGetSignCountInfoAsk();
			this.mDailyDic.Clear();
			MyTools.DestroyChildren(((Component)this.m_list_grid).gameObject);
			this.m_scroll_view.ResetPos();
            foreach (int current in mActivityModel.dailySignDic.Keys)
			{
				DailySginItem component = Common.res.AddChildLocal(((Component)this.m_list_grid).gameObject, "UI/Activity/DailySginItem").GetComponent<DailySginItem>();
                component.vo = mActivityModel.dailySignDic[current];
				this.mDailyDic[current] = component;
                UIEventListener.Get(((Component)component).gameObject).onClick = onInfoClick;
			}
			this.m_list_grid.repositionNow = true;
            // Rows needed to reach curScrollDay: 17 with maxPerLine 7 gives ceil(2.43) = 3 rows;
            // with cellHeight 100 that is 300, and against a clip height of 250 the panel springs
            // to y = 300 + 10 - 250 = 60.
            int num = Mathf.CeilToInt((float)mActivityModel.curScrollDay * 1f / (float)this.m_list_grid.maxPerLine);
			float num2 = this.m_list_grid.cellHeight * (float)num;
			if (num2 > ((Component)this.m_scroll_view).GetComponent<UIPanel>().finalClipRegion.w)
			{
				Vector3 pos = new Vector3(0f, num2 + 10f - ((Component)this.m_scroll_view).GetComponent<UIPanel>().finalClipRegion.w, 0f);
				SpringPanel.Begin(((Component)this.m_scroll_view).gameObject, pos, 8f);
			}
			this.setBtn();
            m_txt_title.text = Lang.Get("m_month_reward_tip", mActivityModel.signMonth);
		}
		
		private void onInfoClick(GameObject go)
		{
			DailySignVO vo = go.GetComponent<DailySginItem>().vo;
			if (vo != null)
			{
				Common.ui.OpenPopUpWindow("UI/Activity/RewardInfoPop", vo.local.reward, true);
			}
		}
		
		/// <summary>
		/// The balance is checked before the confirm dialog, so the request is only offered when
		/// rmb covers signByRmbCost.
		/// </summary>
		private void doBuqian()
		{
            if (mInfoModel.selfRoleVO.rmb < mActivityModel.signByRmbCost)
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
				return;
			}
            Alert.ShowAlert(new Alert.AlertResultHandler(callBuqianBack), Lang.Get("m_rmb_buqian_tip", mActivityModel.signByRmbCost), false, false);
		}
		
		private void callBuqianBack(int isOk)
		{
			// Only a result of 1 sends the retroactive sign request; any other result does
			// nothing.
			if (isOk == 1)
			{
                mActivityModel.DoRetroactiveSignAsk();
			}
		}
		
		private void setBtn()
		{
            if (mActivityModel.canGetDailyReward)
			{
				m_btn_sign.GetComponentInChildren<UILabel>().text = Lang.Get("m_sign_tip");
			}
			else
			{
				m_btn_sign.GetComponentInChildren<UILabel>().text = Lang.Get("m_close_tip");
			}
            // The paid sign button is enabled only while sginRmbCount is above zero.
            if (mActivityModel.sginRmbCount > 0)
			{
				this.m_btn_sign_rmb.GetComponent<UIButton>().isEnabled = true;
			}
			else
			{
				this.m_btn_sign_rmb.GetComponent<UIButton>().isEnabled = false;
			}
            m_txt_cost.text = mActivityModel.signByRmbCost.ToString();
		}
		
		/// <summary>
		/// Both maps are emptied before the rebuild so old references from the last showing are not
		/// reused.
		/// </summary>
		public override void OnShow(object data = null)
		{
			this.mSignCountDic.Clear();
			this.mDailyDic.Clear();
			this.onUpdateList();
		}
		
		/// <summary>
		/// Destroys the children of both grids and empties both maps, so the next OnShow spawns
		/// everything fresh.
		/// </summary>
		public override void OnHide()
		{
			this.mSignCountDic.Clear();
			this.mDailyDic.Clear();
			MyTools.DestroyChildren(((Component)this.m_list_grid).gameObject);
			MyTools.DestroyChildren(((Component)this.m_list_grid_count).gameObject);
			this.m_scroll_view.ResetPos();
		}
	}
