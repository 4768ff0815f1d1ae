namespace Game.FrameWork.Interfaces
{
    /// <summary>
    /// A notice as a responder receives it: Type is the notice name, Body its payload (may be null).
    /// </summary>
    public interface INotification
    {
        string Type { get; }
        object Body { get; }
    }
}
