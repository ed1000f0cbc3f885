/*
 * Two numbering tables: ProtoTypeCode tags value types, and WireType lists encodings whose values
 * 0 to 5 follow the protobuf wire type numbers.
 */
namespace ProtoBuf
{
    internal enum ProtoTypeCode
    {
        Empty = 0,
        Unknown = 1,
        Boolean = 3,
        Char = 4,
        SByte = 5,
        Byte = 6,
        Int16 = 7,
        UInt16 = 8,
        Int32 = 9,
        UInt32 = 10,
        Int64 = 11,
        UInt64 = 12,
        Single = 13,
        Double = 14,
        Decimal = 15,
        DateTime = 16,
        String = 18,
        /// <summary>
        /// TimeSpan opens a second block at 100; the hex values after it continue as 101 to 104.
        /// </summary>
        TimeSpan = 100,
        ByteArray = 0x65,
        Guid = 0x66,
        Uri = 0x67,
        Type = 0x68
    }

    public enum WireType
    {
        None = -1,
        Variant = 0,
        Fixed64 = 1,
        String = 2,
        StartGroup = 3,
        EndGroup = 4,
        Fixed32 = 5,
        SignedVariant = 8
    }
}
