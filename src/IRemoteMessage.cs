/// <summary>
/// The decoder of one reply id: makes its empty struct and names the notice it is sent as.
/// </summary>
public interface IRemoteMessage
{
    int msgId { get; }
    IRemoteStruct CreatMsgStruct();
    string NotificationType { get; }
}
