/*
 * Runs the guild management popup: changing the notice under a 10-second cooldown, toggling the
 * apply setting, renaming, dissolving, and uploading or deleting the guild picture. OnShow and
 * each mv_get_team_interface_succ redraw from TeamModel.teamInfoVO, and setAuth then enables
 * buttons by the player's teamState. An upload is a chain: the button requests a code, the code
 * reply calls openPhoto on an Android Java object, the picker's result arrives as
 * vv_photo_upload_back, and the parsed file id is sent to the game server. Update counts down the
 * notice cooldown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using LitJson;

public class TeamMangerPOP : GWindow ,INoticeResponder
{
	//关闭
	public GameObject m_btn_close;
	///修改公告确认
	public GameObject m_btn_changenotice;
	///公告内容
	public UIInput m_notice_input;
	///上传图片
	public GameObject m_btn_upload;
	///取消
	public GameObject m_btn_cancel;
	///自定义头像
	public UITexture m_t_avatar_diy;
	///审核状态
	public UISprite m_s_shenhe;
	///提示
	public UILabel m_txt_tip;
	///申请条件开关
	public GameObject m_btn_apply_state;
	/// <summary>
	/// Shown when teamApplyState is 1.
	/// </summary>
	public GameObject m_s_apply_state_on;
	///修改名字
	public GameObject m_btn_changename;
	///队伍解散
	public GameObject m_btn_dissolve;
	///修改公告有CD时间
	public UILabel m_txt_changenotice;
	
	private TeamModel mTeamModel;
	private InfoModel mInfoModel;
	/// <summary>
	/// cool_time_tick holds the realtimeSinceStartup of the last notice change. cool_time holds the
	/// whole seconds left of the 10-second wait, and isUpdateCool keeps Update recounting while
	/// that is above 0.
	/// </summary>
	private float cool_time_tick ;
	private int cool_time ;
	private bool isUpdateCool;
	/// <summary>
	/// Returned by NotificationList. Each entry has a case in NotifyHandler, and mv_login_succ's
	/// handler is empty.
	/// </summary>
	private IList<string> _noticeList = new[]
    { 
		"mv_login_succ",
		"mv_team_get_change_piccode_succ",
		"vv_photo_upload_back",
		"mv_change_notice_succ",
		"mv_get_team_interface_succ",
		"mv_set_guide_apply_state_succ",
	};
	
	///上传的图片状态 格式为{"code":code,"message":message,"data":{"datakey":value} ,"request_id":request_id }
	private string uploadcode =  String.Empty;
	///构造
	public TeamMangerPOP():base()
	{
		
	}
	void Awake()
    {
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_close).onClick=onCloseClick;
		UIEventListener.Get(m_btn_changenotice).onClick = onChangeNoticeOKClick;
		UIEventListener.Get(m_btn_upload).onClick=onUploadClick;
		UIEventListener.Get(m_btn_cancel).onClick=onCancelClick;
		UIEventListener.Get(m_btn_dissolve).onClick=onDissolveClick;
		UIEventListener.Get(m_btn_changename).onClick=onChangeNameClick;
		UIEventListener.Get(m_btn_apply_state).onClick = onBtnApplyStateChanged;
	}
	///修改名字
	private void onChangeNameClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Team/ChangeTeamNickPop");
	}
	///解散队伍【只有队长有权限】
	private void onDissolveClick(GameObject go)
	{
		// Only teamState 1 opens the code popup and other roles get nothing. setAuth also disables
		// this button for them.
		if(mInfoModel.selfRoleVO.teamState == 1)
		{
			Common.ui.OpenPopUpWindow("UI/Team/QuitCodePop");
		}
	}
	///修改公告确定按钮
	private void onChangeNoticeOKClick(GameObject go)
	{
		// Empty input is ignored silently, and more than 30 characters shows a tip and sends
		// nothing. Exactly 30 characters passes.
		string notice = m_notice_input.value;
		///提交改变
		if(notice == String.Empty)
		{
			return;
		}
		if(notice.Length > 30)
		{
			///提示公告过长
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_team_notice_tip"));
			return;
		}
		mTeamModel.DoChangeNoticeAsk(notice);
	}
	///关闭
	private void onCloseClick(GameObject go)
	{
		// Closes this popup by its own winName.
		Common.ui.ClosePopUpWinByName(winName);
	}
 	///上传图片
	private void onUploadClick(GameObject go)
	{
		// Only requests the code. The picker opens when mv_team_get_change_piccode_succ arrives.
		mTeamModel.DoGetTeamCodeAsk();
	}
	///删除图片
	private void onCancelClick(GameObject go)
	{
        // With neither a pending nor an approved custom picture there is nothing to delete, so no
        // alert is shown.
        if(mTeamModel.teamInfoVO.diyBeixuanPicId == String.Empty && mTeamModel.teamInfoVO.diyPicId == String.Empty)
        {
            return;
        }
        Alert.ShowAlert(callDel,Lang.Get("m_del_pic_tip"));
		
	}
	private void callDel(int isOk)
    {
		if(isOk == 1)
		{
			// The pending diyBeixuanPicId is deleted ahead of the approved diyPicId, and only one
			// picture goes per confirmation.
			if(mTeamModel.teamInfoVO.diyBeixuanPicId != String.Empty)
			{
				mTeamModel.DoDeleteTeamPicAsk(mTeamModel.teamInfoVO.diyBeixuanPicId);
			}else if(mTeamModel.teamInfoVO.diyPicId != String.Empty)
			{
				mTeamModel.DoDeleteTeamPicAsk(mTeamModel.teamInfoVO.diyPicId);	
			}
		}
	}
	public IList<string> NotificationList()
    {
        return _noticeList;
    }
    public void NotifyHandler(INotification note)
    {
		switch(note.Type)
        {
        	case "mv_login_succ":
			onLoginSucc();
        	break;
        	case "mv_team_get_change_piccode_succ":
			// Bodies are read with "as String", so a non-string body arrives as null.
			onGetChangePicCodeSucc(note.Body as String);
        	break;
			case "vv_photo_upload_back":
			onPhotoUpLoadSucc(note.Body as String);
			break;
			case "mv_change_notice_succ":
			onChangeNoticeSucc();
			break;
			case "mv_get_team_interface_succ":
			onTeamInfoSucc();
			break;
			case "mv_set_guide_apply_state_succ":
			onSetGuideApplyStateSucc();
			break;
			
        }
    }
	///设置行会申请状态成功
	private void onSetGuideApplyStateSucc()
	{
		setTeamApplyState();
	}
	///设置行会申请状态显示
	private void setTeamApplyState()
	{
		//行会是否开启
		if(mTeamModel.teamInfoVO.teamApplyState == 0)///【关闭】
		{
			///按钮显示可以点击
			m_btn_apply_state.SetActive(true);
			// 0 shows the switch off, 1 shows it on and -1 hides the switch. Any other value
			// leaves the objects as they were.
			m_s_apply_state_on.SetActive(false);
		}else if(mTeamModel.teamInfoVO.teamApplyState == 1)///【开启】
		{
			m_btn_apply_state.SetActive(true);
			m_s_apply_state_on.SetActive(true);
		}else if(mTeamModel.teamInfoVO.teamApplyState == -1)///【功能未开放】
		{
			m_btn_apply_state.SetActive(false);
		}
	}
	private void onLoginSucc()
	{
		
	}
    private void uploadsuccCallTOGS()
    {
        // Common.uploadPhotoBack guards this block and is cleared first, so each picker result is
        // handled once.
        if( Common.uploadPhotoBack )
        {
            Common.uploadPhotoBack = false;
            if( uploadcode == String.Empty )
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_upload_img_fail"));
                return;
            }
            
            // uploadcode holds a JSON reply shaped as noted on its field. A non-zero code shows
            // the failure tip with the message. On 0 the data object is re-serialised and parsed
            // again to read fileid, which is stored in InfoModel and sent to the server before
            // uploadcode is cleared.
            JsonData json = JsonMapper.ToObject(new JsonReader(uploadcode));

            int code = Int32.Parse(json["code"].ToString());
            string msg = json["message"].ToString();
            if(code != 0)
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_upload_img_fail") + ":" + msg);
                return ;
            }
            string data = json["data"].ToJson();

            JsonData dataJson = JsonMapper.ToObject(new JsonReader(data));
            string downloadUrl = dataJson["download_url"].ToString();
            string fileId = dataJson["fileid"].ToString();
            mInfoModel.uploadFileId = fileId;
            
            //发送完成通知到游戏服
            mTeamModel.DoTeamPicUploadSuccessAsk(fileId);
            uploadcode = string.Empty;

        }
        
    }
	///获取上传状态
	private void onPhotoUpLoadSucc(string code)
	{
		onChoosePhotoBack(code);
	}
	///获取这传修改行会图片的加密code成功
	private void onGetChangePicCodeSucc(string fileId)
	{
		// The using block disposes the Java object after openPhoto is called with the access
		// settings from Common, the file id from the code reply, and the photo quality and width.
		using (AndroidJavaObject activity = new AndroidJavaObject("com.briraria.briraria.AndroidTools"))
		{
			activity.Call("openPhoto",Common.AccessAppId.ToString(),Common.AccessBucket,Common.AccessKeySign,fileId,Common.photoQuality,Common.tPhotoWidth);
		}
	}
	private void onChoosePhotoBack(string code)
    {
        // Stores the reply and sets the flag that uploadsuccCallTOGS checks, then processes the
        // reply at once.
        uploadcode = code;
        Common.uploadPhotoBack = true;
        uploadsuccCallTOGS();
        
    }
	///获取行会信息成功
	private void onTeamInfoSucc()
	{
		//提示文字
		m_txt_tip.text = Lang.Get("m_upload_num_tip",mTeamModel.teamInfoVO.uploadnum);
		// Same avatar rule as the info window. A leader whose picture state isn't 1 sees the
		// pending picture with a state badge, everyone else sees the approved one, and empty ids
		// fall back to the stock icon for picId.
		m_s_shenhe.gameObject.SetActive(false);
		if(mInfoModel.selfRoleVO.teamState == 1 && mTeamModel.teamInfoVO.state != 1)
		{
			//会长
			if(mTeamModel.teamInfoVO.diyBeixuanPicId != String.Empty)
			{
				//有备选图片
				Common.imgDownload.SetAsyncImage(mTeamModel.teamInfoVO.diyBeixuanPicId,m_t_avatar_diy);
				m_s_shenhe.spriteName = "photo_state_" + mTeamModel.teamInfoVO.state;
				m_s_shenhe.gameObject.SetActive(true);
			}else
			{
				//官方默认的头像
				Common.res.GetHeadIconPicId(mTeamModel.teamInfoVO.picId,delegate(UnityEngine.Object asset){
	        		m_t_avatar_diy.GetComponent<UITexture>().mainTexture = asset as Texture; 
	                m_t_avatar_diy.gameObject.SetActive(true);
	      		});
			}
		}else
		{
			//非会长
			if(mTeamModel.teamInfoVO.diyPicId != String.Empty)
			{
				Common.imgDownload.SetAsyncImage(mTeamModel.teamInfoVO.diyPicId,m_t_avatar_diy);
			}else
			{
				//官方默认的头像
				Common.res.GetHeadIconPicId(mTeamModel.teamInfoVO.picId,delegate(UnityEngine.Object asset){
	        		m_t_avatar_diy.GetComponent<UITexture>().mainTexture = asset as Texture; 
	                m_t_avatar_diy.gameObject.SetActive(true);
	      		});
			}
		}
		//公告
		
		m_notice_input.value = mTeamModel.teamInfoVO.teamNotice;
		// setAuth can re-enable the notice button during a cooldown. While cool_time is above 0,
		// Update calls setCoolTime each frame, which disables it again.
		setAuth();
		
        setTeamApplyState();
	}
	//申请条件发生变化
	private void onBtnApplyStateChanged(GameObject go)
	{
		// Flips 0 to 1 and any other value to 0. At -1 the switch is hidden, so the click can't
		// happen.
		mTeamModel.DoSetTeamApplyState(mTeamModel.teamInfoVO.teamApplyState == 0 ? 1 : 0);
		
	}
	///设置权限
	private void setAuth()
	{
		// Every button is disabled first, then enabled by role. teamState 1 gets rename, notice
		// and dissolve, delete when any custom picture exists, and upload while uploadnum is 0 or
		// 1. teamState 2 gets only the notice button, and other roles get none.
		m_btn_cancel.GetComponent<UIButton>().isEnabled = false;
		m_btn_changename.GetComponent<UIButton>().isEnabled = false;
		m_btn_changenotice.GetComponent<UIButton>().isEnabled = false;
		m_btn_dissolve.GetComponent<UIButton>().isEnabled = false;
		m_btn_upload.GetComponent<UIButton>().isEnabled = false;
		//会长
		if(mInfoModel.selfRoleVO.teamState == 1)
		{
			m_btn_changename.GetComponent<UIButton>().isEnabled = true;
			m_btn_changenotice.GetComponent<UIButton>().isEnabled = true;
			m_btn_dissolve.GetComponent<UIButton>().isEnabled = true;
			//删除图片
			if(mTeamModel.teamInfoVO.diyBeixuanPicId != String.Empty || mTeamModel.teamInfoVO.diyPicId != String.Empty)
			{
				m_btn_cancel.GetComponent<UIButton>().isEnabled = true;
			}
			//上传图片
			if(mTeamModel.teamInfoVO.uploadnum<2)
			{
				m_btn_upload.GetComponent<UIButton>().isEnabled = true;
			}
		}
		///副会长
		if(mInfoModel.selfRoleVO.teamState == 2)
		{
			m_btn_changenotice.GetComponent<UIButton>().isEnabled = true;
		}
		
	}
	///修改公告返回
	private void onChangeNoticeSucc()
	{
		//提示用户改变成功
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("change_notice_succ"));
		// Records the change time, and setCoolTime then starts the countdown.
		cool_time_tick = Time.realtimeSinceStartup;
		setCoolTime();
	} 
	///循环
    void Update()
    {
        // While isUpdateCool is set, setCoolTime recomputes the remaining seconds each frame. Once
        // cool_time reaches 0 the flag clears and the notice button and its text are restored.
        if (isUpdateCool)
        {
            if (cool_time > 0)
            {
                setCoolTime(); 
                return ;
            }
			isUpdateCool = false;
            cool_time_tick = 0; 
			///可点击修改公告
			m_btn_changenotice.GetComponent<UIButton>().isEnabled = true;
			m_txt_changenotice.text = Lang.Get("m_txt_team_change_notice");
			
        }
    }
	///窗口打开的时候
    public override void OnShow(object data = null)
    {
    	// Redraws from whatever teamInfoVO already holds and makes no new request.
    	onTeamInfoSucc();
    }

    ///关闭窗口
    public override void OnHide()
    {
        // Clears the cooldown, so reopening the popup allows a notice change right away.
        cool_time_tick = 0;
		cool_time = 0 ;
		isUpdateCool = false ;
    }
    ///设置时间
    void setCoolTime()
    {
        // Whole seconds left of a 10-second wait, truncated toward zero. For example, 3.4 seconds
        // after the change gives (int)6.6 = 6, and from 10 seconds on the result is 0 or less and
        // the button is restored.
        cool_time = (int)(10 - (Time.realtimeSinceStartup - cool_time_tick));
		if(cool_time > 0)
		{
			isUpdateCool = true;
			///改变成功之后10秒钟恢复
			m_btn_changenotice.GetComponent<UIButton>().isEnabled = false;
			m_txt_changenotice.text = MyTools.TimeFormat(cool_time);
		}else
		{
			cool_time_tick = 0;
        	isUpdateCool = false;
			m_btn_changenotice.GetComponent<UIButton>().isEnabled = true;
			m_txt_changenotice.text = Lang.Get("m_txt_team_change_notice");
			
		}
    }
    
}
