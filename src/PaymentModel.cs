/*
 * Tracks two product lists and the receipt traffic with the game server. The server catalogue
 * replaces mProList on ProdutionListBack. Store listings replace mProductList on LIST_UPDATE_SUCC
 * and are sorted by price. Unfulfilled and iOS receipts are sent for verification, and the verify
 * reply becomes a tip chosen by its state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using WPPayment;

public class PaymentModel : Game.FrameWork.Core.Model, INoticeResponder
{ 
	public const string NAME = "PaymentModel";
	/// <summary>
	/// Store listings, kept in ascending price order after each update.
	/// </summary>
	private List<IAPProductListing> mProductList;
	private List<ProductionVO> mProList;                                 // 这个是服务器端的~~！

	public PaymentModel() : base()
	{
		Common.facade.RegisterResponder(this);
		mProductList = new List<IAPProductListing>();
		mProList = new List<ProductionVO>();
	}

	private IList<string> _noticeList = new string[]
	{
		RemoteNotification.ProdutionListBack,					// 商品列表的推送信息~！
		RemoteNotification.IAPVerifyOrderBack,
		PayMentNote.LIST_UPDATE_SUCC,
		PayMentNote.UNFULL_FILL_RECEIPT_BACK,
		RemoteNotification.ThirdOrderBack,
		"ios_iap_verify_order_ask"
	};

	public List<IAPProductListing> productList
	{
		get{return mProductList;}
	}

	public List<ProductionVO> proList
	{
		get{return mProList;}
	}
	
	#region INoticeResponder implementation
	public IList<string> NotificationList ()
	{
		return this._noticeList;
	}

	public void NotifyHandler (Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case RemoteNotification.IAPVerifyOrderBack:
			onIAPVerifyOrderBack(note.Body as RemoteMessageVO);
			break;

		case RemoteNotification.ProdutionListBack:
			onProdutionListBack(note.Body as RemoteMessageVO);
			break;

			/*
			 * ************ IAP基础 **************
			 */
		case PayMentNote.LIST_UPDATE_SUCC:
			onListingInfoBack(note.Body as List<IAPProductListing>);
			break;					// 商品列表请求成功~

		case PayMentNote.UNFULL_FILL_RECEIPT_BACK:
			onUnFulfillReceiptBack(note.Body as List<string>); 
			break;					// 商品未完全购买返回 ~！

		case RemoteNotification.ThirdOrderBack:
			onThirdOrderBack(note.Body as RemoteMessageVO);
			break;					// 商品第三方充值价格的，请求成功~！

		case "ios_iap_verify_order_ask":
			iosIAPVerifyOrderAsk(note.Body as string[]);
			break;					// 发送 IOS 小票验证 ~！
		}
		
	}
	#endregion

	private void onThirdOrderBack(RemoteMessageVO data)
	{
		if(data.ErrorCode == 0)
		{
			Common.facade.SendNotification(PayMentNote.MV_PAY_SUCC);					// 发送一个服务器成功的，给前端信息吧！~
			// While Common.IsInPayment is set, only the notification goes out and no tip is shown.
			if(!Common.IsInPayment)
			{
 				Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("pay_succ_tip"));
			}
 		}
	} 
	
	// 得到商品列表的请求信息~  服务器品相关的~~！~
	private void onProdutionListBack(RemoteMessageVO data)
	{
		GS2CProdutionListBack retData = data.MsgData as GS2CProdutionListBack;
		if(data.ErrorCode == 0)
		{
			// The whole catalogue is replaced on each successful reply, and a nonzero ErrorCode
			// leaves the old list in place.
			mProList.Clear();
			for(int i = 0;i < retData.productions.Count;i++)
			{
				ProductionVO vo = ProductionVO.Parse(retData.productions[i]);
				mProList.Add(vo);
			}
			Common.facade.SendNotification(PayMentNote.MV_PRODUTION_LIST_SUCC);
		}
	}
	
	// 服务器商品列表~！
	public void DoProdutionListAsk()
	{
		Common.gServer.SendMsg( new C2GSProdutionListAsk());
	}
	
	// 商品购买确认返回~~！ 
	private void onIAPVerifyOrderBack(RemoteMessageVO data)
	{
		GS2CIAPVerifyOrderBack retData = data.MsgData as GS2CIAPVerifyOrderBack;
		if(data.ErrorCode == 0)
		{
			// Only three states show a tip: success gives pay_succ_tip, complete gives the
			// already-verified text, and error gives the illegal-receipt text. Any other state
			// shows nothing.
			if (retData.product.state == "success" || retData.product.state == "complete")
			{
				Debug.Log(retData.product.state);
				if(retData.product.state == "success")
				{
					Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("pay_succ_tip"));
				}
				else
				{
					Common.ui.ShowTips("UI/Common/ShowInfoTip","Receipt has been Verified");
				} 
			}
			else if (retData.product.state == "error")
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip","Receipt illegal");
 			} 
		}
	}
	
	/*
	 * **************************  IAP 相关请求！~***************************
	 */ 
	public void DoCheckReceiptsAsk()
	{
 	}
	
	public void DoFulfillProductAsk(string pId)
	{
	}
	
	public void DoPurchaseProductAsk(string pId)
	{ 
 	}
	
	public void DoLoadProductListingsByProductIdsAsk()
	{
 	}
	
	/*
	 * ************* 返回 ***************
	 */
	// 商品一些票据未完全购买回调~！ 发信息给服务器~！
	private void onUnFulfillReceiptBack(List<string> receipts)
	{
 		for(int i = 0; i < receipts.Count ; i++)
		{
			string receipt = receipts[i];
			// One verify request per receipt, sent with an empty second field and the "wp" tag.
			Common.gServer.SendMsg( new C2GSIAPVerifyOrderAsk(receipt,string.Empty,"wp") );
			Debug.Log("receipts:" + receipt);
		}
  	}
	
	// 获取商品列表回调~！
	private void onListingInfoBack(List<IAPProductListing> listings)
	{
 		mProductList.Clear();
		for(int i = 0 ; i < listings.Count ; i ++)
		{
			mProductList.Add(listings[i]);
		}
 		// Sorted before notifying, so listeners see the final order. List.Sort is not stable, so
 		// listings of equal price may land in any order.
 		mProductList.Sort(itemSortByPriceASC);
		Common.facade.SendNotification(PayMentNote.MV_LIST_INFO_SUCC);
	}

	//  按照价格顺序~
	public static int itemSortByPriceASC(IAPProductListing a, IAPProductListing b)
	{
		// Prices are parsed from their digits and separators only; a price that cannot be
		// parsed counts as 0.
		double aPrice = parsePrice(a.FormattedPrice);
		double bPrice = parsePrice(b.FormattedPrice);

		if(aPrice < bPrice)
		{
			return -1;
		}
		else if(aPrice > bPrice)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Keeps digits, '.' and ',' and treats whichever separator comes last as the decimal point.
	/// "$1,299.99" keeps "1,299.99" and drops the commas, giving 1299.99. "1.299,99 €" drops the
	/// dots and turns the comma into '.', which also gives 1299.99. The invariant culture keeps the
	/// device locale out of the result.
	/// </summary>
	private static double parsePrice(string formatted)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		foreach(char c in formatted)
		{
			if(char.IsDigit(c) || c == '.' || c == ',')
			{
				sb.Append(c);
			}
		}
		string s = sb.ToString();
		if(s.LastIndexOf(',') > s.LastIndexOf('.'))
		{
			s = s.Replace(".", string.Empty).Replace(',', '.');
		}
		else
		{
			s = s.Replace(",", string.Empty);
		}
		double value;
		return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
	}

	// 发送receipt for IOS .
	public void iosIAPVerifyOrderAsk(string[] data)
	{
		// Nothing is sent unless login succeeded and Common.isInBattleWin is false. In that case
		// Common.ios_data_list is also left untouched. data needs at least two entries.
		if(Common.isLoginSucc && !Common.isInBattleWin)			// 是否登录成功
		{
 			Common.gServer.SendMsg(new C2GSIAPVerifyOrderAsk(data[0],data[1],"apple"));
			Common.ios_data_list = null;
		}
 	}
}
