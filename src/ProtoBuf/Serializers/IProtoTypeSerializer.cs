/*
 * Adds instance creation from a ProtoReader and callbacks with a SerializationContext, each with a
 * query, CanCreateInstance or HasCallbacks, that callers can check first.
 */
namespace ProtoBuf.Serializers
{
    using ProtoBuf.Meta;
    using System.Runtime.CompilerServices;

    internal interface IProtoTypeSerializer : IProtoSerializer
    {
        void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
        bool CanCreateInstance();
        object CreateInstance(ProtoReader source);
        bool HasCallbacks(TypeModel.CallbackType callbackType);
    }
}
