/// <summary>
/// Defines two const string keys for system message list and deletion results.
/// </summary>
public class MsgNote
{
    public const string MV_GET_MESSAGE_LIST_SUCC = "mv_get_message_list_succ";//成功获取系统消息列表
    public const string MV_DELETE_MESSAGE_SUCC = "mv_delete_message_succ";//成功删除系统消息
}
