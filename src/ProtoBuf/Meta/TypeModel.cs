/*
 * Handler signature taking a sender object and TypeFormatEventArgs, returning nothing.
 */
namespace ProtoBuf.Meta
{
    using ProtoBuf;
    using ProtoBuf.Serializers;
    using System.Runtime.CompilerServices;

    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
