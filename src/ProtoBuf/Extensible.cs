/*
 * IExtensible returns its IExtension, creating one when asked; IExtension exposes data as streams
 * from Begin methods, each with an End method taking the stream back.
 */
namespace ProtoBuf
{
    using ProtoBuf.Serializers;
    using System.IO;

    public interface IExtensible
    {
        IExtension GetExtensionObject(bool createIfMissing);
    }

    public interface IExtension
    {
        Stream BeginAppend();
        void EndAppend(Stream stream, bool commit);

        Stream BeginQuery();
        void EndQuery(Stream stream);

        int GetLength();
    }
}
