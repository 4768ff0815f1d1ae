/*
 * Acts as a global static registry shared by the whole client. It holds references to the service
 * components, which GameInit.Awake fills in from its own GameObject. It also holds the server and
 * resource endpoints, feature switches and display settings, some of which GameInit overwrites
 * from PlayerPrefs. It also holds per-session state such as focus and payment flags, and the
 * time-sync pair behind getCurrentServerTime. Everything is static, so any assignment is seen
 * everywhere at once.
 */
using UnityEngine;
using WPPayment;

public class Common
{
	public enum GameType { SELF_GAME = 1 }	// BeginPlay room type: 1 is the expert room, ERoomType.gs

	/// <summary>
	/// These service references stay null until GameInit.Awake assigns them, so code that runs
	/// earlier must not rely on them; facade comes from AppFacade.Instance() and imgDownload from
	/// AsyncImageDownload.CreateSingleton rather than GetComponent.
	/// </summary>
	public static UIManager ui;
	public static AppFacade facade;
	public static AssetsManager res;
	public static AudioManager audio;
	public static ShareTools shareTools;
	public static AsyncImageDownload imgDownload;
	public static GetIPInfo ipInfo;
	public static LBSService lbsInfo;

	public static bool isContentBattle;
	public static bool isCreateRole;
	public static GameServer gServer;
	/// <summary>
	/// severTime and lastClientTime form one sync point: the server time and the client's
	/// realtimeSinceStartup, in milliseconds, taken at the same moment. Updating one without the
	/// other shifts every later getCurrentServerTime result.
	/// </summary>
	public static long severTime;
	public static long lastClientTime = 0;
	
	/// <summary>
	/// The configured server endpoint; GameInit copies host and port into lastIP and lastPort at
	/// start-up, so both pairs start equal.
	/// </summary>
	public static string host = "192.168.1.6";
	public static string lastIP = "192.168.1.6";
	public static int lastPort = 20202; 
	
	public static string resHost = "http://rescdn.example/res/chihuo/";
	public static string resTxtHost = "http://203.0.113.10/res/";

	
	public static int roomX = 4000;
	public static int roomY = 4000;
	
	public static int port = 20202;
	
	public static GameVerStruct remoteVersion;
	public static int remoteResVersion;
	public static string alipayHost = "http://203.0.113.10/payserver/payItem.do?";
	
	public static bool isOpenWPIAP = true;
	public static bool isOpenIOSIAP = true;
	public static bool isOpenALiPay = true;
	public static bool isOpenShare = true;
	public static bool isOpenStar = false;
	public static int isOpenRole = 0;
	public static bool isOpenMainBgSound = true;
	public static int isShowUpdate = 1;
	public static bool isShowNotice = true;
	public static bool isShowWeiBo = true;
	public static bool isAppAuditing = true;
	public static string appStoreUrl = "http://game.example/";
	/// <summary>
	/// Several switches are 0/1 ints rather than bools; GameInit replaces isShowBattleCircle,
	/// isShowBattleTail, isShowInvitInBattle, isShowAllInvit, isOpenBattleStop, isOpenBattleSplit
	/// and isPlayerAdNewUpdate with saved PlayerPrefs values when their keys exist.
	/// </summary>
	public static int isShowBattleCircle = 0;

	public static int photoQuality =  100;
	public static int photoWidth = 500;
	public static int photosmall = 60;
	public static int tPhotoWidth = 200;
	
	public static int isShowBattleTail;
	public static int isOpenBattleSplit = 0;
	
	public static ClientInfo clientInfo;
	public static Payment pay;
	
	public static string errLogUrl = "http://203.0.113.10/bug?";
	
	public static int isShowInvitInBattle = 0;
	
	public static int isShowAllInvit = 0;
	public static int serverId;
	
	//阿里广告id
	public const string iosAdGameId = "YOUR_AD_GAME_ID";
	public static string downloadName = string.Empty;
	public static string downloadSize = string.Empty;
	public static int isOpenBattleStop = 1;
	public static bool IsAutoReconnect = false;
	/// <summary>
	/// appPauseTick holds realtimeSinceStartup from when focus was lost, or 0 when no loss is
	/// pending; GameInit flips isFocus on every focus event and uses both fields to detect long
	/// absences.
	/// </summary>
	public static float appPauseTick = 0;
	public static bool isFocus = false;
	public static bool IsInPayment = false;
	

	
	

	
	public static string client_force_update = string.Empty;
	public static bool isInBattleWin = false;
	
	public static string[] ios_data_list;
	public static string devId = string.Empty;
	public static float mCameraScale = -1;
	public static string city = string.Empty;
	public static string country_id = string.Empty;
	
	public static bool isOpenSysPop = false;
	public static bool isOpenPopwin = false;
	
	public static bool uploadPhotoBack = false;
	
	public static bool isLoginSucc = false;
	
	public static bool topIsShowGx = false;
	public static bool topIsShowJf = false;

	public static int AccessAppId = 0;
	public static string AccessBucket = "chihuoxing";
	public static string AccessKeySign = string.Empty;
	
	public static string SpeakBucket = "testmic";
	public static string webSite = "http://game.example/";

	
	public static MicroPhoneTool micTool;
	public static UdpClientManager udpClient;
	public static int voiceFlag;
	public static int Freq = 5000;
	
	public static ErrorLogHandle errlog;
	
	//线上监控
	public static int needCheck = 0;

    public static long pm_serialize_roleId = -1;
	public static int isPlayerAdNewUpdate = 1;
    
	public static string lastLoginDevId = string.Empty;
	
	/// <summary>
	/// Server time in milliseconds: time since start-up minus the client time of the last sync plus
	/// the server time then; e.g. 10000 - 4000 + 1700000000000 gives 1700000006000.
	/// </summary>
	public static long getCurrentServerTime(){
		// Convert.ToInt64 rounds the float milliseconds to the nearest whole number instead of
		// truncating them.
		return System.Convert.ToInt64(Time.realtimeSinceStartup*1000) - lastClientTime + severTime;
	}
}
