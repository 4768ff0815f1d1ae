/// <summary>
/// Defines const string keys for chat, private chat, broadcast and system notice events, each value
/// being the field's name in lower case; VV_ keys sit beside MV_ keys and keep their prefix in the
/// value.
/// </summary>
public class ChatNote
{
    public const string MV_CHAT_BACK_SUCC = "mv_chat_back_succ";//发言成功
    public const string MV_GET_CHAT_LIST_SUCC = "mv_get_chat_list_succ";//发言获取列表成功
    public const string MV_GET_CHAT_COUNT_SUCC = "mv_get_chat_count_succ";//发言获取次数成功
    public const string MV_BUY_RADIO_SUCC = "mv_buy_radio_succ";//购买广播成功
    public const string MV_SEND_RADIO_INFO_SUCC = "mv_send_radio_info_succ";//向聊天界面发送广播信息
    public const string VV_CHAT_PANEL_HIDE = "vv_chat_panel_hide";//关闭私聊信息event
    public const string VV_OPEN_CHAT_WIN = "vv_open_chat_win";//打开私聊win
    public const string VV_HIDE_CHAT_WIN = "vv_hide_chat_win";//隐藏私聊win
    public const string MV_SEND_PRIVATE_CHAT_SUCC = "mv_send_private_chat_succ";//发送私聊信息
    /// <summary>
    /// Extends the VV_OPEN_CHAT_WIN value with _change, but is matched as a separate key.
    /// </summary>
    public const string VV_OPEN_CHAT_WIN_CHANGE = "vv_open_chat_win_change";//打开私聊二级页面
    public const string MV_DEL_TALK_ROLE_SUCC = "mv_del_talk_role_succ";//成功删除私聊窗口信息
    public const string MV_SEND_SYSTEM_NOTICE_INFO_SUCC = "mv_send_system_notice_info_succ";//收到系统公告信息
}
