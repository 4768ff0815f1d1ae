/// <summary>
/// Defines const string keys for login, role, profile, achievement, verification code, season
/// ranking, flower and ad events. Each value is the field's name in lower case, prefix included,
/// and several outcomes come as _SUCC and _FAIL pairs that callers must tell apart by the exact
/// string.
/// </summary>
public class InfoNote
{
    public const string MV_GET_NICKNAME_SUCC = "mv_get_nickname_succ";//随机获得昵称 成功
    public const string MV_LOGIN_SUCC = "mv_login_succ";//登陆账号 成功
    public const string MV_CREATE_ROLE_SUCC = "mv_create_role_succ";//创建角色 成功
    public const string MV_CREATE_ROLE_FAIL = "mv_create_role_fail";//创建角色 失败（老模式不调用）
    public const string MV_BIND_ROLE_SUCC = "mv_bind_role_succ";//绑定角色 成功
    public const string MV_ROLE_INFO_SUCC = "mv_role_info_succ";//请求角色信息数据
    public const string MV_BATTLE_INFO_LIST_SUCC = "mv_battle_info_list_succ";
    public const string MV_CHANGE_PICID_SUCC = "mv_change_picid_succ";//修改头像数据包
    public const string MV_CHANGE_EQUIP_SUCC = "mv_change_equip_succ";//修改装备数据包
    public const string MV_GET_OTHER_ROLE_SUCC = "mv_get_other_role_succ";//请求别的角色信息数据
    public const string MV_CHANGE_PWD_SUCC = "mv_change_pwd_succ";
    /// <summary>
    /// Refresh keys for equips, character and role info share the mv_refresh_ stem but are three
    /// separate values.
    /// </summary>
    public const string MV_REFRESH_EQUIPS_SUCC = "mv_refresh_equips_succ";//请求个人中心装备界面数据
    public const string MV_REFRESH_CHARACTER_SUCC = "mv_refresh_character_succ";//请求个人中心形象界面数据
    public const string MV_REFRESH_ROLE_INFO_SUCC = "mv_refresh_role_info_succ";//获取个人信息
    public const string MV_IP_CHANGE_SUCC = "mv_ip_change_succ";//IP修改成功
    public const string MV_SEX_CHANGE_SUCC = "mv_sex_change_succ";//性别改变成功
    public const string MV_DIY_HEAD_CHANGE_SUCC = "mv_diy_head_change_succ";//修改DIY头像数据包
    public const string MV_COS_DIY_HEAD_CHANGE_SUCC = "mv_cos_diy_head_change_succ";//修改COSDIY头像数据包
    public const string MV_GET_REPLACE_PHOTO_WALL_SUCC = "mv_get_replace_photo_wall_succ";//请求ps墙随机替换的图片
    public const string MV_GET_ACHIEVEMENT_SUCC = "mv_get_achievement_succ";//请求成就数据包
    public const string MV_GET_ACHIEVEMENT_REWARD_SUCC = "mv_get_achievement_reward_succ";//领取成就奖励数据包
    /// <summary>
    /// Failure twin of MV_GET_ACHIEVEMENT_REWARD_SUCC; only the last segment differs.
    /// </summary>
    public const string MV_GET_ACHIEVEMENT_REWARD_FAIL = "mv_get_achievement_reward_fail";
    public const string MV_GET_ITEM_PKG_SUCC = "mv_get_item_pkg_succ";//请求角色文件夹数据数据包
    public const string MV_BUY_POWER_SUCC = "mv_buy_power_succ";//买能力数据包
    public const string MV_SALE_ITEM_SUCC = "mv_sale_item_succ";//出售道具数据包
    public const string MV_SALE_ITEM_FAIL = "mv_sale_item_fail";//出售道具数据包失败
    public const string MV_GET_CODE_SUCC = "mv_get_code_succ";//请求验证码成功
    public const string MV_FIX_CODE_SUCC = "mv_fix_code_succ";//验证码校正成功
    public const string MV_FIX_CODE_FAIL = "mv_fix_code_fail";//验证码校正失败
    public const string MV_RESET_PWD_SUCC = "mv_reset_pwd_succ";
    /// <summary>
    /// Unlike most keys here, it has no _SUCC or _FAIL suffix.
    /// </summary>
    public const string MV_SESSION_EXPIRE = "mv_session_expire";//session_key失去有效性
    public const string MV_GET_SHARE_COIN_SUCC = "mv_get_share_coin_succ";//分享获得金币成功
    public const string VV_SHARE_SUCC = "vv_share_succ";//分享成功
    public const string MV_BIND_VALIDATION_SUCC = "mv_bind_validation_succ";//账号绑定验证
    public const string MV_REGISTER_VALIDATION_SUCC = "mv_register_validation_succ";//账号注册验证
    public const string MV_GET_POWER_TIME_SUCC = "mv_get_power_time_succ";//获得体能恢复时间成功
    public const string MV_CHANGE_NICK_SUCC = "mv_change_nick_succ";//修改昵称
    public const string MV_GET_TST_CODE_SUCC = "mv_get_tst_code_succ";//获取安全验证码
    public const string MV_DELETE_DIY_PICID_SUCC = "mv_delete_diy_picid_succ";//删除自定义头像
    /// <summary>
    /// Failure twin of MV_DELETE_DIY_PICID_SUCC above.
    /// </summary>
    public const string MV_DELETE_DIY_PICID_FAIL = "mv_delete_diy_picid_fail";
    public const string MV_GET_GAME_RECORD_SUCC = "mv_get_game_record_succ";//获取游戏记录
    public const string MV_DIAN_ZAN_SUCC = "mv_dian_zan_succ";//点赞成功
    public const string MV_DIAN_ZAN_FAIL = "mv_dian_zan_fail";//点赞失败
    public const string MV_GET_SEASON_INFO_SUCC = "mv_get_season_info_succ";//成功获得赛季信息
    /// <summary>
    /// Season ranking keys vary by one word: season_rank here, with season_day_rank and
    /// season_week_rank further down.
    /// </summary>
    public const string MV_GET_SEASON_RANK_SUCC = "mv_get_season_rank_succ";//成功获取赛季排行榜迁移服
    /// <summary>
    /// Ends in _success_succ, with both words kept as written in the value.
    /// </summary>
    public const string MV_UPLOAD_SUCCESS_SUCC = "mv_upload_success_succ";
    /// <summary>
    /// The VV_ keys in this class are VV_SHARE_SUCC, VV_PHOTO_UPLOAD_BACK, VV_SOCIAL_TAB_CHANGE,
    /// VV_REFRESH_ROLE_SPORE and VV_INFO_GET_WAIT_INVIT; their values begin with vv_.
    /// </summary>
    public const string VV_PHOTO_UPLOAD_BACK = "vv_photo_upload_back";
    public const string VV_SOCIAL_TAB_CHANGE = "vv_social_tab_change";
    public const string VV_REFRESH_ROLE_SPORE = "vv_refresh_role_spore";//刷新菌包
    public const string MV_GET_SEASON_DAY_RANK_SUCC = "mv_get_season_day_rank_succ";//成功获取日排行榜单
    /// <summary>
    /// Week counterpart of MV_GET_SEASON_DAY_RANK_SUCC above.
    /// </summary>
    public const string MV_GET_SEASON_WEEK_RANK_SUCC = "mv_get_season_week_rank_succ";
    public const string MV_GET_DIAN_ZAN_RANK_SUCC = "mv_get_dian_zan_rank_succ";//点赞排行榜点赞
    public const string VV_INFO_GET_WAIT_INVIT = "vv_info_get_wait_invit";   
    /// <summary>
    /// Differs from MV_GET_OTHER_ROLE_SUCC only by the _teaminfo segment, so the two are separate
    /// keys.
    /// </summary>
    public const string MV_GET_OTHER_ROLE_TEAMINFO_SUCC = "mv_get_other_role_teaminfo_succ";
    /// <summary>
    /// The only MM_ key here; its value starts with mm_.
    /// </summary>
    public const string MM_TOP_SHOW_TIP = "mm_top_show_tip";//显示顶部区域的邮箱信息
    public const string MV_SEND_FLOWER_SUCC = "mv_send_flower_succ";//送花
    public const string MV_GET_FLOWER_FROM_SUCC = "mv_get_flower_from_succ";//收花
    /// <summary>
    /// The flower keys cover send, receive from, send rank and buy, each with its own value.
    /// </summary>
    public const string MV_GET_SEND_FLOWER_RANK_SUCC = "mv_get_send_flower_rank_succ";
    public const string MV_BUY_FLOWER_SUCC = "mv_buy_flower_succ";//购花

    // Android广告相关
    public const string MV_AD_NUM_SUCC = "mv_ad_num_succ"; //可领取广告收益次数
    /// <summary>
    /// Belongs with the ad keys under the comment above, as does MV_GET_AD_SGIN_SUCC.
    /// </summary>
    public const string MV_AD_WATCH_SUCC = "mv_ad_watch_succ";//可观看广告收益次数
    /// <summary>
    /// The value keeps sgin exactly as written in the name.
    /// </summary>
    public const string MV_GET_AD_SGIN_SUCC = "mv_get_ad_sgin_succ"; //广告标识成功
}
