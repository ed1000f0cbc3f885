/*
 * Builds a socket frame and reads it back with protobuf-net, checking the four-byte big-endian
 * length prefix, the envelope's fields and the nested request's fields survive the round trip.
 */
using System;
using System.IO;
using ProtoBuf;
using Xunit;
using ZalteNo;

// The socket's wire format: a 4-byte big-endian length, then the envelope whose nestedProtoMsg
// holds the request, as SocketRequest.send and SocketManager.makeMsg build it.
public class ProtocolTests
{
	/// <summary>
	/// Fixed32BigEndian writes the payload length as four big-endian bytes before the serialized
	/// envelope.
	/// </summary>
	static byte[] frame(HmmSocketMessage msg)
	{
		using (var stream = new MemoryStream())
		{
			Serializer.SerializeWithLengthPrefix(stream, msg, PrefixStyle.Fixed32BigEndian);
			return stream.ToArray();
		}
	}

	[Fact]
	public void FramedEnvelopeCarriesItsRequest()
	{
		var request = new AcceptQuestProtoRequest { userId = "u1", npcId = 7, questId = 30001 };
		var inner = new MemoryStream();
		Serializer.Serialize(inner, request);
		var bytes = frame(new HmmSocketMessage {
			requestId = "r1", messageType = HmmSocketMessage.MessageType.AcceptQuestRequest, nestedProtoMsg = inner.ToArray() });

		// Rebuilds the prefix from its four bytes, highest first; it must equal the bytes that
		// follow.
		Assert.Equal(bytes.Length - 4, (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3]);
		var read = Serializer.DeserializeWithLengthPrefix<HmmSocketMessage>(new MemoryStream(bytes), PrefixStyle.Fixed32BigEndian);
		Assert.Equal("r1", read.requestId);
		Assert.Equal(HmmSocketMessage.MessageType.AcceptQuestRequest, read.messageType);
		// The code was never set, so it reads back as NoneCodeType.
		Assert.Equal(HmmSocketMessage.CodeType.NoneCodeType, read.code);
		var back = Serializer.Deserialize<AcceptQuestProtoRequest>(new MemoryStream(read.nestedProtoMsg));
		// The unset extra field reads back as an empty string.
		Assert.Equal(new object[] { "u1", 7, 30001, "" }, new object[] { back.userId, back.npcId, back.questId, back.extra });
	}
}
