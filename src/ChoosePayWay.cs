/*
 * Popup that lets the player choose how to pay for one ProductionVO handed in through OnShow. The
 * ali button builds a query URL from Common.alipayHost, the player's role id and the product's
 * alipayId and rmb. It opens that URL in the UI/Pay/PayPop window and then closes itself. The iap
 * button and a click on the popup's own object only close it, and an ios_iap_fail notification
 * hides the network modal.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class ChoosePayWay : GWindow,INoticeResponder
{
	public GameObject m_btn_iap;
	public GameObject m_btn_ali;

	private InfoModel mInfoModel;
	private PaymentModel mPaymentModel;
	/// <summary>
	/// Replaced by OnShow's argument and set to null by OnHide, so the ali click reads the product
	/// of the current showing; an argument that is not a ProductionVO leaves it null.
	/// </summary>
	private ProductionVO payvo = new ProductionVO ();

	private IList<string> _noticeList = new string[]{
		"ios_iap_fail",
		};

	void Awake ()
	{
		mPaymentModel = Common.facade.RetrieveModel ("PaymentModel") as PaymentModel;
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		
		UIEventListener.Get (m_btn_ali).onClick = onAliClick;
		UIEventListener.Get (m_btn_iap).onClick = onIapClick;		
		UIEventListener.Get (gameObject).onClick = onCloseClick;
	}

	void onCloseClick (GameObject go)
	{
		Common.ui.ClosePopUpWinByName ("UI/Pay/ChoosePayWay");
	}

	void onIapClick (GameObject go)
	{
		Common.ui.ClosePopUpWinByName ("UI/Pay/ChoosePayWay");
	}

	void onAliClick (GameObject go)
	{
		
		string host = Common.alipayHost;

		string client = string.Empty;
		client = "android";
		
		// With roleId 42, alipayId p1 and rmb 6 the result is the host followed by
		// roleId=42&appId=ballcraft&productId=p1&serverId=1&fee=6&client=android.
		string url = host + "roleId=" + mInfoModel.selfRoleVO.roleId + "&appId=ballcraft&productId=" + payvo.alipayId + "&serverId=1&fee=" + payvo.rmb + "&client=" + client;
		Common.ui.OpenPopUpWindow ("UI/Pay/PayPop", url, true);
		
		Common.ui.ClosePopUpWinByName ("UI/Pay/ChoosePayWay");
	}

	public override void OnShow (object data = null)
	{
		payvo = data as ProductionVO;
	}

	public override void OnHide ()
	{
		payvo = null;
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (global::Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case "ios_iap_fail":
			Common.ui.HideNetWorkModal();
			break;
		default:
			break;

		}
	}
}
