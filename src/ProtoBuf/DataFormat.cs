/*
 * Five formats valued 0 to 4, declared out of numeric order; Default is zero.
 */
namespace ProtoBuf
{
    public enum DataFormat
    {
        Default = 0,
        Group = 4,
        FixedSize = 3,
        ZigZag = 1,
        TwosComplement = 2,
    }
}
