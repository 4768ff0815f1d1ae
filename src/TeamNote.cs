/// <summary>
/// Defines const string keys for team creation, membership, applications, invites, shop, notices,
/// logos, rankings, tasks, donations and leader changes. Each value is the field's name in lower
/// case, and three actions (shop purchase, notice change and application handling) have both a
/// _SUCC and a _FAIL key.
/// </summary>
public class TeamNote
{
    public const string MV_CREATE_TEAM_SUCC = "mv_create_team_succ";//创建战队成功
    public const string MV_GET_TEAM_LIST_SUCC = "mv_get_team_list_succ";//获取战队列表成功
    /// <summary>
    /// The value keeps mumber exactly as written in the name.
    /// </summary>
    public const string MV_GET_TEAM_MUMBER_LIST_SUCC = "mv_get_team_mumber_list_succ";//获取战队成员列表成功
    public const string MV_APPLY_TEAM_BACK_SUCC = "mv_apply_team_back_succ";//申请加入战队成功
    public const string MV_CANCEL_APPLY_TEAM_SUCC = "mv_cancel_apply_team_succ";//取消申请加入战队成功
    public const string MV_EXIT_TEAM_SUCC = "mv_exit_team_succ";//退出战队成功
    public const string MV_REMOTE_TEAM_SUCC = "mv_remote_team_succ";//开除战队成员成功
    public const string MV_INVITE_TEAM_SUCC = "mv_invite_team_succ";//邀请成功
    public const string MV_INVITE_RESULT_SUCC = "mv_invite_result_succ";//邀请处理成功
    public const string MV_GET_TEAM_INTERFACE_SUCC = "mv_get_team_interface_succ";//成功获取战队界面
    public const string MV_GET_TEAM_SHOP_SUCC = "mv_get_team_shop_succ";//成功获取战队商品列表
    public const string MV_BUY_TEAM_SHOP_SUCC = "mv_buy_team_shop_succ";//成功购买战队商品
    /// <summary>
    /// Failure twin of MV_BUY_TEAM_SHOP_SUCC; only the last segment differs.
    /// </summary>
    public const string MV_BUY_TEAM_SHOP_FAIL = "mv_buy_team_shop_fail";//购买战队商品失败
    public const string MV_GET_TEAM_BATTLE_GROUP_SUCC = "mv_get_team_battle_group_succ";//成功获取为排分组战队列表
    public const string MV_CHANGE_NOTICE_SUCC = "mv_change_notice_succ";//修改公告成功
    public const string MV_CHANGE_NOTICE_FAIL = "mv_change_notice_fail";//修改公告失败
    /// <summary>
    /// The only key in this class without a _SUCC or _FAIL suffix.
    /// </summary>
    public const string MV_TEAM_INFO_CHANGE = "mv_team_info_change";//战队信息修改（图片，FB等）
    /// <summary>
    /// Request for a logo-change code; MV_TEAM_PIC_UPLOAD_SUCCESS_SUCC below is a separate key for
    /// the finished upload.
    /// </summary>
    public const string MV_TEAM_GET_CHANGE_PICCODE_SUCC = "mv_team_get_change_piccode_succ";//请求战队修改logo验证码
    public const string MV_TEAM_PIC_UPLOAD_SUCCESS_SUCC = "mv_team_pic_upload_success_succ";//战队logo上传完成
    public const string MV_SET_VICELEADER_SUCC = "mv_set_viceleader_succ";//设置
    public const string MV_SEARCH_TEAM_SUCC = "mv_search_team_succ";//请求战队查询消息包
    /// <summary>
    /// The month and all-time list keys sit beside MV_GET_TEAM_LIST_SUCC and
    /// MV_GET_TEAM_DAILY_RANK_SUCC as separate values.
    /// </summary>
    public const string MV_GET_MONTH_TEAM_LIST_SUCC = "mv_get_month_team_list_succ";//获取月排行战队列表成功
    public const string MV_GET_ALL_TEAM_LIST_SUCC = "mv_get_all_team_list_succ";//获取总排行战队列表成功
    public const string MV_TEAM_ROLE_RANK_SUCC = "mv_team_role_rank_succ";//获取战队成员今日排名成功
    public const string MV_GET_TEAM_TASK_SUCC = "mv_get_team_task_succ";//获取战队任务
    public const string MV_GET_TEAM_TASK_REWARD_SUCC = "mv_get_team_task_reward_succ";//领取战队任务奖励
    public const string MV_DELETE_TEAM_PIC_SUCC = "mv_delete_team_pic_succ";//删除战队自定义logo
    public const string MV_GET_APPLY_LIST_SUCC = "mv_get_apply_list_succ";//获取战队申请列表
    public const string MV_DELETE_TEAM_VALIDATION_SUCC = "mv_delete_team_validation_succ";//战队申请处理
    /// <summary>
    /// Failure twin of MV_DELETE_TEAM_VALIDATION_SUCC above.
    /// </summary>
    public const string MV_DELETE_TEAM_VALIDATION_FAIL = "mv_delete_team_validation_fail";//战队申请处理失败
    public const string MV_GET_TEAM_DAILY_RANK_SUCC = "mv_get_team_daily_rank_succ";//成功获取战队日排名
    public const string MV_CHANGE_TEAM_NAME_SUCC = "mv_change_team_name_succ";//战队名改变成功
    public const string MV_GET_CREAT_TEAM_INFO_SUCC = "mv_get_creat_team_info_succ";
    /// <summary>
    /// MV_GET_GUIDE_DONATE_INFO_SUCC below extends this value with _info and is a different key.
    /// </summary>
    public const string MV_GET_GUIDE_DONATE_SUCC = "mv_get_guide_donate_succ";
    public const string MV_GET_GUIDE_DONATE_INFO_SUCC = "mv_get_guide_donate_info_succ";
    /// <summary>
    /// Separate from BattleNote's VV_TAIL_CHANGE_SUCC, whose value has the words in the other order
    /// and a vv_ prefix.
    /// </summary>
    public const string MV_CHANGE_TAIL_SUCC = "mv_change_tail_succ";
    public const string MV_SET_GUIDE_APPLY_STATE_SUCC = "mv_set_guide_apply_state_succ";
    public const string MV_TRANSFER_TEAM_LEADER_SUCC = "mv_transfer_team_leader_succ";
    /// <summary>
    /// Extends the MV_TRANSFER_TEAM_LEADER_SUCC value with _code; the two are matched as different
    /// keys.
    /// </summary>
    public const string MV_TRANSFER_TEAM_LEADER_CODE_SUCC = "mv_transfer_team_leader_code_succ";
}
