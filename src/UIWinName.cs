/*
 * Central table of window identifiers. Each constant is a slash-separated path made of "UI/", a
 * module folder and an asset name. That value is the string callers hand to
 * Common.ui.OpenPopUpWindow, as the update popups do with UPDATE_POP, UPDATE_CHOOSE_POP and
 * NOTICE_POP. Regions and trailing comments only group and label entries, and several entries
 * reuse an asset name in another folder, so match on the full value.
 */
using UnityEngine;

/// <summary>
/// Holds only public const strings and no instance state, so members are read as UIWinName.X
/// without creating an object.
/// </summary>
public class UIWinName  {
	
	#region 	4.battle
	/// <summary>
	/// Every value in this region starts with UI/Battle/ and gives the asset name with no file
	/// extension.
	/// </summary>
	public const string GAME_VIEW_WIN  		= "UI/Battle/GameViewWin";				//游戏界面
	public const string GAME_OVER_POP  		= "UI/Battle/GameOverPop";				//战斗结束弹窗
	public const string BATTLE_OVER_WIN  		= "UI/Battle/BattleOverWin";				//战斗结束窗口
	public const string VH_MODE_REWARD_POP  		= "UI/Battle/VHModeRewardPop";				//快速战斗奖励弹窗
	/// <summary>
	/// Shares the asset name TeamBattleWin with BATTLE_TEAM_WIN, but this one is in the Battle
	/// folder, so the two strings differ.
	/// </summary>
	public const string TEAM_BATTLE_WIN  		= "UI/Battle/TeamBattleWin";				//战队战
	/// <summary>
	/// The value keeps the spelling Mumber, so a search for Member will not find it.
	/// </summary>
	public const string TEAM_BATTLE_ADD_MUMBER_WIN  		= "UI/Battle/TeamBattleAddMumberWin";				//战队战加入战斗窗口
	public const string INVITATION_POP  		= "UI/Battle/InvitationPop";				//发起战队战弹窗
	public const string BATTLE_BEGIN_POP  		= "UI/Battle/BattleBeginPop";				//战斗开始弹窗
	public const string VH_INFO_POP  		= "UI/Battle/VHInfoPop";				//快速战斗信息弹窗
	public const string SETTING_BATTLE_WIN  		= "UI/Battle/SettingBattleWin";				//战斗设置窗口
	public const string VH_GAME_OVER_POP  		= "UI/Battle/VHGameOverPop";				//快速战斗结束弹窗
	public const string CHOOSE_ADD_WAY  		= "UI/Battle/ChooseAddWay";				//选择战队加入形式
	/// <summary>
	/// The constant name says AUDIO_RECORD_ERROR while the value ends in AudioErrorWin; only the
	/// value is passed on.
	/// </summary>
	public const string AUDIO_RECORD_ERROR_WIN  		= "UI/Battle/AudioErrorWin";				//语音录制权限申请窗口
	#endregion
	
	#region 	主界面
	/// <summary>
	/// Values in this region sit under UI/Main/, as does SETTING_WIN further down even though it is
	/// listed with the common entries.
	/// </summary>
	public const string MAIN_UI_WIN = "UI/Main/MainUIWin";
	public const string LOGIN_WIN  					= "UI/Main/LoginWin";			//登录窗口
	#endregion
	
