/// <summary>
/// Values 1 to 6 match ZalteNo.MerchantType by number, with business pairing with CBD.
/// unknown (0) has no counterpart there.
/// </summary>
public enum kMerchantType
{
	unknown							= 0,
	guild							= 1,
	hospital						= 2,
	school							= 3,
	musuem							= 4,
	park							= 5,
	business						= 6,
}
