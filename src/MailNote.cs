/// <summary>
/// Defines const string keys for mail list, detail, attachment, deletion, feedback and vote events,
/// each value the field's name in lower case; deletion alone has both a _SUCC and a _FAIL key.
/// </summary>
public class MailNote
{
    public const string MV_GET_MAIL_LIST_SUCC = "mv_get_mail_list_succ";
    public const string MV_GET_MAIL_INFO_SUCC = "mv_get_mail_info_succ";//请求mail详情列表成功
    public const string MV_GET_ATTACHMENT_SUCC = "mv_get_attachment_succ";//请求mail附件成功
    public const string MV_DELETE_MAIL_SUCC = "mv_delete_mail_succ";//删除邮件成功
    public const string MV_DELETE_MAIL_FAIL = "mv_delete_mail_fail";//删除邮件失败
    public const string MV_SEND_FEED_BACK_SUCC = "mv_send_feed_back_succ";//请求信件反馈
    public const string MV_GET_VOTE_INTERFACE_SUCC = "mv_get_vote_interface_succ";//获取投票列表
    public const string MV_VOTE_RESULT_SUCC = "mv_vote_result_succ";//投票列表
    public const string MV_GET_VOTE_INFO_SUCC = "mv_get_vote_info_succ";//获取投票详情
}
