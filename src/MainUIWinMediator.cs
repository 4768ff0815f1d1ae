using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Ionic.Zlib;
using WandaoSDK;
using UnityEngine.Advertisements;

public class MainUIWinMediator : GWindow, INoticeResponder
{
    private IList<string> _noticeList = new string[]{
        InfoNote.MV_ROLE_INFO_SUCC,
        InfoNote.MV_REFRESH_ROLE_INFO_SUCC,
        InfoNote.MV_CHANGE_PICID_SUCC,
        InfoNote.MV_CHANGE_EQUIP_SUCC,
        BattleNote.VV_CLOSE_SUB_PANEL,
        BattleNote.MV_COMPLETE_GROUP_PUSH,
        BattleNote.MV_EXIT_GROUP_SUCC,
        GameNote.GM_PLAYER_EQUIP_UPDATE,
        GameNote.GM_PLAYER_HEAD_UPDATE,
        GameNote.GM_PLAYER_FRIEND_UPDATE,
        GameNote.GM_PLAYER_NOTICE_UPDATE,
        GameNote.GM_PLAYER_TEAM_UPDATE,
        GameNote.GM_PLAYER_ACHIEVEMENT_UPDATE,
        GameNote.GM_PLAYER_GS_REWARD_UPDATE,
        GameNote.VV_NEED_HIDE_GAMEOBJECT,
        GameNote.GM_PLAYER_TALK_UPDATE,
        ChatNote.VV_CHAT_PANEL_HIDE,
        GameNote.GM_PLAYER_MAIL_UPDATE,
        ChatNote.MV_GET_CHAT_LIST_SUCC,
        GameNote.GM_PLAYER_CHEST_UPDATE,
        GameNote.GM_PLAYER_SYS_NOTICE_UPDATE,
        ChatNote.MV_SEND_SYSTEM_NOTICE_INFO_SUCC,
        InfoNote.MV_AD_NUM_SUCC,
        InfoNote.MV_AD_WATCH_SUCC,
        InfoNote.MV_GET_AD_SGIN_SUCC,
    };

    public GameObject m_btn_xsf;
    public GameObject m_btn_gsf;
    public GameObject m_btn_tzf;
    public GameObject m_btn_info;

    public UITexture m_t_avatar;
    public UITexture m_t_skill;

    public UILabel m_txt_nick;

    public GameObject m_btn_role;
    public GameObject m_btn_skill;
    public GameObject m_btn_in;
    public GameObject m_go_subwin;
    public GameObject m_sub_panel;
    public GameObject m_btn_set;
    public GameObject m_btn_qz;
    public GameObject m_btn_team;
    public GameObject m_btn_phb;
    public GameObject m_btn_sc;
    public GameObject m_btn_evolve;
    public GameObject m_btn_activity;
    public GameObject m_btn_mail;
    public GameObject m_s_mail_tip;

    public GameObject m_s_team_tip;
    public GameObject m_team_gan_tip;
    public GameObject m_go_invh_tip;

    public GameObject m_s_head_tip;
    public GameObject m_s_equip_tip;
    public GameObject m_s_friend_tip;
    public GameObject m_s_zd_tip;
    public GameObject m_s_info_tip;
    public GameObject m_s_gs_tip;
    public GameObject m_s_chat_tip;
    public GameObject m_s_pmchat_tip;
    public GameObject m_s_chest_tip;
    public GameObject m_s_fl_tip;
    public GameObject m_s_hd_tip;

    public SkeletonAnimation m_spine_chest;
    public SkeletonAnimation m_spine_free;
    public GameObject m_btn_chat;
    public GameObject m_gs_lock;

    public GameObject m_btn_yaoqing;
    public GameObject m_btn_hd;//活动图标
    public GameObject m_btn_sign;//签到图表

    public GameObject m_go_btnlistpanel;
    public GameObject m_btn_close_listpanel;

    public GameObject m_go_other;
    public GameObject m_go_ios;
    public GameObject m_btn_ad;
    public UILabel m_txt_adnum;
    public UILabel m_txt_adinfo;
    public GameObject m_btn_first;//首冲活动
    public BoneFollower bonefollower;



