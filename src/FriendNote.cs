/// <summary>
/// Event keys for friend, follower and block lists. Only the block-list option has a failure key;
/// the other operations publish success only.
/// </summary>
public class FriendNote
{
    public const string MV_GET_FRIEND_SUCC = "mv_get_friend_succ";//获取好友数 成功
    public const string MV_GET_FANS_SUCC = "mv_get_fans_succ";//获取关注我的人 成功
    public const string MV_GET_CHOU_REN_SUCC = "mv_get_chou_ren_succ";//获取仇人 成功
    public const string MV_FOLLOW_CHANGE_SUCC = "mv_follow_change_succ";//加关注 成功
    public const string MV_SELECT_ROLE_SUCC = "mv_select_role_succ"; //选择菜单栏 成功
    public const string MV_GET_HUFEN_SUCC = "mv_get_hufen_succ"; //获取手Q互粉好友 成功
    public const string MV_GET_PINGBI_LIST_SUCC = "mv_get_pingbi_list_succ";//成功获得屏蔽列表
    public const string MV_PINGBI_LIST_OPTION_SUCC = "mv_pingbi_list_option_succ";//成功屏蔽、解除屏蔽
    public const string MV_PINGBI_LIST_OPTION_FAIL = "mv_pingbi_list_option_fail";//屏蔽、解除屏蔽失败
    public const string MV_FOLLOW_DEL_SUCC = "mv_follow_del_succ"; //删除好友 成功

}
