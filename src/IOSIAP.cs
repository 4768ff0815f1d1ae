/*
 * Bridges to native functions linked in through __Internal. The static wrappers skip the native
 * call only when running in the macOS editor. ProvideContent splits its comma-separated argument,
 * keeps the parts in Common.ios_data_list and forwards them in an ios_iap_verify_order_ask
 * notification. BuyFinish ignores its argument and sends ios_iap_fail, which ChoosePayWay and
 * PayPopWin answer by hiding the network modal.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class IOSIAP : MonoBehaviour
{
	[DllImport("__Internal")]
	private static extern void TestMsg();
	
	[DllImport("__Internal")]
	private static extern void TestSendString(string s);
	
	[DllImport("__Internal")]
	private static extern void TestGetString();
	
	[DllImport("__Internal")]
	private static extern void InitIAPManager();
	[DllImport("__Internal")]  
	private static extern bool IsProductAvailable();
	
	[DllImport("__Internal")]
	private static extern void RequstProductInfo(string s);
	
	[DllImport("__Internal")]
	private static extern void BuyProduct(string s);
	
	[DllImport("__Internal")]
	private static extern void TranscationSuccess(string s);
	
	public static void initIAPManager()
	{
		// Only the macOS editor is excluded, so any other platform reaches the native symbol.
		if(Application.platform != RuntimePlatform.OSXEditor)
		{
			InitIAPManager();
		}
	}
	
	public static void buyProduct(string id)
	{
		if(Application.platform != RuntimePlatform.OSXEditor)
			BuyProduct(id);
	}
	
	public static void transcationSuccess (string s)
	{
		if(Application.platform != RuntimePlatform.OSXEditor)
			TranscationSuccess(s);
	}

	void ProvideContent(string s)
	{
		Debug.Log("[MsgFrom ios]proivideContent YOOOOOOO");
		// For example, "a,b,c" becomes three strings. Split runs twice, so the notification and
		// Common.ios_data_list get separate arrays with the same contents.
		string[] mesgs = s.Split(',');
		Common.ios_data_list = s.Split(',');
		Common.facade.SendNotification("ios_iap_verify_order_ask",mesgs);
	}
	
	void BuyFinish(string s)
	{
		Common.facade.SendNotification("ios_iap_fail");
	}
}
