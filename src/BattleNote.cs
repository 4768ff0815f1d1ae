/// <summary>
/// Collects string keys for battle and team-matching events as const fields; each value is the
/// field's name in lower case, and the prefix (MV_, GM_ or VV_) is part of the string, so it cannot
/// be dropped when a key is compared.
/// </summary>
public class BattleNote
{
    //战斗消息号
    public const string MV_BEGIN_PLAY_SUCC = "mv_begin_play_succ";//战斗开始推送(游戏启动时是接收update,游戏没有启动时是接收start,start标注一定要上报)
    public const string MV_NEW_USER_PUSH_SUCC = "mv_new_user_push_succ";//战斗中有新用户加入(需要刷新界面上用户)
    public const string MV_FRAME_INFO_PUSH_SUCC = "mv_frame_info_push_succ";//每帧数据(是否需要告诉前台,重要数据帧需要告诉前台,普通数据帧不需要)
    public const string MV_SPLIT_SUCC = "mv_split_succ";//分身成功
    /// <summary>
    /// Carries the GM_ prefix, which GameNote's keys also use, rather than MV_; its value starts
    /// with gm_.
    /// </summary>
    public const string GM_PING_SUCC = "gm_ping_succ";//Ping成功
    public const string MV_SHOT_SUCC = "mv_shot_succ";//吐脂成功
    public const string MV_PLAYER_DEAD_SUCC = "mv_player_dead_succ";//玩家死亡
    public const string MV_GAME_END_SUCC = "mv_game_end_succ";//游戏结束
    public const string MV_CAST_SKILL_SUCC = "mv_cast_skill_succ";//使用技能
    public const string MV_JOIN_BATTLE_SUCC = "mv_join_battle_succ";//加入战斗成功
    public const string MV_RANDOM_TEAM_SUCC = "mv_random_team_succ";//随机匹配他人成功
    public const string MV_INVITE_GROUP_SUCC = "mv_invite_group_succ";//邀请好友组队
    public const string MV_COMPLETE_GROUP_PUSH = "mv_complete_group_push";//组队完成
    public const string MV_GET_ALLOW_GROUP_SUCC = "mv_get_allow_group_succ";//允许对方加入队伍队列
    public const string MV_ACCEPT_GROUP_SUCC = "mv_accept_group_succ";//同意加入组队
    /// <summary>
    /// Counterpart of MV_ACCEPT_GROUP_SUCC; its value ends in _fall as written, and code listening
    /// for it must use that exact spelling.
    /// </summary>
    public const string MV_ACCEPT_GROUP_FALL = "mv_accept_group_fall";//同意加入组队失败
    public const string MV_EXIT_GROUP_SUCC = "mv_exit_group_succ";//退出组队
    public const string MV_QUIT_GAME_SUCC = "mv_quit_game_succ";//退出游戏成功后调用
    public const string MV_TEAM_INFO_SUCC = "mv_team_info_succ";
    /// <summary>
    /// One of three VV_ keys in this class, with VV_CIRCLE_CHANGE_SUCC and VV_TAIL_CHANGE_SUCC
    /// further down.
    /// </summary>
    public const string VV_CLOSE_SUB_PANEL = "vv_close_sub_panel";//关闭别的panel
    public const string MV_UPDATE_SKILL_BTN_STATE = "mv_update_skill_btn_state";//更新技能按钮状态
    public const string MV_VH_MODE_LIFE_INFO_SUCC = "mv_vh_mode_life_info_succ";//虫洞模式玩家命数信息
    /// <summary>
    /// Shares the mv_vh_mode_ stem with MV_VH_MODE_LIFE_INFO_SUCC above but is a separate key.
    /// </summary>
    public const string MV_VH_MODE_REWARD_SUCC = "mv_vh_mode_reward_succ";
    public const string MV_ROOM_HAS_END = "mv_room_has_end";//房间已停止
    public const string MV_KILL_INFO_BROAD_CAST = "mv_kill_info_broad_cast";//击杀广播
    public const string MV_PLAYER_KILL_NUM = "mv_player_kill_num";//玩家击杀数推送
    public const string MV_KILL_NUM_BROAD_CAST = "mv_kill_num_broad_cast";//击杀数播报
    public const string MV_WATCH_NUM_SUCC = "mv_watch_num_succ";//观战人数
    public const string VV_CIRCLE_CHANGE_SUCC = "vv_circle_change_succ";//角色周围光圈改变
    public const string VV_TAIL_CHANGE_SUCC = "vv_tail_change_succ";//角色尾巴变化
}
