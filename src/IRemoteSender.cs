/// <summary>
/// A request: a struct sent with its message id.
/// </summary>
public interface IRemoteSender : IRemoteStruct
{
    int msgId { get; }
}