    InfoModel mInfoModel;
    BattleModel mBattleModel;
    PaymentModel mPaymentModel;
    ChatModel mChatModel;
    ActivityModel mActivityModel;
    private Vector3 skillAwakePos = Vector3.zero;
    private bool isOpenhd = false;

    Vector3 veclistOut = new Vector3(-300, 150, 0);
    Vector3 vecListIn = new Vector3(300, 150, 0);

    Vector3 vecOut = new Vector3(315, 0, 0);
    Vector3 vecIn = new Vector3(-315, 0, 0);
    private float scaleskill = 1f;


    private bool isSendSysNotice = false;

    void Awake()
    {
        skillAwakePos = m_t_skill.transform.localPosition;

        mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
        mBattleModel = Common.facade.RetrieveModel(BattleModel.NAME) as BattleModel;
        mPaymentModel = Common.facade.RetrieveModel(PaymentModel.NAME) as PaymentModel;
        mChatModel = Common.facade.RetrieveModel(ChatModel.NAME) as ChatModel;
        mActivityModel = Common.facade.RetrieveModel(ActivityModel.NAME) as ActivityModel;

        UIEventListener.Get(m_btn_xsf).onClick = onXsfClick;
        UIEventListener.Get(m_btn_gsf).onClick = onGsfClick;
        UIEventListener.Get(m_btn_tzf).onClick = onTzfClick;
        UIEventListener.Get(m_btn_info).onClick = onInfoClick;
        UIEventListener.Get(m_btn_qz).onClick = onQzClick;
        UIEventListener.Get(m_btn_phb).onClick = onPhbClick;
        UIEventListener.Get(m_btn_sc).onClick = onScClick;
        UIEventListener.Get(m_btn_set).onClick = onSetClick;
        UIEventListener.Get(m_btn_team).onClick = onTeamClick;


        UIEventListener.Get(m_t_avatar.gameObject).onClick = onRoleClick;
        UIEventListener.Get(m_btn_role).onClick = onRoleClick;
        UIEventListener.Get(m_btn_skill).onClick = onSkillClick;
        UIEventListener.Get(m_btn_in).onClick = onInClick;
        UIEventListener.Get(m_btn_chat).onClick = onChatClick;
        UIEventListener.Get(m_btn_activity).onClick = onActivityClick;
        UIEventListener.Get(m_btn_mail).onClick = onMailClick;
        UIEventListener.Get(m_btn_evolve).onClick = onEvolveClick;
        UIEventListener.Get(m_go_invh_tip).onClick = onGsfClick;

        UIEventListener.Get(m_btn_sign).onClick = onSignClick;
        UIEventListener.Get(m_btn_yaoqing).onClick = onYaoqingClick;
        UIEventListener.Get(m_btn_first).onClick = onFirstClick;

        UIEventListener.Get(m_btn_hd).onClick = onHdClick;
        UIEventListener.Get(m_btn_close_listpanel).onClick = onCloseListPanelClick;

        UIEventListener.Get(m_btn_ad).onClick = onAdClick;
    }


    private void onAdClick(GameObject go)
    {
        Common.isPlayerAdNewUpdate = 0;
        onPlayerAdUpdate();




        bool isAdOk = true;
#if UNITY_EDITOR
        isAdOk = false;
#endif

        if (isAdOk == false)
        {
            return;
        }

        if (mInfoModel.adWatchNum >= mInfoModel.adWatchMaxNum)
        {
            return;
        }

        mInfoModel.DoGetAdvertisementSignAsk();
    }

    private void showAd()
    {
        bool isInitialized = Advertisement.isInitialized;
        bool isReady = Advertisement.IsReady();

        Debug.Log(isInitialized + "+++++++" + isReady);

        if (isInitialized == false || isReady == false)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_ad_not_ok_tip"));
        }

        ShowOptions options = new ShowOptions
        {
            gamerSid = mInfoModel.selfRoleVO.roleId.ToString(),
            resultCallback = HandleShowResult
        };

