/*
 * Exposes one IProtoSerializer through a read-only Serializer property.
 */
namespace ProtoBuf.Serializers
{
    internal interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }
    }
}
