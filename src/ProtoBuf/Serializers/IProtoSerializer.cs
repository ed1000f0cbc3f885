/*
 * Read takes the current value and a ProtoReader and returns an object, Write sends a value to a
 * ProtoWriter, and three properties describe expectations.
 */
namespace ProtoBuf.Serializers
{
    using ProtoBuf.Meta;
    using System;
    using System.Runtime.CompilerServices;

    internal interface IProtoSerializer
    {
        object Read(object value, ProtoReader source);
        void Write(object value, ProtoWriter dest);

        bool RequiresOldValue { get; }
        bool ReturnsValue { get; }
        Type ExpectedType { get; }
    }
}