	#region 	公共
	public const string ALERT 		= "UI/Common/Alert";		//alert窗口
	public const string APK_LOAD = "UI/Common/APKLoad";			//Android下载apk进度
	/// <summary>
	/// Opened by UpdatePop.ShowUpdatePop with a Hashtable of callback, text and isShowUpdate.
	/// </summary>
	public const string UPDATE_POP = "UI/Common/UpdatePop";			//是否更新弹窗
	/// <summary>
	/// Its asset name matches the UpdateAPK window class, which shows a progress figure out of 100.
	/// </summary>
	public const string UPDATE_APK = "UI/Common/UpdateAPK";			//上传apk进度窗口
	/// <summary>
	/// Opened by UpdateChoosePop.UploadChooseAlert with a Hashtable of callback and text.
	/// </summary>
	public const string UPDATE_CHOOSE_POP = "UI/Common/UpdateChoosePop";			//更新选择弹窗
	public const string CONFIRM 	= "UI/Common/Confirm";		//confirm窗口
	/// <summary>
	/// Both update popups open this path from their notice button, passing null data.
	/// </summary>
	public const string NOTICE_POP = "UI/Common/NoticePop";			//通知窗口
	public const string HELP_POP = "UI/Common/HelpPop";			//帮助窗口
	public const string SHOW_INFO_TIP = "UI/Common/ShowInfoTip";			//提示窗口
	public const string NAVIGATION_WIN = "UI/Common/NavigationWin";	 		//游戏头部导航窗口
	public const string HORN_INFO_ITEM = "UI/Common/HornInfoItem";	 		//喇叭信息滚动
	/// <summary>
	/// Listed with the common entries but pointing into UI/Main/; region placement has no effect on
	/// the value.
	/// </summary>
	public const string SETTING_WIN = "UI/Main/SettingWin";	 	//设置窗口
	public const string FOLLOW_POP = "UI/Common/FollowPop"; //首次绑定引导弹窗
	public const string RECEIVE_FLOWER_POP = "UI/Common/ReceiveFlowerPop"; //收到鲜花提示
	
	#endregion
	
	#region 个人中心
	public const string INFO_UI_WIN = "UI/Info/InfoUIWin"; //个人中心主界面窗口
	public const string LV_UP_POP = "UI/Info/LVUpPop"; //角色升级窗口
	public const string GRXX_UI_WIN = "UI/Info/GrxxUIWin"; //个人详细资料
	public const string BSXX_UI_WIN = "UI/Info/BsxxUIWin"; //本赛季详细资料
	public const string ZHXX_UI_WIN = "UI/Info/ZhxxUIWin"; //综合详细资料
	public const string ACHIEVEMENT_UI_WIN = "UI/Info/AchievementUIWin"; //战果
	public const string EQUIP_INFO_POP = "UI/Info/EquipInfoPop"; //设备详情弹窗
	public const string CHANGE_ACCID_POP = "UI/Info/ChangeAccIdPop"; //修改ACCID弹窗
	public const string REGISTER_POP = "UI/Info/RegisterPop"; //注册弹窗
	public const string FIND_PWD_POP = "UI/Info/FindPwdPop"; //查找密码弹窗
	public const string GET_CODE_POP = "UI/Info/GetCodePop"; //发送验证码弹窗弹窗
	public const string SHARE_POP = "UI/Info/SharePop";	//分享弹窗
	public const string CHOOSE_HEAD_POP = "UI/Info/ChooseHeadPop"; //选择头像弹窗
	public const string CHANGE_NICK_POP = "UI/Info/ChangeNickPop"; //修改昵称弹窗
	public const string SEND_NOTICE_POP = "UI/Info/SendNoticePop"; //发公告弹窗
	#endregion
	
	#region	背包
	/// <summary>
	/// Grouped under its own region yet stored in UI/Info/, alongside the entries of the region
	/// above.
	/// </summary>
	public const string ROLE_AND_SKILL_WIN = "UI/Info/RoleAndSkillWin"; //角色和技能界面
	#endregion
	
	#region 排行
	public const string RANK_UI_WIN = "UI/Rank/RankUIWin"; //排行主界面
	/// <summary>
	/// Distinct from ROLE_INFO_POP in UI/Evolve/; the two differ in both folder and asset name.
	/// </summary>
	public const string RANK_ROLE_INFO_POP = "UI/Rank/RankRoleInfoPop"; //角色详情窗口
	#endregion
	
	#region 好友
	public const string FRIEND_UI_WIN = "UI/Friend/FriendUIWin"; //好友主界面
	public const string FRIEND_SEARCH_POP = "UI/Friend/FriendSearchPop"; //搜索好友
	/// <summary>
	/// Kept in the Friend folder and unrelated by path to INVITATION_POP in UI/Battle/.
	/// </summary>
	public const string INVITATION_CODE_WIN = "UI/Friend/InvitationCodeWin"; //代言
	#endregion
	
