/// <summary>
/// Four currencies numbered 0 to 3, with iap set apart at 99.
/// </summary>
public enum kMoneyType
{
	coin					= 0,
	cube					= 1,
	diamond					= 2,
	heart					= 3,
	iap						= 99,
}
