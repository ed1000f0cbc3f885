/*
 * Three choices valued 0 to 2; None is zero and thus the default.
 */
namespace ProtoBuf
{
    public enum ImplicitFields
    {
        None = 0,
        AllPublic = 1,
        AllFields = 2
    }
}
