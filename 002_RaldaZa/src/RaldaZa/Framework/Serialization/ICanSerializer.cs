namespace RaldaZa.Framework.Serialization
{
    /// <summary>
    /// Test serializable interface definition.
    /// </summary>
    public interface ICanSerializer
        // with this interface, the object itself can decide whether it should be serialized.
    {
        bool CanSerializer();
    }
}
