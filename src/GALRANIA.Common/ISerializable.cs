using System;

namespace GALRANIA.Common
{
    /// <summary>
    /// Settings that write and read themselves as a binary record. TypeId tells the record's
    /// kind apart, for example on the clipboard.
    /// </summary>
    public interface ISerializable
    {
        Guid TypeId { get; }
        string Label { get; }
        ISerializable Deserialize(Deserializer reader);
        void Serialize(Serializer writer);
    }
}
