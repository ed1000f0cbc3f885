/*
 * Handler signature taking a sender object and LockContentedEventArgs, returning nothing.
 */
namespace ProtoBuf.Meta
{
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}
