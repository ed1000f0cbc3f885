/*
 * Protobuf-annotated enum of six merchant kinds; each ProtoEnum attribute repeats its member's
 * name and value, 1 to 6, for the serializer. No member is zero, so default(MerchantType) has no
 * name.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace ZalteNo {
[global::ProtoBuf.ProtoContract(Name=@"MerchantType")]
public enum MerchantType
{
	
	[global::ProtoBuf.ProtoEnum(Name=@"GUILD", Value=1)]
	GUILD = 1,
	
	[global::ProtoBuf.ProtoEnum(Name=@"HOSPITAL", Value=2)]
	HOSPITAL = 2,
	
	[global::ProtoBuf.ProtoEnum(Name=@"SCHOOL", Value=3)]
	SCHOOL = 3,
	
	[global::ProtoBuf.ProtoEnum(Name=@"MUSEUM", Value=4)]
	MUSEUM = 4,
	
	[global::ProtoBuf.ProtoEnum(Name=@"PARK", Value=5)]
	PARK = 5,
	
	[global::ProtoBuf.ProtoEnum(Name=@"CBD", Value=6)]
	CBD = 6
}
}
