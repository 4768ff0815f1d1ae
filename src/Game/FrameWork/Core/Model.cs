namespace Game.FrameWork.Core
{
    /// <summary>
    /// Base of the models the facade holds by name.
    /// </summary>
    public class Model
    {
    }
}
