/// <summary>
/// Error codes read from a failure's "errCode". unknown is the fallback when a failure carries
/// no code; the socket's response codes start at 1.
/// </summary>
public enum kCommonErroCode
{
	unknown					= -1,
}

/// <summary>
/// isBought: the server already credited this purchase (a duplicated transaction), so the cached
/// payment can be dropped.
/// </summary>
public enum kBuyDiamondIOSErroCode
{
	isBought				= (int)ZalteNo.InAppPurchaseProtoResponse.ResponseCode.DUPLICATED_TRANSACTION,
}
