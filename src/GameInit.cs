/*
 * Bootstraps the client from the start-up GameObject. Awake wires sibling components into Common's
 * static slots and creates the facade and its models. It then resets the session flags, starts the
 * analytics SDKs and reads the device id through Android Java classes, and loads saved toggles
 * from PlayerPrefs. Last, it creates GameManager, shows the preload window and starts preloading.
 * IAP callbacks only store their results and raise a flag, and Update, which runs on Unity's main
 * thread, forwards each stored list once as a facade notification. Focus events track how long the
 * app was away.
 */
using UnityEngine;
using System.Collections.Generic;
using WPPayment;


public class GameInit : MonoBehaviour
{
    private bool isListUpdate = false;
    List<IAPProductListing> mlistings;

    private bool isReceiptsUpdate = false;
    List<string> mReceipts;

    void Awake()
    {
		Common.errlog = GetComponent<ErrorLogHandle> ();
		Common.errlog.registerLog ();

        Common.ui = GetComponent<UIManager>();
        Common.res = GetComponent<AssetsManager>();
        Common.gServer = GetComponent<GameServer>();
        Common.audio = GetComponent<AudioManager>();
		Common.ipInfo = GetComponent<GetIPInfo> ();
		Common.lbsInfo = GetComponent<LBSService>();
		Common.shareTools = GetComponent<ShareTools>();
		Common.imgDownload = AsyncImageDownload.CreateSingleton(this.gameObject);
		Common.micTool = GetComponent<MicroPhoneTool>();
		Common.udpClient = GetComponent<UdpClientManager>();

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
        // AudioManager is the only service added when it is missing; the others stay null if their
        // component is absent.
        if (Common.audio == null)
        {
            Common.audio = this.gameObject.AddComponent<AudioManager>();
        } 
		
        Common.facade = AppFacade.Instance();
        Common.facade.RegisterModels();

		Common.IsAutoReconnect = false;
		Common.IsInPayment = false;
		Common.isCreateRole = false;
		
		Common.isLoginSucc = false;


        Common.pm_serialize_roleId = -1;

        Application.targetFrameRate = 60;

		// 获取渠道ID
		string chIdTemp = string.Empty;
		AndroidJavaClass jc = new AndroidJavaClass("com.tendcloud.tenddata.TalkingDataGA");

		AndroidJavaClass jp = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jp.GetStatic<AndroidJavaObject>("currentActivity");
		jc.CallStatic("init", jo,"YOUR_TALKINGDATA_APP_ID", "");
		jc.SetStatic("sPlatformType", 2);
		// The analytics SDK's device id becomes Common.devId, unless battle-test mode replaces it
		// below.
		string devId = jc.CallStatic<string>("getDeviceId", jo);
		Common.devId = devId;

		chIdTemp = "android";
		Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY",chIdTemp);
		Umeng.Analytics.SetLogEnabled(false);


		if(Common.res.isBattleTest){
			// In battle-test mode the device id is the whole number of seconds elapsed since a
			// fixed DateTime, so each run gets a new id, and the frame rate drops to 20.
			Common.devId = System.Convert.ToInt64((System.DateTime.UtcNow - new System.DateTime(1970L)).TotalSeconds).ToString();
			Application.targetFrameRate = 20;
		}
		
		// Each saved toggle overrides Common's default only when its key exists, so a fresh
		// install keeps the initial values.
		if(PlayerPrefs.HasKey("battleCircle")){
			Common.isShowBattleCircle = PlayerPrefs.GetInt("battleCircle");
		}
		
		if(PlayerPrefs.HasKey("battleTail")){
			Common.isShowBattleTail = PlayerPrefs.GetInt("battleTail");
		}
		
		if(PlayerPrefs.HasKey("showInvit")){
			Common.isShowInvitInBattle = PlayerPrefs.GetInt("showInvit");
		}

		if(PlayerPrefs.HasKey("isShowAllInvit")){
			Common.isShowAllInvit = PlayerPrefs.GetInt("isShowAllInvit");
		}	
		
		if(PlayerPrefs.HasKey("battleStop")){
			Common.isOpenBattleStop = PlayerPrefs.GetInt("battleStop");
		}
		
		
		if(PlayerPrefs.HasKey("adTip")){
			Common.isPlayerAdNewUpdate = PlayerPrefs.GetInt("adTip");
		}
		
		if(PlayerPrefs.HasKey("battleSplit")){
			Common.isOpenBattleSplit = PlayerPrefs.GetInt("battleSplit");
		}
		
		// 初始化图片检测
		if(PlayerPrefs.HasKey("imgCheckTimes")){
			Common.needCheck = PlayerPrefs.GetInt("imgCheckTimes");
		}		


		Common.lastIP = Common.host;
		Common.lastPort = Common.port;
		
		GameManager.Instance();
		
		Common.ui.ShowPreLoadWin();
		
		Common.res.StartPreLoad();
    }

    void onListingInfoBack(List<IAPProductListing> listings)
    {
        mlistings = listings;
        isListUpdate = true;
    }

	void onUnFulfillReceiptBack(List<string> receipts)
	{
        // An empty receipt list is dropped, so no notification is sent for it.
        if(receipts.Count > 0){
            mReceipts = receipts;
            isReceiptsUpdate = true;
        }
	}

	private void onIAPErrorBack(System.Exception e)
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip", e.ToString());
	}

    void Update()
    {

        // The flag is cleared and the list released after sending, so each stored list produces
        // one notification.
        if (isListUpdate)
        {
            isListUpdate = false;
            if (mlistings != null)
            {
                Common.facade.SendNotification("list_update_succ", mlistings);
                mlistings = null;
            }
        }

        if (isReceiptsUpdate)
        {
            isReceiptsUpdate = false;
            if (mReceipts != null)
            {
                Common.facade.SendNotification("unfull_fill_receipt_back", mReceipts);
                mReceipts = null;
            }
        }
    }


	void OnApplicationFocus() 
	{
		// isFocus starts false, so the first focus event sets it true, and each event after that
		// flips it.
		Common.isFocus = !Common.isFocus;
		if (Common.isFocus) {
			// Returning after more than 300 seconds triggers gameNoConenntion. For example, losing
			// focus at 100 s and regaining it at 450 s gives 350 > 300. An appPauseTick of 0 means
			// no loss was recorded, so nothing is triggered.
			if (Time.realtimeSinceStartup - Common.appPauseTick > 300 && Common.appPauseTick != 0)
			{
				Common.gServer.gameNoConenntion();
			}
			Common.appPauseTick = 0;
		} else {
			Common.appPauseTick = Time.realtimeSinceStartup;
		}
	}

	void OnApplicationQuit() {
	}
}