	#region 战队
	/// <summary>
	/// All values in this region are under UI/Team/; several keep unusual spellings, so copy values
	/// rather than retype them.
	/// </summary>
	public const string TEAM_WIN = "UI/Team/TeamWin"; //战队主界面
	public const string TEAM_MUMBER_WIN = "UI/Team/TeamMumberWin"; //战队成员窗口
	public const string CREATE_TEAM_POP = "UI/Team/CreateTeamPop"; //创建战队
	public const string TEAM_INFO_WIN = "UI/Team/TeamInfoWin"; //战队信息
	public const string TEAM_STORE_UI_WIN = "UI/Team/TeamStoreUIWin"; //战队商店
	/// <summary>
	/// Same asset name as TEAM_BATTLE_WIN but in UI/Team/; picking the wrong constant picks the
	/// other folder.
	/// </summary>
	public const string BATTLE_TEAM_WIN = "UI/Team/TeamBattleWin"; //战队战
	public const string TEAM_SEARCH_POP = "UI/Team/TeamSearchPop"; //搜索战队
	public const string TEAM_RANK_UI_WIN = "UI/Team/TeamRankUIWin"; //战队排名
	public const string TEAM_INFO_POP = "UI/Team/TeamInfoPop"; //战队信息弹窗
	public const string TEAM_APPLY_WIN = "UI/Team/TeamApplyWin"; //战队申请界面
	public const string QUIT_CODE_POP = "UI/Team/QuitCodePop"; //退出战队弹窗
	/// <summary>
	/// Tranfser is spelled the same way in the constant name and the value.
	/// </summary>
	public const string TRANFSER_CODE_POP = "UI/Team/TranfserCodePop"; //转让队长弹窗
	/// <summary>
	/// Uses Munber, unlike TEAM_MUMBER_WIN above, which uses Mumber.
	/// </summary>
	public const string TEAM_MUNBER_POP = "UI/Team/TeamMunberPop"; //战队成员详情弹窗
	/// <summary>
	/// The value ends in upper-case POP, unlike every other value here that ends in Pop.
	/// </summary>
	public const string TEAM_MANGER_POP = "UI/Team/TeamMangerPOP"; //战队成员管理弹窗
	public const string CHANGE_TEAM_NICK_POP = "UI/Team/ChangeTeamNickPop"; //队节操改名
	public const string TEAM_DONATE_UIWIN = "UI/Team/TeamDonateUIWin"; //捐赠主界面
	public const string ITEM_DONATE_POP = "UI/Team/ItemDonatePop"; //道具捐赠弹窗
	public const string TEAM_TASK_POP = "UI/Team/TeamTaskPop"; //战队任务
	public const string TAIL_GET_WAY_POP = "UI/Team/TailGetWayPop"; //便捷获取弹窗
	/// <summary>
	/// These last three entries carry no label comment; only their paths identify them.
	/// </summary>
	public const string SELF_TEAM_INFO_POP = "UI/Team/SelfTeamInfoPop"; 
	public const string TEAM_GX_SHOW = "UI/Team/TeamGxShow"; 
	public const string TEAM_GXB_POP = "UI/Team/TeamGXBPop"; 
	#endregion
	
	#region 商店
	public const string STORE_UI_WIN = "UI/Store/StoreUIWin"; //商店主界面
	public const string FREE_ZUAN_POP_WIN = "UI/Store/FreeZuanPopWin"; //免费钻石弹窗
	#endregion
	
	#region 消息
	public const string MSG_WIN = "UI/Msg/MsgWin"; //消息主界面
	public const string MSG_ADD_TEAM_POP = "UI/Msg/MsgAddTeamPop"; //加入战队
	#endregion
	
	#region 付费
	public const string PAY_POP_WIN = "UI/Pay/PayPopWin"; //充值窗口
	public const string CHOOSE_PAY_WAY = "UI/Pay/ChoosePayWay"; //充值窗口选择支付方式页面
	/// <summary>
	/// PAY_POP_WIN and PAY_POP carry the same label but are different paths in UI/Pay/.
	/// </summary>
	public const string PAY_POP = "UI/Pay/PayPop"; //充值窗口
	#endregion
	
	#region 聊天模块
	public const string CHAT_UI_WIN = "UI/Chat/ChatUIWin"; //聊天窗口
	#endregion
	
