/// <summary>
/// Two values; male is 0, so default(kSex) yields male.
/// </summary>
public enum kSex
{
	male					= 0,
	female					= 1,
}
