using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using PokeSockets;
using Random = UnityEngine.Random;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
public class GameManager : INoticeResponder
{
	private IList<string> _noticeList = new List<string> { "pre_load_succ", "game_server_recive", "game_server_send", "game_playerinfo_state_change", "client_force_update", "network_error", "game_server_timeout","gm_show_upload_apk","gm_sd_not_support_apk","gm_upload_apk_progress"};

	private StaticDataModel mStaticDataModel;
	private bool isLoginSending = false;
	private bool isFrist = true;
	private string isNeedDownloadAPK = string.Empty;

	private GameManager()
	{
		Common.facade.RegisterResponder(this);
		mStaticDataModel = Common.facade.RetrieveModel("StaticDataModel") as StaticDataModel;
	}

	private static GameManager _instance = null;

	public static GameManager Instance()
	{
		if (_instance == null)
		{
			_instance = new GameManager();
		}
		return _instance;
	}

	public static void DestroyInstance()
	{
		Common.facade.RemoveResponder(_instance);
		_instance = null; ;
		Common.gServer.gameEventHanlder = null;
	}

	public IList<string> NotificationList()
	{
		return ( _noticeList );
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
			case "pre_load_succ":
				{
					Common.ui.HidePreLoadWin();
					mStaticDataModel.LoadAllCsv();
				}
				break;
			case "game_server_send":
				{
					isLoginTick((int)note.Body);
					Common.ui.ShowNetWorkModal();
				}
				break;
			case "game_server_recive":
				{
					Common.ui.HideNetWorkModal();
				}
				break;
			case "game_server_timeout":
				{
					isLoginOutTime();
					gameServerTimeOut();
				}
				break;
			case "game_playerinfo_state_change":
				{
					onGamePlayerInfoStateChange((int)note.Body);
				}
				break;
			case "client_force_update":
				{
					onForceUpdate();
				}
				break;
			case "network_error":
				if (note.Body == null)
				{
					Confirm.ShowConfirm(this.restartGame, Lang.Get("notwork_err_tip"), Lang.Get("notwork_err_tip_btn"));
				}
				else
				{
					Confirm.ShowConfirm(this.restartGame, note.Body as string, Lang.Get("notwork_err_tip_btn"));//暂时
				}
				break;
			case "gm_show_upload_apk":
				{
					onShowUploadApk(note.Body as string);
				}
				break;
			case "gm_sd_not_support_apk":
				{
					onSdkNotSupport();
				}
				break;
			case "gm_upload_apk_progress":
				{
					onApkProgress();
				}
				break;
		}
	}

	private void isLoginTick(int msgId)
	{
		if (msgId == 1 || msgId == 3000 || msgId == 3001)
		{
			isLoginSending = true;
		}
		else
		{
			isLoginSending = false;
		}
	}

	private void isLoginOutTime()
	{
		if (isLoginSending)//记录登陆未接收到返回的情况
		{
			string u = "test";
			#if UNITY_ANDROID 
			u = "android";
			#elif UNITY_IPHONE 
			u = "ios";
			#endif
			WWWForm data = new WWWForm();
			data.AddField("roleId", -1);
			data.AddField("version", ClientInfo.Instance.version.ToString());
			data.AddField("content", "login_outtime：" + Common.lastLoginDevId);
			data.AddField("platfrom", u);
			WWW w = new WWW(Common.errLogUrl, data);
		}
	}
	private void onApkProgress()
	{
		if (isFrist)
		{
			isFrist = false;
			Common.ui.OpenPopUpWindow("UI/Common/UpdateAPK");
		}
	}
	private void onSdkNotSupport()
	{
		MyTools.openView();
	}
	private void onShowUploadApk(string isexist)
	{
		if (isexist == "true")
		{
			isNeedDownloadAPK = "false";
			callDownloadApk(1);
		}
		else
		{
			isNeedDownloadAPK = "true";
			APKLoad.ShowApkLoad(callDownloadApk, Common.downloadName, Common.downloadSize);//弹出对话框
		}
	}
	private void callDownloadApk(int isOk)
	{
		if (isOk == 1)
		{
			toUploadApk();
		}
		else
		{
			Application.Quit();
		}
	}
	private void toUploadApk()
	{
		using (AndroidJavaObject jo = new AndroidJavaObject("com.briraria.briraria.UpdateApkManager"))
		{
			jo.Call("upToDateAPK", Common.appStoreUrl, Common.downloadName, isNeedDownloadAPK);
		}
	}
	private void gameServerTimeOut()
	{
		Common.ui.HideNetWorkModal();
		Common.gServer.Close();
		Common.gServer.isConnecting = false;
		Common.gServer.isSending = false;
		Common.IsAutoReconnect = true;
		Common.facade.SendNotification("game_no_conention");//断开连接
	}

	private void restartGame()
	{
		Debug.Log("restart");
		AppFacade.DestroyInstance();
		DestroyInstance();
		Common.res.UnloadAll();

		Common.gServer.Close();
		MyTools.Destroy(Common.gServer.gameObject);
		Common.gServer = null;
		Common.isLoginSucc = false;
		Application.LoadLevel(0);
	}

	private void onForceUpdate()
	{
		if (Common.isShowUpdate == 2)
		{
			UpdateChoosePop.UploadChooseAlert(chooseUpdateBack, Common.client_force_update);
		}
		else
		{
			UpdatePop.ShowUpdatePop(clientforceUpdate, Common.client_force_update, Common.isShowUpdate);//强更,弹出对话框
		}
	}
	private void chooseUpdateBack(int isOk)
	{
		bool isFlag = true;
		if (isOk == 1)
		{
			isFlag = false;

			checkFileExit();

			if (isFlag)
			{
				Application.Quit();
			}
		}
		else
		{
			Common.facade.SendNotification("pre_load_succ");
		}
	}
	private void clientforceUpdate(int isOk)
	{
		bool isFlag = true;
		if (isOk == 1)
		{
			isFlag = false;
			checkFileExit();
		}
		if (isFlag)
		{
			Application.Quit();
		}
	}
	private void checkFileExit()
	{
		using (AndroidJavaObject jo = new AndroidJavaObject("com.briraria.briraria.UpdateApkManager"))
		{
			jo.Call("isExistfile", Common.downloadName);
		}
	}

	private void onGamePlayerInfoStateChange(int state)
	{

		ClientSocketState.gm_player_head_update = MyTools.BitFieldValue(state, 0);
		Common.facade.SendNotification("gm_player_head_update");
		ClientSocketState.gm_player_equip_update = MyTools.BitFieldValue(state, 1);
		Common.facade.SendNotification("gm_player_equip_update");
		ClientSocketState.gm_player_follow_update = MyTools.BitFieldValue(state, 2);
		ClientSocketState.gm_player_fans_update = MyTools.BitFieldValue(state, 3);
		ClientSocketState.gm_player_chouren_update = MyTools.BitFieldValue(state, 4);
		ClientSocketState.gm_player_hufen_update = MyTools.BitFieldValue(state, 8);
		Common.facade.SendNotification("gm_player_friend_update");
		ClientSocketState.gm_player_notice_update = MyTools.BitFieldValue(state, 5);
		Common.facade.SendNotification("gm_player_notice_update");
		ClientSocketState.gm_player_world_talk_update = MyTools.BitFieldValue(state, 6);
		ClientSocketState.gm_player_guild_talk_update = MyTools.BitFieldValue(state, 13);
		ClientSocketState.gm_player_pm_talk_update = MyTools.BitFieldValue(state, 15);
		Common.facade.SendNotification("gm_player_talk_update");
		ClientSocketState.gm_player_achievement_update = MyTools.BitFieldValue(state, 7);
		ClientSocketState.gm_player_change_nick_update = MyTools.BitFieldValue(state, 17);
		Common.facade.SendNotification("gm_player_achievement_update");
		ClientSocketState.gm_player_team_update = MyTools.BitFieldValue(state, 9);
		ClientSocketState.gm_player_msg_update = MyTools.BitFieldValue(state, 10);
		ClientSocketState.gm_player_change_leader_update = MyTools.BitFieldValue(state, 22);
		Common.facade.SendNotification("gm_player_team_update");
		ClientSocketState.gm_player_item_update = MyTools.BitFieldValue(state, 11);
		Common.facade.SendNotification("gm_player_item_update");
		ClientSocketState.gm_player_gs_reward_update = MyTools.BitFieldValue(state, 12);
		Common.facade.SendNotification("gm_player_gs_reward_update");
		ClientSocketState.gm_player_mail_update = MyTools.BitFieldValue(state, 14);
		ClientSocketState.gm_player_vote_update = MyTools.BitFieldValue(state, 21);
		Common.facade.SendNotification("gm_player_mail_update");
		ClientSocketState.gm_player_chest_update = MyTools.BitFieldValue(state, 16);
		Common.facade.SendNotification("gm_player_chest_update");
		ClientSocketState.gm_player_season_update = MyTools.BitFieldValue(state, 18);
		Common.facade.SendNotification("gm_player_season_update");
		ClientSocketState.gm_player_sys_notice_update = MyTools.BitFieldValue(state, 19);
		Common.facade.SendNotification("gm_player_sys_notice_update");
	}

}