        Advertisement.Show(null, options);
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("+++++++++++++++++++Video completed. User rewarded  credits.");
                //奖励
                if (mInfoModel.selfRoleVO.roleId > 0)
                {
                    //获取时间
                    string ticks = System.DateTime.Now.Ticks.ToString();
                    string add = mInfoModel.selfRoleVO.roleId + "_" + ticks + "_" + mInfoModel.adSgin;
                    add = MyTools.GetMD5(add);

                    mInfoModel.DoAdvertisementWatchedAsk(add, ticks);
                }



                break;
            case ShowResult.Skipped:
                Debug.Log("Video was skipped.");

                break;
            case ShowResult.Failed:
                Debug.Log("Video failed to show.");
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_ad_not_ok_tip"));
                break;
        }
    }

    /// <summary>
    /// 打开首冲
    /// </summary>
    /// <param name="go"></param>
    private void onFirstClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Activity/FirstPop");
    }
    /// <summary>
    /// 结束列表界面
    /// </summary>
    /// <param name="go"></param>
    private void onCloseListPanelClick(GameObject go)
    {
        TweenPosition vTween = TweenPosition.Begin(m_go_btnlistpanel, 0.1f, veclistOut);
        vTween.from = vecListIn;
        vTween.callWhenFinished = "outHdOutFinished";
        vTween.eventReceiver = gameObject;
    }
    /// <summary>
    /// 开启活动
    /// </summary>
    /// <param name="go"></param>
    private void onHdClick(GameObject go)
    {
        isOpenhd = true;

        TweenPosition vTween = TweenPosition.Begin(m_go_btnlistpanel, 0.1f, vecListIn);
        vTween.from = veclistOut;
        vTween.callWhenFinished = "outHdInFinished";
        vTween.eventReceiver = gameObject;

    }
    private void outHdInFinished()
    {
        m_btn_close_listpanel.SetActive(true);
    }
    private void outHdOutFinished()
    {
        Common.isPlayerAdNewUpdate = 0;
        onPlayerAdUpdate();

        m_btn_close_listpanel.SetActive(false);
    }

    /// <summary>
    /// 签到
    /// </summary>
    /// <param name="go"></param>
    private void onSignClick(GameObject go)
    {
        mActivityModel.DoGetNewSignAsk();
    }

    /// <summary>
    /// 邀请
    /// </summary>
    /// <param name="go"></param>
    private void onYaoqingClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Store/FreeZuanPopWin");
    }


    private void onMailClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Mail/MailWin");
    }

    private void onActivityClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Activity/ChestUIWin");
    }

    private void onEvolveClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Evolve/EvolveListUIWin");
    }

    private void onChatClick(GameObject go)
    {
        Common.facade.SendNotification(ChatNote.VV_OPEN_CHAT_WIN);
    }

    private void onInClick(GameObject go)
    {
        closeSubPanel();
    }

    private void closeSubPanel()
    {
        m_btn_xsf.SetActive(true);
        m_btn_gsf.SetActive(true);
        m_btn_tzf.SetActive(true);
        TweenPosition vTween = TweenPosition.Begin(m_sub_panel, 0.1f, vecOut);
        vTween.from = vecIn;
        vTween.callWhenFinished = "outFinished";
        vTween.eventReceiver = gameObject;


    }

    private void outFinished()
    {
        clearSubWin();
    }

    private void onSkillClick(GameObject go)
    {
        updatePanel(EPanelType.zb);
    }

    private void onRoleClick(GameObject go)
    {
        updatePanel(EPanelType.js);
    }

    private void onTeamClick(GameObject go)
    {
        if (mInfoModel.selfRoleVO.lv < 10)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_lv_team_tip", 10));
            return;
        }

        if (mInfoModel.selfRoleVO.teamId == -1)
            Common.ui.SwitchWin("UI/Team/TeamWin");
        else
        {
            Common.ui.SwitchWin("UI/Team/TeamInfoWin");
        }
    }

    private void onSetClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Main/SettingWin");
    }

    private void onScClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Store/StoreUIWin");
    }

    private void onPhbClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Social/RankSeasonWin");
    }

    private void onQzClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Friend/FriendUIWin");
    }

    private void onInfoClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Info/InfoUIWin");
    }

    private void onTzfClick(GameObject go)
    {
        if (mInfoModel.selfRoleVO.groupState == 0)
        {
            updatePanel(EPanelType.tz);
        }
        else
        {
            mBattleModel.DoBeginPlayAsk(2);
        }
    }

    private void onGsfClick(GameObject go)
    {
        if (mInfoModel.selfRoleVO.lv < 5)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_lock_gs_tip"));
            return;
        }
        playAsk(1);
    }

    private void onXsfClick(GameObject go)
    {
        playAsk(0);
    }

    private void playAsk(int type)
    {
        if (mBattleModel.groupLeaderId != -1)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("player_has_group"));
            return;
        }

        if (mInfoModel.selfRoleVO.equipId != -1 && type == 0)
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("room_without_skill"));

        if (type == 1)
        {
            if (ClientSocketState.gm_player_gs_reward_update == 1)
            {
                Common.ui.OpenPopUpWindow("UI/Battle/VHModeRewardPop");
            }
            else
            {
                if (!mInfoModel.selfRoleVO.isInVHBattle)
                {
                    Common.ui.OpenPopUpWindow("UI/Battle/BattleBeginPop");
                }
                else
                {
                    mBattleModel.DoBeginPlayAsk(type);
                }
            }
        }
        else
        {
            mBattleModel.DoBeginPlayAsk(type);
        }
    }

    /** INoticeResponder *********************************************/


    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case InfoNote.MV_ROLE_INFO_SUCC:
                {
                        if (Common.IsAutoReconnect)
                        {
                            Common.IsAutoReconnect = false;
                            if (Common.ui.LastWinName != "UI/Battle/GameViewWin")
                                Common.ui.SwitchWin(Common.ui.LastWinName);
                        }

                        if(Common.isCreateRole)
                        {
                            Common.isCreateRole = false;

                            //新手指导随机
                            List<int> picIdList = new List<int>();
                            for (int i = 0; i < mInfoModel.selfRoleVO.headAvatarList.Count; i++)
                            {
                                AvatarVO aVO = mInfoModel.selfRoleVO.headAvatarList[i];
                                if (aVO.isGet)
                                {
                                    picIdList.Add(aVO.local.id);
                                }
                            }
                            if (picIdList.Count > 0)
                            {
                                System.Random r = new System.Random();
                                int index = r.Next(0, picIdList.Count);
                                mInfoModel.DoChangePicAsk(picIdList[index]);
                            }
                        }

                        onRoleInfoSucc();
                    
                }
                break;
            case InfoNote.MV_REFRESH_ROLE_INFO_SUCC:
                if (isOpening == false)
                {
                    refInfo();
                }
                break;
            case InfoNote.MV_CHANGE_PICID_SUCC:
                onPicChangeSucc((int)note.Body);
                break;
            case InfoNote.MV_CHANGE_EQUIP_SUCC:
                onChangeEquipSucc((int)note.Body);
                break;
            case BattleNote.VV_CLOSE_SUB_PANEL:
                closeSubPanel();
                break;
            case BattleNote.MV_COMPLETE_GROUP_PUSH:
            case BattleNote.MV_EXIT_GROUP_SUCC:
                onGroupChange();
                break;


            case GameNote.GM_PLAYER_EQUIP_UPDATE:
                onEquipUpdate();
                break;
            case GameNote.GM_PLAYER_HEAD_UPDATE:
                onHeadUpdate();
                break;
            case GameNote.GM_PLAYER_FRIEND_UPDATE:
                onFriendUpdate();
                break;
            case GameNote.GM_PLAYER_NOTICE_UPDATE:
                onNoticeUpdate();
                break;
            case GameNote.GM_PLAYER_TEAM_UPDATE:
                onTeamUpdate();
                break;
            case GameNote.GM_PLAYER_ACHIEVEMENT_UPDATE:
                onInfoUpdate();
                break;
            case GameNote.GM_PLAYER_GS_REWARD_UPDATE:
                onGsRewardUpdate();
                break;
            case GameNote.VV_NEED_HIDE_GAMEOBJECT:
                onNeedHide();
                break;
            case GameNote.GM_PLAYER_TALK_UPDATE:
                onTalkUpdate();
                break;
            case ChatNote.VV_CHAT_PANEL_HIDE:
                onChatPanelChange((bool)note.Body);
                break;
            case GameNote.GM_PLAYER_MAIL_UPDATE:
                onMailUpdate();
                break;
            case GameNote.GM_PLAYER_CHEST_UPDATE:
                onChestUpdate();
                break;
            case ChatNote.MV_GET_CHAT_LIST_SUCC:
                onTalkUpdate();
                break;
            case GameNote.GM_PLAYER_SYS_NOTICE_UPDATE:
                onSysNoticeUpdate();
                break;
            case ChatNote.MV_SEND_SYSTEM_NOTICE_INFO_SUCC:
                onSendSysNoticeSucc((string)note.Body);
                break;
            case InfoNote.MV_AD_NUM_SUCC:

                onAdNumSucc();
                break;
            case InfoNote.MV_AD_WATCH_SUCC:
                onAdWatchSucc();
                break;
            case InfoNote.MV_GET_AD_SGIN_SUCC:
                onGetAdSginSucc();
                break;

        }
    }

    private void onPlayerAdUpdate()
    {
        bool showAdTip = Common.isPlayerAdNewUpdate == 0 ? false : true;

        bool isAd = true;
#if UNITY_EDITOR
        isAd = false;
#endif
        m_s_fl_tip.SetActive(showAdTip && isAd);
        m_s_hd_tip.SetActive(showAdTip && isAd);
        PlayerPrefs.SetInt("adTip", Common.isPlayerAdNewUpdate);
    }


    private void onGetAdSginSucc()
    {
        showAd();
    }

    private void onAdWatchSucc()
    {
        m_txt_adnum.text = "(" + mInfoModel.adWatchNum + "/" + mInfoModel.adWatchMaxNum + ")";

        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_ad_watch_succ_tip"));
    }

    private void onAdNumSucc()
    {
        m_txt_adnum.text = "(" + mInfoModel.adWatchNum + "/" + mInfoModel.adWatchMaxNum + ")";

        m_txt_adinfo.text = Lang.Get("m_ad_watch_info_tip", mInfoModel.adWatchRmb, mInfoModel.adWatchMaxNum);
    }

    private void onSendSysNoticeSucc(string notice)
    {
        isSendSysNotice = false;
    }

    private void onChestUpdate()
    {
        bool state = ClientSocketState.gm_player_chest_update == 0 ? false : true;
        m_s_chest_tip.SetActive(state);

        if (state)
        {
            if (m_spine_chest != null)
            {
                m_spine_chest.Reset();
            }
            if (m_spine_free != null)
            {
                m_spine_free.Reset();
            }
        }
    }

    private void onChatPanelChange(bool isHide)
    {
        if (!isHide && selectType != EPanelType.tz)
        {
            closeSubPanel();
        }

        if (!isHide)
        {
            m_go_btnlistpanel.transform.localPosition = veclistOut;
        }

        onTalkUpdate();
    }

    private void onMailUpdate()
    {
        bool mailState = ClientSocketState.gm_player_mail_update == 0 ? false : true;
        bool voteState = ClientSocketState.gm_player_vote_update == 0 ? false : true;
        m_s_mail_tip.SetActive(mailState || voteState);
    }

    private void onTalkUpdate()
    {
        bool worldTalkState = ClientSocketState.gm_player_world_talk_update == 0 ? false : true;
        bool guildTalkState = ClientSocketState.gm_player_guild_talk_update == 0 ? false : true;
        bool pmTalkState = ClientSocketState.gm_player_pm_talk_update == 0 ? false : true;

        bool isHaveWorld = mChatModel.worldNum > 0 ? true : false;
        bool isHaveGuild = mChatModel.guildNum > 0 ? true : false;
        bool isHavePm = mChatModel.pmNum > 0 ? true : false;

        worldTalkState = worldTalkState || isHaveWorld;
        guildTalkState = guildTalkState || isHaveGuild;
        pmTalkState = pmTalkState || isHavePm;


        bool state5 = (mChatModel.sysOnceNum + mChatModel.sysLoopNum) > 0 ? true : false;

        bool state6 = mChatModel.hornNum > 0 ? true : false;



        m_s_chat_tip.SetActive(worldTalkState || guildTalkState || state5 || state6||pmTalkState);

        m_s_pmchat_tip.SetActive(pmTalkState);
    }

    void onNeedHide()
    {

    }

    private void onGsRewardUpdate()
    {
        bool state = ClientSocketState.gm_player_gs_reward_update == 0 ? false : true;
        m_s_gs_tip.SetActive(state);
    }

    private void onInfoUpdate()
    {
        bool state = false;
        m_s_info_tip.SetActive(state);
    }

    private void onChangeEquipSucc(int skillid)
    {
        setSkill(skillid);
    }

    private void onNoticeUpdate()
    {
        if (Common.isShowNotice == false)
        {
            return;
        }


        bool state = ClientSocketState.gm_player_notice_update == 0 ? false : true;

        if (state)
        {
            Common.ui.OpenPopUpWindow("UI/Common/NoticePop");
        }
    }

    private void onSysNoticeUpdate()
    {
        bool state = ClientSocketState.gm_player_sys_notice_update == 0 ? false : true;

        if (state && isSendSysNotice == false)
        {
            mChatModel.DoSendSystemNoticeInfoAsk();
            isSendSysNotice = true;
        }
    }

    private void onTeamUpdate()
    {
        bool teamState = ClientSocketState.gm_player_team_update == 0 ? false : true;
        bool msgState = ClientSocketState.gm_player_msg_update == 0 ? false : true;
        bool zzState = ClientSocketState.gm_player_change_leader_update == 0 ? false : true;

        m_s_zd_tip.SetActive(teamState || msgState || zzState);
    }
    private GameObject go_head = null;
    private bool isSet = false;
    private void Update()
    {
        if (go_head != null)
        {
            if (go_head.GetComponentInChildren<MeshRenderer>() != null && !isSet)
            {
                go_head.GetComponentInChildren<MeshRenderer>().sortingOrder = 0;
                isSet = true;
            }
        }
    }
    private void onFriendUpdate()
    {
        bool followState = ClientSocketState.gm_player_follow_update == 0 ? false : true;
        bool fansState = ClientSocketState.gm_player_fans_update == 0 ? false : true;
        bool chourenState = ClientSocketState.gm_player_chouren_update == 0 ? false : true;

        m_s_friend_tip.SetActive(followState || fansState || chourenState);
    }

    private void onEquipUpdate()
    {
        bool state = ClientSocketState.gm_player_equip_update == 0 ? false : true;

        m_s_equip_tip.SetActive(state);
    }

    private void onHeadUpdate()
    {
        bool state = ClientSocketState.gm_player_head_update == 0 ? false : true;
        m_s_head_tip.SetActive(state);
    }

    private void onGroupChange()
    {
        setGroupTip();
    }

    private void onPicChangeSucc(int picId)
    {
        setHead(picId, true);
    }

    private void onRoleInfoSucc()
    {
        Common.facade.SendNotification(InfoNote.VV_INFO_GET_WAIT_INVIT);

        if (Common.res.isBattleTest)
        {
            playAsk(0);
        }

        isOpening = false;
        refInfo();

        updatePanel(selectType);


        onHeadUpdate();
        onEquipUpdate();
        onFriendUpdate();
        onNoticeUpdate();
        onTeamUpdate();
        onInfoUpdate();
        onGsRewardUpdate();

        onNeedHide();

        onTalkUpdate();

        onMailUpdate();

        onChestUpdate();

        onSysNoticeUpdate();
    }

    private bool isOpening = false;


    private void refInfo()
    {
        setGroupTip();
        setInVHTip();
        setSkill(mInfoModel.selfRoleVO.equipId);
        setHead(mInfoModel.selfRoleVO.picId);
        m_txt_nick.text = mInfoModel.selfRoleVO.nick;
        bool isLock = mInfoModel.selfRoleVO.lv < 5 ? true : false;
        m_gs_lock.SetActive(isLock);

        bool isFirst = mInfoModel.selfRoleVO.isfirstPay == 0 ? true : false;
        m_btn_first.SetActive(isFirst);
    }

    private void setInVHTip()
    {
        m_go_invh_tip.SetActive(mInfoModel.selfRoleVO.isInVHBattle);
    }

    private void setGroupTip()
    {
        if (mBattleModel.groupLeaderId != -1)
        {
            m_s_team_tip.SetActive(true);
            m_team_gan_tip.SetActive(true);
        }
        else
        {
            m_s_team_tip.SetActive(false);
            m_team_gan_tip.SetActive(false);
        }
    }

    private int lastHeadPicId = -2;
    private int lastSkillId = -2;

    private void setHead(int picId, bool needAnim = false)
    {
        if (lastHeadPicId == picId)
            return;

        lastHeadPicId = picId;

        MyTools.DestroyChildren(m_t_avatar.gameObject);
        m_t_skill.transform.localPosition = skillAwakePos;

        if (picId == -1)
        {
            Common.res.GetHeadPicId(picId, (asset) =>
            {
                m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
            });
        }
        else
        {
            m_t_avatar.mainTexture = null;
            MyTools.DestroyChildren(m_t_avatar.gameObject);
            if (StaticDataModel.mStaticBallDic.ContainsKey(picId))
                picId = StaticDataModel.mStaticBallDic[picId].picId;

            Common.res.GetHeadUIId(picId, (asset) =>
            {
                go_head = asset as GameObject;
                Common.res.AddChildNotWindows(m_t_avatar.gameObject, go_head);

                Transform gotr = go_head.transform.FindChild("pic_layer");
                if (gotr != null)
                {
                    isSet = false;

                    float pic_layer_scale = gotr.localScale.x;
                    SkeletonAnimation skeAnim = gotr.FindChild("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();

                    Common.res.GetSpineAtals(picId, (aaspine) =>
                    {
                        TextAsset aa = aaspine as TextAsset;

                        Common.res.GetSpineJson(picId, (ttspine) =>
                        {
                            TextAsset tt = ttspine as TextAsset;

                            Common.res.GetSpineMaterial(picId, (mlspine) =>
                            {
                                Material ml = mlspine as Material;
                                skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset(ml, aa, tt);
                                skeAnim.Reset();
                                skeAnim.loop = true;
                                skeAnim.AnimationName = "idle";

                                if (go_head.GetComponentInChildren<MeshRenderer>() != null)
                                {
                                    go_head.GetComponentInChildren<MeshRenderer>().sortingOrder = 0;
                                    isSet = true;
                                }

                                go_head.transform.localScale = Vector3.one;

                                MyTools.InitEffect(go_head, 3000, 3);
                                bonefollower.boneName = "maozi";
                                bonefollower.followZPosition = false;
                                bonefollower.followBoneRotation = false;

                                bonefollower.SkeletonRenderer = go_head.GetComponentInChildren<SkeletonRenderer>();

                                scaleskill = bonefollower.boneScale * pic_layer_scale*0.01f;

                            });
                        });
                    });
                }
                else
                {
                    if (go_head.transform.FindChild("sprite_layer") != null)
                    {
                        GameObject sprite_layer = go_head.transform.FindChild("sprite_layer").gameObject;
                        Common.res.GetHeadPicId(picId, (spriteasset) =>
                        {
                            UITexture texture = sprite_layer.AddComponent<UITexture>();
                            texture.mainTexture = spriteasset as Texture;
                            texture.width = 2;
                            texture.height = 2;
                        });
                    }
                    scaleskill = 1;
                    go_head.transform.localScale = new Vector3(256, 256, 256);
                }

                if (mInfoModel.selfRoleVO.equipId != -1)
                    m_t_skill.transform.localScale = new Vector3(scaleskill, scaleskill, scaleskill);
            });
        }

        if (needAnim)
        {
            UnityEngine.Animation a = m_t_avatar.GetComponent<UnityEngine.Animation>();
            if (a != null)
            {
                a.Play();
            }
        }
    }

    private void setSkill(int skillId)
    {
        if (lastSkillId == skillId)
            return;

        lastSkillId = skillId;

        if (skillId != -1)
        {
            Common.res.GetEquipPicId(skillId, (asset) =>
            {
                m_t_skill.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_skill.gameObject.SetActive(true);
                m_t_skill.transform.localScale = new Vector3(scaleskill, scaleskill, scaleskill);
            });
        }
        else
        {
            m_t_skill.gameObject.SetActive(false);
        }
    }


    private EPanelType selectType = EPanelType.close;
    public override void OnShow(object data = null)
    {
        onPlayerAdUpdate();
        setAd();
        setHDhide();


        
        if (data != null)
            selectType = (EPanelType)(int)data;
        else
            selectType = EPanelType.close;



        mInfoModel.DoAdvertisementAsk();

        if (mInfoModel.itemDic.Count == 0 || ClientSocketState.gm_player_item_update == 1)
        {
            mInfoModel.DoGetItemPkgAsk();
        }
        mInfoModel.DoRoleInfoAsk();
        mPaymentModel.DoCheckReceiptsAsk();

        Resources.UnloadUnusedAssets();

        isOpening = true;

        if (WandaoSDK.WPTool.isWchatShareSucc == true)
        {
            Common.facade.SendNotification(InfoNote.VV_SHARE_SUCC);
            WandaoSDK.WPTool.isWchatShareSucc = false;
        }
        m_btn_yaoqing.SetActive(Common.isOpenShare);
    }

    public override void OnHide()
    {
        if (isOpenhd)
        {
            Common.isPlayerAdNewUpdate = 0;
            onPlayerAdUpdate();
        }

        isOpenhd = false;

        setHDhide();

        isOpening = false;
        lastHeadPicId = -2;
        lastSkillId = -2;
        clearSubWin();
        MyTools.DestroyChildren(m_t_avatar.gameObject);

        selectType = EPanelType.close;


        Common.ui.ClosePopUpWinByName("UI/Battle/TeamBattleAddMumberWin");
        Common.ui.ClosePopUpWinByName("UI/Battle/ChooseAddWay");
    }

    private void setHDhide()
    {
        m_go_btnlistpanel.transform.localPosition = veclistOut;
        m_btn_close_listpanel.SetActive(false);

    }

    private void setAd()
    {
        bool isAd = true;
#if UNITY_EDITOR
        isAd = false;
#endif
        m_go_ios.SetActive(isAd);
        m_go_other.SetActive(!isAd);
    }

    private GWindow contentWin;

    private void clearSubWin()
    {
        if (contentWin != null)
        {
            contentWin.OnHide();
            contentWin = null;
        }
        MyTools.DestroyChildren(m_go_subwin);
        m_sub_panel.SetActive(false);

        m_btn_xsf.SetActive(true);
        m_btn_gsf.SetActive(true);
        m_btn_tzf.SetActive(true);
    }

    private void updatePanel(EPanelType panelType)
    {
        selectType = panelType;
        bool state = panelType == EPanelType.close ? false : true;

        clearSubWin();

        m_sub_panel.SetActive(state);

        m_btn_xsf.SetActive(!state);
        m_btn_gsf.SetActive(!state);
        m_btn_tzf.SetActive(!state);

        if (!state)
            return;

        TweenPosition vTween = TweenPosition.Begin(m_sub_panel, 0.2f, vecIn);
        vTween.from = vecOut;

        switch (panelType)
        {
            case EPanelType.js:
            case EPanelType.zb:
                contentWin = Common.res.AddChildLocal(m_go_subwin, "UI/Info/RoleAndSkillWin").GetComponent<GWindow>();
                if (panelType == EPanelType.js)
                {
                    contentWin.OnShow(ERoleTab.js);
                }
                else
                {
                    contentWin.OnShow(ERoleTab.equip);
                }
                break;
            case EPanelType.tz:
                contentWin = Common.res.AddChildLocal(m_go_subwin, "UI/Battle/TeamBattleWin").GetComponent<GWindow>();
                contentWin.OnShow();
                break;
        }
    }
}
