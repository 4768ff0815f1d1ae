/*
 * Product shop popup. OnShow clears the grid, sends three PaymentModel requests, and shows the
 * first-pay button when selfRoleVO.isfirstPay is 0. The list arrives as mv_prodution_list_succ and
 * is rebuilt as one PaymentItem per proList entry. A buy click picks a route from the three
 * Common.isOpen flags. With no flag open it shows a not_open tip. With only the ali flag open it
 * opens PayPop with a built URL. With two or more flags, or isOpenWPIAP alone, it opens
 * ChoosePayWay with the product.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using WandaoSDK;

public class PayPopWin : GWindow,INoticeResponder
{
	public GameObject m_btn_close;
	public UIGrid m_grid_list;
	public UIScrollView m_scroll_view;
	public GameObject m_btn_frist;

	private PaymentModel mPaymentModel;
	private InfoModel mInfoModel;

	private IList<string> _noticeList = new string[]{
		"mv_prodution_list_succ",
		"ios_iap_fail",
	};

	void Awake ()
	{
		mPaymentModel = Common.facade.RetrieveModel ("PaymentModel") as PaymentModel;
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		
		UIEventListener.Get (m_btn_close).onClick = onCloseClick;
		UIEventListener.Get (m_btn_frist).onClick = onFirstClick;
	}

	void onFirstClick (GameObject go)
	{
		Common.ui.OpenPopUpWindow ("UI/Activity/FirstPop",null,true);
		// Opens FirstPop before closing this window by its own winName.
		Common.ui.ClosePopUpWinByName (winName);
	}
	
	void onCloseClick (GameObject go)
	{
		Common.ui.ClosePopUpWinByName ("UI/Pay/PayPopWin");
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (global::Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case "mv_prodution_list_succ":
			onProListSucc ();
			break;
		case "ios_iap_fail":
			Common.ui.HideNetWorkModal();
			break;
		default:
			break;
		}
	}

	void onProListSucc ()
	{
		// Existing rows are destroyed first so a repeated reply does not duplicate products.
		MyTools.DestroyChildren (m_grid_list.gameObject);

		foreach ( var pro in mPaymentModel.proList) {
			PaymentItem item = Common.res.AddChildLocal (m_grid_list.gameObject, "UI/Pay/PaymentItem").GetComponent<PaymentItem>();
			item.vo = pro;
			UIEventListener.Get (item.m_btn_buy).onClick = onPayByIdClick;
		}

		// Asks the grid to lay out the newly added children.
		m_grid_list.repositionNow = true;
	}

	void onPayByIdClick (GameObject go)
	{
		// Requires the buy button to be a direct child of the object carrying PaymentItem.
		ProductionVO vo = go.transform.parent.GetComponent<PaymentItem>().vo;
		if (!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get("not_open"));

		} else if (Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP) {
			string host = Common.alipayHost;

			string client = string.Empty;
			client = "android";

			// Built the same way as in ChoosePayWay, from the clicked row's product instead of a
			// passed-in one.
			string url = host + "roleId=" + mInfoModel.selfRoleVO.roleId + "&appId=ballcraft&productId=" + vo.alipayId + "&serverId=1&fee=" + vo.rmb + "&client=" + client;
			Common.ui.OpenPopUpWindow ("UI/Pay/PayPop", url, true);

		} else if (Common.isOpenIOSIAP && !Common.isOpenALiPay && !Common.isOpenWPIAP) {
		} else {
			Common.ui.OpenPopUpWindow ("UI/Pay/ChoosePayWay", vo, true);
		}
	}

	public override void OnShow (object data)
	{
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren (m_grid_list.gameObject);
		mPaymentModel.DoCheckReceiptsAsk ();
		mPaymentModel.DoLoadProductListingsByProductIdsAsk ();
		mPaymentModel.DoProdutionListAsk ();

		// Any isfirstPay value other than 0 hides the first-pay button.
		bool open = mInfoModel.selfRoleVO.isfirstPay == 0 ? true : false;
		m_btn_frist.SetActive (open);
	}

	public override void OnHide ()
	{
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren (m_grid_list.gameObject);
	}
}
