/// <summary>
/// Defines const string keys for connection, server, player-update, location and APK upload events.
/// Being const, each value is copied into every use at compile time, so changing one means
/// rebuilding all code that reads it. Every value but one is the field's name in lower case.
/// </summary>
public class GameNote
{
    /// <summary>
    /// The value keeps conention exactly as written, as GAME_CONENT_SUCC does.
    /// </summary>
    public const string GAME_NO_CONENTION = "game_no_conention";//连接断开
    public const string GAME_CONENT_SUCC = "game_conent_succ";//连接成功
    public const string PRE_LOAD_SUCC = "pre_load_succ";//预加载成功

    public const string GAME_SYS_ERR = "game_sys_err";//游戏系统错误
    public const string GAME_SERVER_SEND = "game_server_send";//游戏服务器成功发送
    public const string GAME_SERVER_RECIVE = "game_server_recive";//游戏服务器成功接受
    /// <summary>
    /// Completes the game_server_ set with the send and receive keys above.
    /// </summary>
    public const string GAME_SERVER_TIMEOUT = "game_server_timeout";
    public const string NETWORK_ERROR = "network_error";//网络出错
    public const string CLIENT_FORCE_UPDATE = "client_force_update";//客户端强制更新
    public const string CSVS_LOAD_SUCC = "csvs_load_succ";//csv加载完成

    public const string GAME_PLAYERINFO_STATE_CHANGE = "game_playerinfo_state_change";//游戏内玩家角色状态发送更新
    /// <summary>
    /// The GM_PLAYER_ keys from here through GM_PLAYER_VOTE_UPDATE all take the form
    /// gm_player_&lt;part&gt;_update, one key for each kind of player data.
    /// </summary>
    public const string GM_PLAYER_INFO_UPDATE = "gm_player_info_update";//战斗信息更新
    public const string GM_PLAYER_EQUIP_UPDATE = "gm_player_equip_update";//装备信息更新
    public const string GM_PLAYER_FRIEND_UPDATE = "gm_player_friend_update";//好友信息更新
    public const string GM_PLAYER_NOTICE_UPDATE = "gm_player_notice_update";//消息更新
    public const string GM_PLAYER_HEAD_UPDATE = "gm_player_head_update";//头像信息更新
    public const string GM_PLAYER_TEAM_UPDATE = "gm_player_team_update";//队伍信息更新
    public const string GM_PLAYER_TALK_UPDATE = "gm_player_talk_update";//聊天信息更新
    public const string GM_PLAYER_ACHIEVEMENT_UPDATE = "gm_player_achievement_update";//成就信息更新
    public const string GM_PLAYER_ITEM_UPDATE = "gm_player_item_update";//道具信息更新
    public const string GM_PLAYER_GS_REWARD_UPDATE = "gm_player_gs_reward_update";//服务器奖励
    public const string GM_PLAYER_MAIL_UPDATE = "gm_player_mail_update";//邮件更新
    public const string GM_PLAYER_CHEST_UPDATE = "gm_player_chest_update";//宝箱更新
    public const string GM_PLAYER_SEASON_UPDATE = "gm_player_season_update";//星季结算信息
    public const string GM_PLAYER_SYS_NOTICE_UPDATE = "gm_player_sys_notice_update";//系统公告更新
    public const string GM_PLAYER_VOTE_UPDATE = "gm_player_vote_update";//投票信息更新

    public const string GM_GET_IP_SUCC = "gm_get_ip_succ";//获取IP地址成功
    public const string GM_GET_LBS_SUCC = "gm_get_lbs_succ";//获取地理位置成功
    /// <summary>
    /// The value is upper case, GM_NEED_GET_LBS, unlike every other key in this class, so a
    /// lower-case comparison would not match it.
    /// </summary>
    public const string GM_NEED_GET_LBS = "GM_NEED_GET_LBS";//需要获得地理位置
    public const string VV_NEED_HIDE_GAMEOBJECT = "vv_need_hide_gameobject";//需要关闭3DUI事件的消息
    public const string VV_IMG_DOWN = "vv_img_down";//下载图片
    public const string VV_IMG_DEL = "vv_img_del";//删除图片

    /// <summary>
    /// The five GM_ keys from here to the end cover APK upload and storage permission, ending with
    /// the has and has-not permission pair.
    /// </summary>
    public const string GM_SHOW_UPLOAD_APK = "gm_show_upload_apk";//显示APK上传界面
    public const string GM_SD_NOT_SUPPORT_APK = "gm_sd_not_support_apk";//无外部储存访问权限时没有APK
    public const string GM_UPLOAD_APK_PROGRESS = "gm_upload_apk_progress";//APK上传进度
    public const string GM_HAS_PERMISSION = "gm_has_permission";//拥有权限
    public const string GM_HAS_NOT_PERMISSION = "gm_has_not_permission";//没有权限
}
