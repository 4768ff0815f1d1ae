/*
 * Maps string keys to the Chinese text shown in the game's UI. Every key is a public const whose
 * value is spelled exactly like its own name, and callers pass these constants instead of literal
 * text. The static constructor fills mDic with built-in text. Both Get overloads look in
 * StaticDataModel.mLangDic first, then in mDic, and finally return the key itself. An entry in
 * mLangDic therefore replaces the built-in text for the same key. The params overload also fills
 * {0}, {1}… placeholders through string.Format.
 */
using System.Collections.Generic;
/// <summary>
/// 官方文案
/// </summary>
public class Lang
{
	//ui
	public const string unknown_err = "unknown_err";
	/// <summary>
	/// Each value matches its identifier, so a raw key that shows up on screen (the fallback when
	/// no text is found) names the constant to search for. Because these are const, their values
	/// are copied into calling code at compile time. Reading them does not run the static
	/// constructor; only touching mDic or calling Get does.
	/// </summary>
	public const string grxx_tip = "grxx_tip"; //个人信息
	public const string bsxx_tip = "bsxx_tip"; //比赛记录
	public const string zhxx_tip = "zhxx_tip"; //账号信息
	public const string cjxx_tip = "cjxx_tip"; //个人成就
	public const string tab_role_tip = "tab_role_tip";
	public const string tab_tail_tip = "tab_tail_tip";
	public const string tab_tail_not_open_tip = "tab_tail_not_open_tip";
	public const string tab_pf_tip = "tab_pf_tip";
	/// <summary>
	/// room_tip_type0 through room_tip_type5 all get built-in text in the static constructor, so
	/// each resolves even when StaticDataModel.mLangDic holds nothing for them. The trailing
	/// comments here are never read at run time; Get returns whatever the constructor's Add call
	/// supplied.
	/// </summary>
	public const string room_tip_type0 = "room_tip_type0"; //新手房
	public const string room_tip_type1 = "room_tip_type1"; //高手房
	public const string room_tip_type2 = "room_tip_type2"; //团战房
	public const string room_tip_type3 = "room_tip_type3"; //空闲
	public const string room_tip_type4 = "room_tip_type4"; //活动房
	public const string room_tip_type5 = "room_tip_type5"; //道具房
	public const string lv_tip = "lv_tip"; //等级
	public const string rank_win_tip = "rank_win_tip"; //冠军榜
	public const string weight_tip = "weight_tip"; //体重
	public const string achievement_tip = "achievement_tip"; //成就
	public const string kill_tip = "kill_tip"; //吞噬
	public const string role_state_0 = "role_state_0"; //离线
	public const string role_state_1 = "role_state_1"; //在线
	public const string role_state_2 = "role_state_2"; //观战中
	public const string follow_tip = "follow_tip"; //关注
	public const string fans_tip = "fans_tip"; //粉丝
	public const string enemy_tip = "enemy_tip"; //仇人
	public const string hufen_tip = "hufen_tip"; //互粉
	public const string email_format_err_tip = "email_format_err_tip"; //手机格式不正确
	public const string name_none_tip = "name_none_tip";//队名不能为空
	public const string pwd_none_tip = "pwd_none_tip"; //密码不能为空
	public const string nick_none_tip = "nick_none_tip"; //名字不能为空
	public const string pwd_rpwd_err_tip = "pwd_rpwd_err_tip"; //两次密码输入不一致
	public const string captain_tip_1 = "captain_tip_1"; //队长
	public const string captain_tip_2 = "captain_tip_2"; //副队长
	/// <summary>
	/// This key's text is a template. Get(role_lv_tip, 12) yields "12级", while the one-argument
	/// Get(role_lv_tip) returns "{0}级" unformatted, with the placeholder still in it.
	/// </summary>
	public const string role_lv_tip = "role_lv_tip"; //{0}级
	/// <summary>
	/// The built-in text wraps {0} in square-bracket colour tags closed by [-]. string.Format only
	/// treats braces as syntax, so these tags pass through unchanged and reach the caller as
	/// literal text around the inserted name.
	/// </summary>
	public const string player_eat_tip = "player_eat_tip"; //很遗憾，你被[ffff00]{0}[-]吃掉了
	public const string player_first_nick = "player_first_nick"; //{0}获得了本局第一名
	public const string friend_eated_times = "friend_eated_times"; //被吃{0}次
	public const string pwd_change_succ = "pwd_change_succ"; //密码修改成功
	public const string role_relationship_type_0 = "role_relationship_type_0"; //战队好友
	public const string role_relationship_type_1 = "role_relationship_type_1"; //互粉
	public const string role_relationship_type_2 = "role_relationship_type_2"; //自己
	public const string role_isidle_tip = "role_isidle_tip";
	public const string role_isplaying_tip = "role_isplaying_tip";
	public const string role_add_team_tip = "role_add_team_tip"; //{0}\n加入他的队伍
	public const string role_invite_send_tip = "role_invite_send_tip"; //消息已发送，请稍等
	/// <summary>
	/// msg_handle_state_0 and _1 hold 拒绝 and 同意. msg_handle_tip's built-in template "{0}{1}你的申请"
	/// takes two arguments, so Get(msg_handle_tip, "A", Get(msg_handle_state_1)) gives "A同意你的申请".
	/// Supplying only one argument makes string.Format throw FormatException because {1} has no
	/// value.
	/// </summary>
	public const string msg_handle_state_0 = "msg_handle_state_0";
	public const string msg_handle_state_1 = "msg_handle_state_1";
	public const string msg_handle_tip = "msg_handle_tip"; //（昵称）同意/拒绝了你的申请
	/// <summary>
	/// rmb_less_tip, coin_less_tip, energy_less_tip and team_gxz_less_tip get built-in text in the
	/// constructor. flower_less_tip is never added there, so Get returns the literal
	/// "flower_less_tip" unless StaticDataModel.mLangDic supplies it.
	/// </summary>
	public const string rmb_less_tip = "rmb_less_tip";
	public const string coin_less_tip = "coin_less_tip";
	public const string energy_less_tip = "energy_less_tip";
	public const string team_gxz_less_tip = "team_gxz_less_tip";
	public const string flower_less_tip = "flower_less_tip";
	public const string exit_team_succ_tip = "exit_team_succ_tip";
	public const string out_team_succ_tip = "out_team_succ_tip";
	public const string alert_exit_team_tip = "alert_exit_team_tip";
	public const string alert_out_team_tip = "alert_out_team_tip";
	/// <summary>
	/// alert_transfer_leader_tip and transfer_leader_succ also have no Add in the static
	/// constructor. Their text can only come from StaticDataModel.mLangDic; otherwise the key
	/// itself is returned.
	/// </summary>
	public const string alert_transfer_leader_tip = "alert_transfer_leader_tip";
	public const string transfer_leader_succ = "transfer_leader_succ";
	public const string txt_btn_ok = "txt_btn_ok";
	public const string txt_btn_cancel = "txt_btn_cancel";
	public const string txt_role_has_team_tip = "txt_role_has_team_tip";
	public const string apply_team_tip = "apply_team_tip";
	public const string cancel_apply_team_tip = "cancel_apply_team_tip";
	/// <summary>
	/// The trailing comments in this group show shortened wording. The text Get returns is what the
	/// constructor adds: Get(txt_day_last, 3) gives "还剩3天", and Get(txt_min_last, 15) gives
	/// "还剩15分钟".
	/// </summary>
	public const string txt_day_forever = "txt_day_forever"; //永久
	public const string txt_day_already_forever = "txt_day_already_forever";
	public const string txt_day_last = "txt_day_last"; //剩{0}天
	public const string txt_hour_last = "txt_hour_last"; //剩{0}小时
	public const string txt_min_last = "txt_min_last"; //剩{0}分钟
	public const string txt_left_count = "txt_left_count"; //剩{0}个
	public const string txt_day = "txt_day"; //天
	public const string txt_day_lock = "txt_day_lock"; //未解锁
	public const string txt_day_already_have = "txt_day_already_have"; //已拥有{0}天
	public const string txt_count = "txt_count"; //个
	//滚动条
	public const string txt_lv_tip = "txt_lv_tip"; //Lv.
	public const string txt_kill_tip = "txt_kill_tip"; //击杀
	public const string txt_weight_tip = "txt_weight_tip"; //体重
	public const string txt_achievement_tip = "txt_achievement_tip"; //成就
	public const string txt_win_tip = "txt_win_tip"; //冠军数
	public const string txt_loss_connect = "txt_loss_connect"; //您的网络出问题啦...
	public const string txt_reconnect = "txt_reconnect"; //重连
	public const string player_has_group = "player_has_group";
	public const string player_follow_succ = "player_follow_succ";
	public const string player_cancel_follow_succ = "player_cancel_follow_succ";
	public const string pay_succ_tip = "pay_succ_tip"; //{支付订单已到帐,注意查收
	public const string store_buy_role_coin_tip = "store_buy_role_coin_tip";
	public const string store_buy_role_rmb_tip = "store_buy_role_rmb_tip";
	public const string store_buy_equip_coin_tip = "store_buy_equip_coin_tip";
	public const string store_buy_spore_coin_tip = "store_buy_spore_coin_tip";
	public const string store_buy_equip_rmb_tip = "store_buy_equip_rmb_tip";
	public const string store_buy_spore_rmb_tip = "store_buy_spore_rmb_tip";
	public const string team_store_buy_role_tip = "team_store_buy_role_tip";
	public const string battle_reborn_rmb_tip = "battle_reborn_rmb_tip";
	public const string show_need_bind_acc = "show_need_bind_acc";
	/// <summary>
	/// Takes the level as its single argument. Get(euqip_get_way_1, 10) yields "10级赠送", and
	/// euqip_get_way_2 is plain text that needs no arguments.
	/// </summary>
	public const string euqip_get_way_1 = "euqip_get_way_1"; //{0}级赠送
	public const string euqip_get_way_2 = "euqip_get_way_2"; //商城购买
	public const string no_get_tip = "no_get_tip";
	public const string city_tip = "city_tip";
	public const string no_role = "no_role";
	public const string no_team = "no_team";
	public const string go_buy_pay_tip = "go_buy_pay_tip";
	public const string client_force_update = "client_force_update";
	public const string not_open = "not_open";
	public const string quit_tip = "quit_tip"; //真的退出游戏
	public const string tip_update = "tip_update"; //更新
	public const string room_without_skill = "room_without_skill"; //经典房无法使用技能
	public const string zhxx_title_1 = "zhxx_title_1";
	public const string zhxx_title_2 = "zhxx_title_2";
	public const string quit_battle_tip = "quit_battle_tip";
	public const string cooldown_tip = "cooldown_tip"; //冷却中
	public const string buy_succ_tip = "buy_succ_tip"; //购买成功
	public const string get_rmb_tip = "get_rmb_tip"; //免费得钻石
	public const string get_spore_tip = "get_spore_tip"; //孢子
	public const string get_dj_tip = "get_dj_tip";
	public const string my_uri_less = "my_uri_less";
	public const string copy_succ_tip = "copy_succ_tip";
	public const string copy_qq_succ_tip = "copy_qq_succ_tip"; //qq群复制成功
	public const string notwork_err_tip = "notwork_err_tip"; //网络异常，连接服务器失败，请重新连接
	public const string notwork_err_tip_btn = "notwork_err_tip_btn";//重试
	public const string chat_tab_world_tip = "chat_tab_world_tip";
	public const string chat_tab_team_tip = "chat_tab_team_tip";
	public const string chat_tab_sys_tip = "chat_tab_sys_tip";
	public const string chat_tab_horn_tip = "chat_tab_horn_tip";
	public const string chat_tab_pm_tip = "chat_tab_pm_tip";
	/// <summary>
	/// The 40 in this text is wording only. Nothing in this class measures message length, so a
	/// change to a real limit elsewhere must be mirrored here by hand. The same holds for the 60 in
	/// m_get_code_less_time_tip and the 30 in m_team_notice_tip.
	/// </summary>
	public const string chat_msg_length_tip = "chat_msg_length_tip"; //聊天文字不得超过40字
	public const string chat_sys_not_support_tip = "chat_sys_not_support_tip";
	public const string change_notice_succ = "change_notice_succ"; //公告修改成功
	/// <summary>
	/// Get(m_txt_rank_tip, 3) yields "第3名". m_txt_rank_none_tip (未上榜) is the argument-free
	/// alternative for an unranked state.
	/// </summary>
	public const string m_txt_rank_tip = "m_txt_rank_tip"; //第{0}名
	public const string m_txt_rank_none_tip = "m_txt_rank_none_tip"; //未上榜
	public const string m_txt_fuhuo_less_tip = "m_txt_fuhuo_less_tip";
	public const string m_txt_fuhuo_left_tip = "m_txt_fuhuo_left_tip"; //剩余{0}次
	public const string m_txt_reward_coin_tip = "m_txt_reward_coin_tip"; //奖励{0}金币
	public const string m_txt_reward_rmb_tip = "m_txt_reward_rmb_tip"; //奖励{0}钻石
	/// <summary>
	/// The built-in text for m_item_num_tip is split into three colour-tagged segments around {0}.
	/// Get(m_item_num_tip, 7) keeps every tag intact and puts 7 where the placeholder was.
	/// </summary>
	public const string m_item_num_tip = "m_item_num_tip"; //拥有{0}件
	public const string m_gs_lift_tip = "m_gs_lift_tip"; //生命x{0}
	/// <summary>
	/// m_gs_kill_tip and m_watch_num_tip have no trailing comment here, but the constructor gives
	/// them the templates "击杀数x{0}" and "观战数:{0}", so each needs one argument.
	/// </summary>
	public const string m_gs_kill_tip = "m_gs_kill_tip";
	public const string m_compose_tip = "m_compose_tip"; //合成
	public const string m_no_evolve_tip = "m_no_evolve_tip";
	public const string m_no_compose_tip = "m_no_compose_tip";
	public const string m_buy_energy_tip = "m_buy_energy_tip";
	public const string m_buy_energy_succ = "m_buy_energy_succ";
	public const string m_watch_num_tip = "m_watch_num_tip";
	public const string vh_mode_reward_title_tip = "vh_mode_reward_title_tip";
	public const string vh_mode_last_reward_title_tip = "vh_mode_last_reward_title_tip";
	/// <summary>
	/// m_coin_cost_tip takes two arguments in order, diamonds then coins. Get(m_coin_cost_tip, 10,
	/// 500) yields "消耗10钻石购买500金币"; swapping them swaps the numbers in the sentence.
	/// </summary>
	public const string m_coin_change_cost = "m_coin_change_cost";
	public const string m_coin_cost_tip = "m_coin_cost_tip";
	public const string m_buy_coin_succ = "m_buy_coin_succ";
	public const string m_free_tip = "m_free_tip";
	public const string m_buy_times = "m_buy_times";
	public const string m_buy_tip = "m_buy_tip";
	public const string m_open_tip = "m_open_tip";
	public const string m_buy_chest_tip = "m_buy_chest_tip";
	public const string m_change_nick_cost_tip = "m_change_nick_cost_tip";
	public const string m_change_team_nick_cost_tip = "m_change_team_nick_cost_tip";
	public const string m_free_chat_times = "m_free_chat_times";
	public const string m_chat_cost = "m_chat_cost";
	public const string m_share_err_tip = "m_share_err_tip"; //分享失败:{0}
	public const string m_share_err_tip_none = "m_share_err_tip_none"; //分享失败,查看是否安装客户端
	public const string m_share_succ = "m_share_succ"; //分享成功,获得{0}金币
	public const string m_share_succ_1 = "m_share_succ_1"; //分享成功，累计获得金币已达上限
	public const string m_chat_horn_cost = "m_chat_horn_cost";
	public const string m_share_title = "m_share_title"; //吃货星球
	public const string m_get_code_none_tip = "m_get_code_none_tip"; //验证码不能为空
	public const string m_get_code_succ_tip = "m_get_code_succ_tip"; //验证码通过短信发送，注意查收
	public const string m_get_code_less_time_tip = "m_get_code_less_time_tip";
	public const string m_reset_pwd_succ = "m_reset_pwd_succ";
	public const string m_sevenday_day_tip = "m_sevenday_day_tip"; //第{0}天
	public const string m_sevenday_remain_tip = "m_sevenday_remain_tip";
	public const string m_jinhua_tip = "m_jinhua_tip";
	public const string m_fuhua_tip = "m_fuhua_tip";
	public const string m_store_tip = "m_store_tip";
	public const string m_get_way_chengjiu_tip = "m_get_way_chengjiu_tip";
	public const string m_get_way_zd_tip = "m_get_way_zd_tip";
	public const string m_get_succ_tip = "m_get_succ_tip";
	public const string m_ke_jin_hua_tip = "m_ke_jin_hua_tip";
	public const string m_ke_he_cheng_tip = "m_ke_he_cheng_tip";
	/// <summary>
	/// Get(m_jin_du_tip, 80) yields "收集进度80%". The percent sign after the placeholder is literal
	/// text, because no format specifier is written inside the braces.
	/// </summary>
	public const string m_jin_du_tip = "m_jin_du_tip";
	public const string m_sec_tip = "m_sec_tip";
	public const string m_state_wdc_tip = "m_state_wdc_tip";
	public const string m_state_klq_tip = "m_state_klq_tip";
	public const string m_state_ylq_tip = "m_state_ylq_tip";
	public const string m_state_lq_tip = "m_state_lq_tip";
	public const string m_not_get = "m_not_get";
	public const string m_hecheng_succ_tip = "m_hecheng_succ_tip";
	public const string m_evolve_succ_tip = "m_evolve_succ_tip";
	public const string m_evolve_top_tip = "m_evolve_top_tip";
	public const string m_msg_send_less_time_tip = "m_msg_send_less_time_tip";
	public const string m_coin_tip = "m_coin_tip";
	public const string m_zuans_tip = "m_zuans_tip";
	public const string m_mohe_tip = "m_mohe_tip";
	public const string m_mohe_tip_1 = "m_mohe_tip_1";
	public const string m_gx_tip = "m_gx_tip";
	public const string m_tili_tip = "m_tili_tip";
	public const string m_after_tip_1 = "m_after_tip_1";
	public const string m_after_tip_2 = "m_after_tip_2";
	public const string m_jin_du_tip_chengjiu = "m_jin_du_tip_chengjiu";
	public const string m_get_way_hecheng_tip = "m_get_way_hecheng_tip";
	/// <summary>
	/// The built-in fallback table, assigned once at the end of the static constructor. It is
	/// public and not readonly, so other code can replace it or edit entries. Get reads whatever it
	/// holds at the moment of the call.
	/// </summary>
	public static Dictionary<string, string> mDic;
	public const string m_sys_tip = "m_sys_tip";
	public const string m_lock_gs_tip = "m_lock_gs_tip";
	public const string m_mail_tip = "m_mail_tip";
	public const string m_vote_tip = "m_vote_tip";
	public const string m_multi_del_tip = "m_multi_del_tip";
	public const string m_del_sure_tip = "m_del_sure_tip";
	public const string m_show_game_end = "m_show_game_end";
	public const string m_send_to_somebody = "m_send_to_somebody";
	public const string m_send_to_no_playerId = "m_send_to_no_playerId";
	public const string m_item_succ_none = "m_item_succ_none";
	public const string m_item_succ_tip = "m_item_succ_tip";
	public const string m_tip_get_role = "m_tip_get_role";
	public const string m_tip_get_item = "m_tip_get_item";
	public const string m_nick_change_tip = "m_nick_change_tip";
	public const string m_app_auditing_tip = "m_app_auditing_tip";
	public const string m_upload_img_succ = "m_upload_img_succ";
	public const string m_upload_img_fail = "m_upload_img_fail";
	public const string m_get_code_tip = "m_get_code_tip";
	public const string m_social_info_tip = "m_social_info_tip";
	public const string m_social_photo_tip = "m_social_photo_tip";
	public const string m_social_season_tip = "m_social_season_tip";
	public const string m_social_record_tip = "m_social_record_tip";
	public const string m_social_team_tip = "m_social_team_tip";
	public const string m_social_none_team_tip = "m_social_none_team_tip";
	public const string m_clear_img_err = "m_clear_img_err";
	public const string m_clear_img_succ = "m_clear_img_succ";
	public const string m_change_head_tab_sys = "m_change_head_tab_sys";
	public const string m_change_head_tab_diy = "m_change_head_tab_diy";
	/// <summary>
	/// The digit suffixes mean opposite things in these two pairs. m_pingbi_opt_0 is 成功拉入黑名单 while
	/// m_txt_pingbi_0 is 取消黑名单, and m_pingbi_opt_1 is 成功取消黑名单 while m_txt_pingbi_1 is 加入黑名单. Check
	/// the constructor text, not the digit, when picking one.
	/// </summary>
	public const string m_pingbi_opt_0 = "m_pingbi_opt_0";
	public const string m_pingbi_opt_1 = "m_pingbi_opt_1";
	public const string m_txt_pingbi_0 = "m_txt_pingbi_0";
	public const string m_txt_pingbi_1 = "m_txt_pingbi_1";
	public const string pingbi_tip = "pingbi_tip";
	public const string m_season_count_tip = "m_season_count_tip"; //第{0}赛季
	public const string m_del_pic_tip = "m_del_pic_tip";
	public const string is_content_tip = "is_content_tip";
	public const string rank_season_all_tip = "rank_season_all_tip";
	public const string rank_season_day_tip = "rank_season_day_tip";
	public const string rank_season_week_tip = "rank_season_week_tip";
	public const string rank_zan_all_tip = "rank_zan_all_tip";
	public const string rank_zan_day_tip = "rank_zan_day_tip";
	public const string rank_zan_week_tip = "rank_zan_week_tip";
	public const string rank_month_tip = "rank_month_tip";
	public const string mail_is_not_get_tip = "mail_is_not_get_tip";
	public const string m_chang_pic_succ = "m_chang_pic_succ";
	public const string m_change_same_tip = "m_change_same_tip";
	public const string m_team_notice_tip = "m_team_notice_tip";
	public const string m_team_fdz_tip_1 = "m_team_fdz_tip_1";
	public const string m_team_fdz_tip_2 = "m_team_fdz_tip_2";
	public const string m_team_set_fdz_tip_1 = "m_team_set_fdz_tip_1";
	public const string m_team_del_fdz_tip_2 = "m_team_del_fdz_tip_2";
	public const string m_month_reward_tip = "m_month_reward_tip";
	public const string m_hy_tip = "m_hy_tip";
	public const string m_dy_tip = "m_dy_tip";
	public const string m_friend_follow_tip = "m_friend_follow_tip";
	public const string m_mumber_tab_all = "m_mumber_tab_all";
	public const string m_mumber_tab_day = "m_mumber_tab_day";
	public const string m_upload_num_tip = "m_upload_num_tip";
	public const string m_teamnick_change_tip = "m_teamnick_change_tip";
	public const string m_day_tip = "m_day_tip";
	public const string m_get_daily_sign_succ = "m_get_daily_sign_succ";
	public const string m_get_daily_sign_rmb_succ = "m_get_daily_sign_rmb_succ";
	public const string m_get_count_sign_succ = "m_get_count_sign_succ";
	public const string m_get_count_sign_all_succ = "m_get_count_sign_all_succ";
	public const string m_team_tab_type_rank = "m_team_tab_type_rank";
	public const string m_team_tab_type_search = "m_team_tab_type_search";
	public const string m_team_tab_type_create = "m_team_tab_type_create";
	public const string m_team_search_list_tip = "m_team_search_list_tip";
	public const string m_team_normal_list_tip = "m_team_normal_list_tip";
	public const string m_team_none_notice = "m_team_none_notice";
	public const string m_rmb_donate_tip = "m_rmb_donate_tip";
	public const string m_rmb_donate_tip_1 = "m_rmb_donate_tip_1";
	public const string m_baoji_donate_succ_tip = "m_baoji_donate_succ_tip";
	/// <summary>
	/// m_donate_left_tip_1 and _2 share the same wording and differ only in the colour tag around
	/// the count. m_donate_left_tip_3 takes two arguments: the maximum still allowed, then the
	/// amount already chosen.
	/// </summary>
	public const string m_donate_left_tip_1 = "m_donate_left_tip_1";
	public const string m_donate_left_tip_2 = "m_donate_left_tip_2";
	public const string m_donate_left_tip_3 = "m_donate_left_tip_3";
	public const string m_none_team_tip = "m_none_team_tip";
	public const string m_rmb_buqian_tip = "m_rmb_buqian_tip";
	public const string m_txt_quanqin = "m_txt_quanqin";
	/// <summary>
	/// Get(m_count_sign_times, 5) yields the built-in "累计签到" text with 5 inside its colour tag. The
	/// one-argument Get returns the template with {0} still in it.
	/// </summary>
	public const string m_count_sign_times = "m_count_sign_times"; //累计签到{0}次
	public const string m_team_apply_succ = "m_team_apply_succ";
	public const string m_team_leader_succ = "m_team_leader_succ";
	public const string m_txt_team_change_notice = "m_txt_team_change_notice";
	public const string m_txt_tz_over_tip = "m_txt_tz_over_tip";
	public const string m_txt_sx_over_tip = "m_txt_sx_over_tip";
	public const string m_txt_over_tip = "m_txt_over_tip";
	public const string m_txt_max_team_tip = "m_txt_max_team_tip";
	public const string m_lv_team_tip = "m_lv_team_tip";
	public const string m_ci_tip = "m_ci_tip";
	public const string m_ljqd_title_tip_1 = "m_ljqd_title_tip_1";
	public const string m_ljqd_title_tip_2 = "m_ljqd_title_tip_2";
	public const string m_e_type_tip_0 = "m_e_type_tip_0"; //皮肤
	public const string m_e_type_tip_1 = "m_e_type_tip_1"; //进化材料
	public const string m_e_type_tip_2 = "m_e_type_tip_2"; //金币
	public const string m_e_type_tip_3 = "m_e_type_tip_3"; //钻石
	public const string m_e_type_tip_4 = "m_e_type_tip_4"; //普通宝箱
	public const string m_e_type_tip_5 = "m_e_type_tip_5"; //体力
	public const string m_e_type_tip_6 = "m_e_type_tip_6"; //技能
	public const string m_e_type_tip_7 = "m_e_type_tip_7"; //孢子
	public const string m_e_type_tip_8 = "m_e_type_tip_8"; //高级宝箱
	public const string m_e_type_tip_9 = "m_e_type_tip_9"; //贡献币
	public const string m_e_type_tip_10 = "m_e_type_tip_10"; //尾巴
	/// <summary>
	/// m_e_type_tip_0 through _10 get built-in text, while _12 and _13 have no Add in the
	/// constructor. No _11 constant is declared, so Get("m_e_type_tip_11") would just return that
	/// string unless StaticDataModel.mLangDic has it.
	/// </summary>
	public const string m_e_type_tip_12 = "m_e_type_tip_12";
	public const string m_e_type_tip_13 = "m_e_type_tip_13";
	public const string m_shuo_ming = "m_shuo_ming";
	public const string m_close_tip = "m_close_tip";
	public const string m_sign_tip = "m_sign_tip"; //签到
	/// <summary>
	/// From m_speak_tip down to m_lb_audio_error, no key is added in the static constructor. All of
	/// them resolve only through StaticDataModel.mLangDic, and otherwise come back from Get as the
	/// bare key.
	/// </summary>
	public const string m_speak_tip = "m_speak_tip";
	public const string m_speak_free = "m_speak_free";
	public const string m_flower_rank_tip_tab = "m_flower_rank_tip_tab";
	public const string m_flower_self_tip_tab = "m_flower_self_tip_tab";
	public const string m_flower_send_succ = "m_flower_send_succ";
	public const string m_f_pop_tab_sendto = "m_f_pop_tab_sendto";
	public const string m_f_pop_tab_sendfrom = "m_f_pop_tab_sendfrom";
	public const string m_send_to_name = "m_send_to_name";
	public const string m_zan_tab_mlb_tip = "m_zan_tab_mlb_tip";
	public const string m_flower_tab_thb_tip = "m_flower_tab_thb_tip";
	public const string m_ad_not_ok_tip = "m_ad_not_ok_tip";
	public const string m_ad_watch_succ_tip = "m_ad_watch_succ_tip";
	public const string m_create_team_lv_tip = "m_create_team_lv_tip";
	public const string m_create_team_duanwei_tip = "m_create_team_duanwei_tip";
	public const string m_ad_watch_info_tip = "m_ad_watch_info_tip";
	public const string m_flower_send_tip = "m_flower_send_tip";
	public const string m_flower_pop_self_tab = "m_flower_pop_self_tab";
	public const string m_send_msg_none = "m_send_msg_none";
	public const string m_yjfk_full_tip = "m_yjfk_full_tip";
	public const string m_send_mail_to_gm_tip = "m_send_mail_to_gm_tip";
	public const string m_vote_succ_tip = "m_vote_succ_tip";
	public const string m_receive_flower_num_tip = "m_receive_flower_num_tip";
	public const string m_send_to_gm_num_tip = "m_send_to_gm_num_tip";
	public const string m_send_to_gm_alert_tip = "m_send_to_gm_alert_tip";
	public const string m_lb_speak="m_lb_speak";
	public const string m_lb_speaker_pingbi = "m_lb_speaker_pingbi";
	public const string m_lb_speaker_not_pingbi = "m_lb_speaker_not_pingbi";
	public const string m_lb_audio_error = "m_lb_audio_error";
    /// <summary>
    /// Runs once, before the first access to mDic or the first Get call. It fills a local
    /// dictionary and publishes it only at the end. Dictionary.Add throws ArgumentException on a
    /// duplicate key, so adding a key twice here aborts type initialisation. Every later use of
    /// Lang's static members would then throw TypeInitializationException. To change a text, edit
    /// its existing Add line rather than adding another.
    /// </summary>
    static Lang()
    {
	    // The Adds are grouped loosely and not in declaration order. Order has no effect on
	    // lookup; only uniqueness of keys matters.
	    Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add(unknown_err, "未知错误：");
		dic.Add(grxx_tip, "个人信息");
		dic.Add(bsxx_tip, "比赛记录");
		dic.Add(zhxx_tip, "账号信息");
		dic.Add(cjxx_tip, "个人成就");
		dic.Add(room_tip_type0, "新手房");
		dic.Add(room_tip_type1, "高手房");
		dic.Add(room_tip_type2, "团战房");
		dic.Add(room_tip_type3, "空闲");
		dic.Add(room_tip_type4, "活动房");
		dic.Add(room_tip_type5, "道具房");
		dic.Add(lv_tip, "等级");
		dic.Add(rank_win_tip, "冠军榜");
		dic.Add(weight_tip, "体重");
		dic.Add(achievement_tip, "成就");
		dic.Add(kill_tip, "吞噬");
		dic.Add(role_state_0, "离线");
		dic.Add(role_state_1, "在线");
		dic.Add(role_state_2, " 观战中");
		dic.Add(follow_tip, "关注");
		dic.Add(fans_tip, "粉丝");
		dic.Add(enemy_tip, "仇人");
		dic.Add(hufen_tip, "互粉");
		dic.Add(email_format_err_tip, "手机格式不正确");
		dic.Add(pwd_none_tip, "密码不能为空");
		dic.Add(nick_none_tip, "名字不能为空");
		dic.Add(name_none_tip, "队名不能为空");
		dic.Add(pwd_rpwd_err_tip, "两次密码输入不一致");
		dic.Add(captain_tip_1, "队长");
		dic.Add(captain_tip_2, "副队长");
		dic.Add(role_lv_tip, "{0}级");
		dic.Add(player_eat_tip, "很遗憾，你被[ffff00]{0}[-]吃掉了");
		dic.Add(player_first_nick, "{0}获得了本局第一名");
		dic.Add(friend_eated_times, "被吃{0}次");
		dic.Add(pwd_change_succ, "密码修改成功");
		dic.Add(tab_role_tip, "吃货");
		dic.Add(tab_pf_tip, "技能");
		dic.Add(role_relationship_type_0, "战队好友");
		dic.Add(role_relationship_type_1, "互粉");
		dic.Add(role_relationship_type_2, "自己");
		dic.Add(role_isidle_tip, "空闲中");
		dic.Add(role_isplaying_tip, "游戏中");
		// The "\n" is a C# escape, so the returned string contains a real line break between the
		// name and the rest of the sentence.
		dic.Add(role_add_team_tip, "{0}\n加入他的队伍");
		dic.Add(role_invite_send_tip, "消息已发送，请稍等");
		dic.Add(msg_handle_state_0, "拒绝");
		dic.Add(msg_handle_state_1, "同意");
		dic.Add(msg_handle_tip, "{0}{1}你的申请");
		dic.Add(rmb_less_tip, "钻石不足");
		dic.Add(coin_less_tip, "金币不足");
		dic.Add(energy_less_tip, "行动力不足");
		dic.Add(exit_team_succ_tip, "退出战队成功");
		dic.Add(out_team_succ_tip, "踢出战队成功");
		dic.Add(alert_exit_team_tip, "确定退出战队？");
		dic.Add(alert_out_team_tip, "确定要踢出战队？");
		dic.Add(txt_btn_ok, "确定");
		dic.Add(txt_btn_cancel, "取消");
		dic.Add(txt_role_has_team_tip, "对方拥有战队哦");
		dic.Add(apply_team_tip, "申请消息已发送");
		dic.Add(cancel_apply_team_tip, "取消申请成功");
		dic.Add(txt_day_lock, "未解锁");
		dic.Add(txt_day_last, "还剩{0}天");
		dic.Add(txt_left_count, "还剩{0}个");
		dic.Add(txt_day_already_have, "已拥有{0}天");
		dic.Add(txt_day, "天");
		dic.Add(txt_day_forever, "永久");
		dic.Add(txt_day_already_forever, "已拥有 永久");
		dic.Add(txt_lv_tip, "Lv.");
		dic.Add(txt_kill_tip, "击杀");
		dic.Add(txt_achievement_tip, "成就");
		dic.Add(txt_win_tip, "冠军数");
		dic.Add(txt_weight_tip, "体重");
		dic.Add(txt_reconnect, "重连");
		dic.Add(txt_loss_connect, "您的网络出问题啦...");
		dic.Add(player_has_group, "已有团战战队伍");
		dic.Add(player_cancel_follow_succ, "取消关注成功");
		dic.Add(player_follow_succ, "关注成功");
		dic.Add(pay_succ_tip, "{支付订单已到帐,注意查收");
		dic.Add(store_buy_role_coin_tip, "消耗{0}金币购买吃货");
		dic.Add(store_buy_role_rmb_tip, "消耗{0}钻石购买吃货");
		dic.Add(store_buy_equip_coin_tip, "消耗{0}金币购买技能");
		dic.Add(store_buy_spore_coin_tip, "消耗{0}金币购买孢子");
		dic.Add(store_buy_equip_rmb_tip, "消耗{0}钻石购买技能");
		dic.Add(store_buy_spore_rmb_tip, "消耗{0}钻石购买孢子");
		dic.Add(battle_reborn_rmb_tip, "消耗{0}钻石复活");
		dic.Add(show_need_bind_acc, "麻烦先需要绑定账号");
		dic.Add(euqip_get_way_1, "{0}级赠送");
		dic.Add(euqip_get_way_2, "商城购买");
		dic.Add(city_tip, "市");
		dic.Add(no_role, "没有这个玩家");
		dic.Add(no_team, "找不到匹配的战队");
		dic.Add(go_buy_pay_tip, "前去购买");
		dic.Add(client_force_update, "客户端版本需要更新");
		dic.Add(not_open, "功能暂未开放，敬请期待");
		dic.Add(quit_tip, "真的退出游戏");
		dic.Add(room_without_skill, "经典房无法使用技能");
		dic.Add(zhxx_title_1, "完善您的账号信息");
		dic.Add(zhxx_title_2, "账号信息");
		dic.Add(quit_battle_tip, "确定要退出战斗么");
		dic.Add(cooldown_tip, "冷却中");
		dic.Add(buy_succ_tip, "购买成功");
		dic.Add(tip_update, "更新");
		dic.Add(get_rmb_tip, "免费得钻石");
		dic.Add(get_spore_tip, "孢子");
		dic.Add(my_uri_less, "专属链接没有啊，重启试试看");
		dic.Add(copy_succ_tip, "复制成功赶快去分享吧");
		dic.Add(copy_qq_succ_tip, "qq群复制成功");
		dic.Add(notwork_err_tip, "网络异常，连接服务器失败，请重新连接");
		dic.Add(notwork_err_tip_btn, "重试");
		dic.Add(chat_tab_world_tip, "世界");
		dic.Add(chat_tab_team_tip, "战队");
		dic.Add(chat_tab_sys_tip, "系统");
		dic.Add(chat_tab_horn_tip, "小喇叭");
		dic.Add(chat_tab_pm_tip, "私聊");
		dic.Add(chat_msg_length_tip, "聊天文字不得超过40字");
		dic.Add(change_notice_succ, "公告修改成功");
		dic.Add(m_txt_rank_tip, "第{0}名");
		dic.Add(team_gxz_less_tip, "贡献值不足");
		dic.Add(team_store_buy_role_tip, "消耗{0}贡献购买");
		dic.Add(m_txt_fuhuo_less_tip, "复活次数不足");
		dic.Add(m_txt_fuhuo_left_tip, "剩余{0}次");
		dic.Add(m_txt_reward_coin_tip, "奖励{0}金币");
		dic.Add(m_txt_reward_rmb_tip, "奖励{0}钻石");
		dic.Add(m_item_num_tip, "[872F00]拥有[-][248BB0]{0}[-][872F00]件[-]");
		dic.Add(m_gs_lift_tip, "生命x{0}");
		dic.Add(m_compose_tip, "合成");
		dic.Add(m_no_evolve_tip, "没有可进化吃货");
		dic.Add(m_buy_energy_tip, "消耗{0}钻石购买1体力");
		dic.Add(m_buy_energy_succ, "体力购买成功");
		dic.Add(vh_mode_reward_title_tip, "高级模式成绩");
		dic.Add(vh_mode_last_reward_title_tip, "上一局高级模式成绩");
		dic.Add(m_coin_change_cost, "{0}兑换");
		dic.Add(m_coin_cost_tip, "消耗{0}钻石购买{1}金币");
		dic.Add(m_buy_coin_succ, "金币购买成功");
		dic.Add(m_free_tip, "免费");
		dic.Add(m_buy_times, "今日可购买{0}次");
		dic.Add(m_buy_tip, "兑换");
		dic.Add(m_open_tip, "已拥有[00E6FF]{0}[-]个");
		dic.Add(m_buy_chest_tip, "消耗{0}钻石购买宝箱");
		dic.Add(m_change_nick_cost_tip, "消耗{0}钻石修改昵称");
		dic.Add(m_no_compose_tip, "没有可合成吃货");
		dic.Add(no_get_tip, "未获得");
		dic.Add(m_free_chat_times, "免费{0}次");
		dic.Add(m_chat_cost, "消耗{0}钻石聊天1次");
		dic.Add(m_share_err_tip, "分享失败:{0}");
		dic.Add(m_share_err_tip_none, "分享失败,查看是否安装客户端");
		dic.Add(m_share_succ, "分享成功,获得{0}金币");
		dic.Add(m_share_succ_1, "分享成功，累计获得金币已达上限");
		dic.Add(m_share_title, "吃货星球");
		dic.Add(m_get_code_none_tip, "验证码不能为空");
		dic.Add(m_get_code_succ_tip, "验证码通过短信发送，注意查收");
		dic.Add(m_reset_pwd_succ, "重置密码成功");
		dic.Add(m_get_code_less_time_tip, "60秒内不能重复点击");
		dic.Add(m_sevenday_day_tip, "第{0}天");
		dic.Add(m_sevenday_remain_tip, "七日签到还剩{0}天");
		dic.Add(m_jinhua_tip, "进化");
		dic.Add(m_fuhua_tip, "孵化");
		dic.Add(m_store_tip, "商店");
		dic.Add(m_get_succ_tip, "领取成功");
		dic.Add(m_ke_jin_hua_tip, "可进化");
		dic.Add(m_ke_he_cheng_tip, "可孵化");
		dic.Add(m_jin_du_tip, "收集进度{0}%");
		dic.Add(m_get_way_chengjiu_tip, "成就获得");
		dic.Add(m_get_way_zd_tip, "战队商店");
		dic.Add(m_sec_tip, "{0}分钟");
		dic.Add(m_state_lq_tip, "领取");
		dic.Add(m_state_ylq_tip, "已领取");
		dic.Add(m_state_klq_tip, "可领取");
		dic.Add(m_state_wdc_tip, "未达成");
		dic.Add(m_gs_kill_tip, "击杀数x{0}");
		dic.Add(m_watch_num_tip, "观战数:{0}");
		dic.Add(m_not_get, "未获得");
		dic.Add(m_evolve_succ_tip, "进化成功");
		dic.Add(m_hecheng_succ_tip, "孵化成功");
		dic.Add(m_evolve_top_tip, "恭喜进化到满级了");
		dic.Add(m_msg_send_less_time_tip, "发言太频繁了，请休息下");
		dic.Add(m_coin_tip, "金币");
		dic.Add(m_zuans_tip, "钻石");
		dic.Add(m_mohe_tip, "宝箱");
		dic.Add(m_mohe_tip_1, "高级宝箱");
		dic.Add(m_gx_tip, "贡献");
		dic.Add(m_after_tip_1, "进化后：");
		dic.Add(m_after_tip_2, "已满级：");
		dic.Add(m_jin_du_tip_chengjiu, "进度：");
		dic.Add(txt_count, "个");
		dic.Add(m_get_way_hecheng_tip, "孵化");
		dic.Add(chat_sys_not_support_tip, "系统频道不支持聊天");
		dic.Add(m_chat_horn_cost, "消耗{0}钻石购买小喇叭");
		dic.Add(m_sys_tip, "系统");
		dic.Add(m_lock_gs_tip, "您还未到达到5级哦");
		dic.Add(m_mail_tip, "邮件");
		dic.Add(m_del_sure_tip, "确认删除");
		dic.Add(m_multi_del_tip, "批量删除");
		dic.Add(m_tili_tip, "体力");
		dic.Add(m_show_game_end, "一局比赛结束，自己展开一局吧");
		// Wraps {0} in a colour tag plus [u]…[/u]. Like every square-bracket tag here, these
		// survive string.Format untouched, so Get(m_send_to_somebody, "B") puts "B" inside both
		// tags.
		dic.Add(m_send_to_somebody, "对[ffff00][u]{0}[/u][-]说：");
		dic.Add(m_send_to_no_playerId, "找个私聊对象说说悄悄话");
		dic.Add(m_item_succ_none, "{0}材料出售光了，看看其他材料吧");
		dic.Add(m_item_succ_tip, "出售成功");
		dic.Add(m_tip_get_item, "你获得了一个新材料");
		dic.Add(m_tip_get_role, "你获得了一个新吃货");
		dic.Add(m_nick_change_tip, "昵称更改成功");
		dic.Add(m_upload_img_fail, "上传失败");
		dic.Add(m_upload_img_succ, "上传成功");
		dic.Add(m_app_auditing_tip, "你的等级不够");
		dic.Add(m_get_code_tip,"获取验证码");
		dic.Add(m_social_info_tip, "玩家主页");
		dic.Add(m_social_photo_tip, "照片墙");
		dic.Add(m_social_season_tip, "战斗信息");
		dic.Add(m_social_record_tip, "比赛记录");
		dic.Add(m_social_team_tip, "战队");
		dic.Add(m_clear_img_succ, "清除缓存成功");
		dic.Add(m_clear_img_err, "清除缓存失败，稍后再试");
		dic.Add(m_change_head_tab_diy, "照片墙");
		dic.Add(m_change_head_tab_sys, "角色");
		dic.Add(pingbi_tip, "黑名单");
		dic.Add(m_pingbi_opt_0, "成功拉入黑名单");
		dic.Add(m_pingbi_opt_1, "成功取消黑名单");
		dic.Add(m_txt_pingbi_0, "取消黑名单");
		dic.Add(m_txt_pingbi_1, "加入黑名单");
		dic.Add(m_txt_rank_none_tip, "未上榜");
		dic.Add(m_season_count_tip, "第{0}赛季");
		dic.Add(m_del_pic_tip, "真的要删除照片么");
		dic.Add(is_content_tip, "正在连接中...");
		dic.Add(txt_hour_last, "还剩{0}小时");
		dic.Add(txt_min_last, "还剩{0}分钟");
		dic.Add(rank_season_all_tip, "总排行");
		dic.Add(rank_season_day_tip, "日排行");
		dic.Add(rank_season_week_tip, "周排行");
		dic.Add(rank_zan_all_tip, "总魅力榜");
		dic.Add(rank_zan_day_tip, "日魅力榜");
		dic.Add(rank_zan_week_tip, "周魅力榜");
		dic.Add(rank_month_tip, "月排行");
		dic.Add(mail_is_not_get_tip, "还有附件未领取，真要删除么？");
		dic.Add(m_chang_pic_succ, "吃货上阵成功");
		dic.Add(m_change_same_tip,"该吃货已经是上阵中");
		dic.Add(m_team_notice_tip,"公告不能超过30个字");
		dic.Add(m_team_fdz_tip_1,"任命副队长");
		dic.Add(m_team_fdz_tip_2,"撤职副队长");
		dic.Add(m_team_set_fdz_tip_1,"真的任命副队长么?");
		dic.Add(m_team_del_fdz_tip_2, "真的撤职副队长么?");
		dic.Add(m_month_reward_tip, "{0}月奖励");
		dic.Add(m_hy_tip, "好友");
		dic.Add(m_dy_tip, "队友");
		dic.Add(tab_tail_tip, "尾巴");
		dic.Add(tab_tail_not_open_tip, "尾巴(敬请期待)");
		dic.Add(m_friend_follow_tip, "{0}关注了你");
		dic.Add(m_mumber_tab_day, "日贡献");
		dic.Add(m_mumber_tab_all, "总贡献");
		// Get(m_upload_num_tip, 1) ends with "（1/2）". Only the count is an argument; the 2 is
		// fixed text, as is the rule about monthly changes.
		dic.Add(m_upload_num_tip, "*每个月只能更改2次照片，审核通过记一次（{0}/2）");
		dic.Add(m_change_team_nick_cost_tip, "消耗{0}钻石修改战队名");
		dic.Add(m_teamnick_change_tip, "战队名修改成功");
		dic.Add(m_day_tip, "{0}日");
		dic.Add(m_get_daily_sign_rmb_succ, "第{0}日补签成功");
		dic.Add(m_get_daily_sign_succ, "第{0}日签到成功");
		dic.Add(m_team_tab_type_create, "创建战队");
		dic.Add(m_team_tab_type_search, "战队推荐/查询");
		dic.Add(m_team_tab_type_rank, "战队排行");
		dic.Add(m_team_normal_list_tip, "·推荐战队");
		dic.Add(m_team_search_list_tip, "·搜索结果");
		dic.Add(m_team_none_notice, "队长很懒什么都没有留下");
		dic.Add(m_rmb_donate_tip, "消耗{0}钻石捐献");
		dic.Add(m_baoji_donate_succ_tip, "翻倍了!!!");
		dic.Add(m_donate_left_tip_1, "[693200]今日还可以捐献[007800]{0}[-]次[-]");
		dic.Add(m_donate_left_tip_2, "[693200]今日还可以捐献[FF0000]{0}[-]次[-]");
		// Both placeholders must be supplied. Get(m_donate_left_tip_3, 100, 20) yields
		// "最多还可贡献100,已选择20", and a single argument makes string.Format throw FormatException.
		dic.Add(m_donate_left_tip_3, "最多还可贡献{0},已选择{1}");
		dic.Add(m_none_team_tip,"该玩家未加入任何战队");
		dic.Add(m_social_none_team_tip,"无战队");
		dic.Add(m_get_count_sign_succ, "连续{0}日奖励领取成功");
		dic.Add(m_rmb_buqian_tip, "消耗{0}钻石补签");
        dic.Add(m_get_count_sign_all_succ, "全勤奖励领取成功");
        dic.Add(m_txt_quanqin, "全勤");
        dic.Add(m_count_sign_times, "累计签到[00ff00]{0}[-]次");
        dic.Add(m_team_apply_succ, "战队申请已被接受");	
        dic.Add(m_txt_team_change_notice, "修改宣言");
        dic.Add(m_txt_sx_over_tip, "经典模式成绩");
        dic.Add(m_txt_tz_over_tip, "团队模式成绩");
        dic.Add(m_txt_over_tip, "本局结束");
        dic.Add(m_ci_tip, "次");
        dic.Add(m_lv_team_tip, "战队在{0}级开放");
        dic.Add(m_txt_max_team_tip, "每日不可超{0}贡献值");
        dic.Add(m_ljqd_title_tip_1, "累计{0}天签到奖励");
        dic.Add(m_ljqd_title_tip_2, "全勤签到奖励");
        dic.Add(m_e_type_tip_0, "皮肤");
        dic.Add(m_e_type_tip_1, "进化材料");
        dic.Add(m_e_type_tip_2, "金币");
        dic.Add(m_e_type_tip_3, "钻石");
        dic.Add(m_e_type_tip_4, "普通宝箱");
        dic.Add(m_e_type_tip_5, "体力");
        dic.Add(m_e_type_tip_6, "技能");
        dic.Add(m_e_type_tip_7, "孢子");
        dic.Add(m_e_type_tip_8, "高级宝箱");
        dic.Add(m_e_type_tip_9, "贡献币");
        dic.Add(m_e_type_tip_10, "尾巴");
		dic.Add(m_shuo_ming, "说明");
		dic.Add(m_sign_tip,"签到");
		dic.Add(m_close_tip, "关闭");
	// Assigning the finished dictionary last means mDic never holds a half-filled table. If any
	// Add above throws, this line is never reached.
	mDic = dic;
}
	/// <summary>
	/// Returns the text without formatting. Placeholders stay as written, so Get(role_lv_tip) gives
	/// "{0}级". A call with only a key binds to this overload rather than the params one, because C#
	/// prefers the non-expanded form.
	/// </summary>
	public static string Get(string key)
	{
		// StaticDataModel.mLangDic is consulted first, so a text loaded there overrides the
		// built-in mDic entry for the same key.
		if (StaticDataModel.mLangDic.ContainsKey(key))
		{
			return StaticDataModel.mLangDic[key];
		}
		// Reached only when mLangDic has no entry for the key. mDic then supplies the text set up
		// by the static constructor.
		if (mDic.ContainsKey(key))
		{
			return mDic[key];
		}
		// Final fallback: the key string itself. Get("flower_less_tip") returns "flower_less_tip"
		// when neither table has it, so this path hands back the caller's own key instead of
		// signalling a failure.
		return key;
	}

	/// <summary>
	/// Uses the same lookup order as the one-argument overload, then runs the found text through
	/// string.Format with args. Extra arguments are ignored. Too few arguments, or a brace that is
	/// not part of a valid placeholder, makes string.Format throw FormatException. Writing Get(key,
	/// null) passes a null array, which string.Format rejects with ArgumentNullException.
	/// </summary>
	public static string Get(string key, params object[] args)
	{
		if (StaticDataModel.mLangDic.ContainsKey(key))
		{
		    string str = StaticDataModel.mLangDic[key];
		    // args is passed on as the whole array, so the placeholders are filled in order:
		    // args[0] fills {0}, args[1] fills {1}. The text from mLangDic must follow the same
		    // brace rules as the built-in text.
		    str = string.Format(str,args);
		    return str;
		}
		if (mDic.ContainsKey(key))
		{
			string str = mDic[key];
			// Formats the built-in template in the same way. Get(m_buy_times, 3) yields "今日可购买3次".
			str = string.Format(str,args);
			return str;
		}
		// When no text is found, the key comes back unformatted and the arguments are dropped. A
		// template with no text shows only its key name, with none of the values passed in.
		return key;
	}
}
