// RemoteStruct.cs names SoyEngine.IRemoteStruct while the other structs name it bare with no using.
global using SoyEngine;

namespace SoyEngine
{
    /// <summary>
    /// A protocol struct as a list of slots in wire order: each slot holds a type tag ("int", "long",
    /// "short", "string", "Array.x"), a list or a nested struct until it is given a value.
    /// </summary>
    public interface IRemoteStruct
    {
        void InitializeStruct();
        object[] getFieldList { get; }
        /// <summary>A new element for the list in slot propIdx, or null if that slot is no list of structs.</summary>
        IRemoteStruct CreateListValueST(int propIdx);
    }
}