	#region 进化模块
	/// <summary>
	/// Every value in this region sits under UI/Evolve/, including the item list and item sale
	/// entries.
	/// </summary>
	public const string EVOLVE_ROLE_UI_WIN = "UI/Evolve/EvolveRoleUIWin"; //进化角色界面
	public const string EVOLVE_LIST_UI_WIN = "UI/Evolve/EvolveListUIWin"; //进化角色列表界面
	public const string ROLE_INFO_POP = "UI/Evolve/RoleInfoPop"; //角色详情信息弹窗
	public const string COST_COMPOSE_POP = "UI/Evolve/CostComposePop"; //角色进化弹窗
	public const string COST_INFO_POP = "UI/Evolve/CostInfoPop"; //角色进化消耗弹窗
	public const string ROLE_GET_WAY_POP = "UI/Evolve/RoleGetWayPop"; //便捷获取角色弹窗
	public const string ITEM_LIST_WIN = "UI/Evolve/ItemListWin"; //物品列表
	public const string ITEM_SALE_POP = "UI/Evolve/ItemSalePop"; //道具出售
	#endregion
	
	#region 活动模块
	public const string BUY_COIN_POP_WIN  ="UI/Activity/BuyCoinPopWin";//购买金币
	public const string CHEST_UI_WIN = "UI/Activity/ChestUIWin"; //宝箱主界面
	public const string REWARD_POP_WIN = "UI/Activity/RewardPopWin"; //奖励领取界面
	public const string REWARD_LIST_POP_WIN = "UI/Activity/RewardListPopWin"; //奖励明细界面
	public const string SEVEN_DAY_POP = "UI/Activity/SevenDayPop"; //七天福利界面
	/// <summary>
	/// Sgin is spelled the same way in both the constant name and the value.
	/// </summary>
	public const string DAILY_SGIN_WIN = "UI/Activity/DailySginWin"; //每日签到界面
	public const string REWARD_INFO_POP = "UI/Activity/RewardInfoPop"; //成长基金介绍界面
	public const string COUNT_REWARD_INFO_POP = "UI/Activity/CountRewardInfoPop"; //连胜任务介绍界面
	public const string FIRST_POP = "UI/Activity/FirstPop"; //每日首次界面
	#endregion
	
	#region 邮箱模块
	public const string MAIL_WIN = "UI/Mail/MailWin"; //邮箱主界面
	public const string MAIL_INFO_POP = "UI/Mail/MailInfoPop"; //邮箱详情
	public const string SEND_MAIL_POP = "UI/Mail/SendMailPop"; //发送邮箱信息
	/// <summary>
	/// A vote entry grouped with mail and stored under UI/Mail/.
	/// </summary>
	public const string VOTE_INFO_POP = "UI/Mail/VoteInfoPop"; // 投票详情
	#endregion
	
	#region 社交
	public const string SOCIAL_UI_WIN = "UI/Social/SocialUIWin"; //社交主界面
	public const string PHOTO_ALBUM_UI_WIN = "UI/Social/PhotoAlbumUIWin"; //相册界面
	public const string GAME_RECORD_UI_WIN = "UI/Social/GameRecordUIWin"; //查看战绩
	public const string BATTLE_INFO_POP = "UI/Social/BattleInfoPop"; //战斗信息弹窗
	public const string RANK_SEASON_WIN = "UI/Social/RankSeasonWin"; //赛季排名
	public const string CUR_SEASON_INFO_POP = "UI/Social/CurSeasonInfoPop"; //当前赛季基本
	public const string SEASON_INFO_POP = "UI/Social/SeasonInfoPop"; //赛季信息
	public const string SEASON_JIFEN_SHOW = "UI/Social/SeasonJifenShow"; //赛季积分展示
	public const string ZAN_RANK_UI_WIN = "UI/Social/ZanRankUIWin"; //鲜花排行榜
	/// <summary>
	/// One of several team-info paths; TEAM_INFO_WIN, TEAM_INFO_POP and SELF_TEAM_INFO_POP are in
	/// UI/Team/ instead.
	/// </summary>
	public const string SOCIAL_TEAM_INFO_WIN = "UI/Social/SocialTeamInfoWin"; //社交公会详情
	/// <summary>
	/// Sits beside FLOWER_POP here, while RECEIVE_FLOWER_POP is in UI/Common/.
	/// </summary>
	public const string SEND_FLOWER_POP = "UI/Social/SendFlowerPop"; //赠送鲜花
	public const string FLOWER_POP = "UI/Social/FlowerPop"; //每日鲜花提示
	public const string SEND_FROM_POP = "UI/Social/SendFromPop"; //砸鱼窗口
	#endregion
	
	
	
}
