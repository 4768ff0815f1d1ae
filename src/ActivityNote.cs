/// <summary>
/// Defines named string keys as const fields, which C# makes static, so callers read them as
/// ActivityNote.NAME without an instance; every value is the field's name in lower case, and
/// success and failure outcomes get separate keys.
/// </summary>
public class ActivityNote
{
    /// <summary>
    /// Has a failure twin in MV_BUY_COIN_FAIL; the values differ only in the last segment, so exact
    /// string matching is what separates the two outcomes.
    /// </summary>
    public const string MV_BUY_COIN_SUCC = "mv_buy_coin_succ";//行金币购买方案，成功
    public const string MV_BUY_COIN_FAIL = "mv_buy_coin_fail";//购金币失败
    public const string MV_GET_MAGIC_BOX_SUCC = "mv_get_magic_box_succ";//精灵礼盒
    public const string MV_BUY_MAGIC_BOX_SUCC = "mv_buy_magic_box_succ";//购精灵礼盒成功
    public const string MV_BUY_MAGIC_BOX_FAIL = "mv_buy_magic_box_fail";//精灵礼盒购失败
    public const string VV_SHOW_NEXT_REWARD = "vv_show_next_reward";//显示下次连续签到领取的奖励
    public const string MV_GET_SIGN_SUCC = "mv_get_sign_succ";//获取是否签到 成功
    public const string MV_GET_SIGN_REWARD_SUCC = "mv_get_sign_reward_succ";//领取签到奖励 成功
    public const string MV_CHEST_HIDE_CHANGE = "mv_chest_hide_change";//宝箱显示开关 显示 开关状态
    public const string MV_GET_NEWSIGN_LIST_SUCC = "mv_get_newsign_list_succ";//成功获得新签到信息
    public const string MV_GET_NEWSIGN_REWARD_SUCC = "mv_get_newsign_reward_succ";//成功领取新签到礼品
    public const string MV_GET_NEWSIGN_BY_RMB_REWARD_SUCC = "mv_get_newsign_by_rmb_reward_succ";//成功领取新签到礼品通过人民币
    public const string MV_GET_SIGN_COUNT_INFO_SUCC = "mv_get_sign_count_info_succ";//成功获得签到次数信息
    public const string MV_GET_SIGN_COUNT_REWARD_SUCC = "mv_get_sign_count_reward_succ";//成功领取签到次数奖励
    public const string MV_GET_FRIST_REWARD_SUCC = "mv_get_frist_reward_succ";//成功领取首次登录礼品

}
