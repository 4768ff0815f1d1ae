/// <summary>
/// Tabs of MailWin: mails and votes.
/// </summary>
public enum EMailType
{
    mail,
    vote
}
