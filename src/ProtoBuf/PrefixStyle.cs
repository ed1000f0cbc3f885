/*
 * Four styles valued 0 to 3; None, declared last, is the default zero.
 */
namespace ProtoBuf
{
    public enum PrefixStyle
    {
        Base128 = 1,
        Fixed32 = 2,
        Fixed32BigEndian = 3,
        None = 0
    }
}
