/*
 * Protobuf serializer for ushort. Read ignores the old value, which fits RequiresOldValue being
 * false, and returns ProtoReader.ReadUInt16. Write unboxes the value as ushort, so a boxed value
 * of any other type throws InvalidCastException. Its members are virtual, so a subclass can
 * override them.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    class UInt16Serializer : IProtoSerializer
    {
        public UInt16Serializer(ProtoBuf.Meta.TypeModel model) { }
        private static readonly System.Type expectedType = typeof(ushort);
        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }
        public virtual System.Type ExpectedType { get { return expectedType; } }
        public virtual object Read(object value, ProtoReader source)
        {
            return source.ReadUInt16();
        }
        public virtual void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt16((ushort)value, dest);
        }
    }
}
