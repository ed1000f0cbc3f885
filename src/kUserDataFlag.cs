/// <summary>
/// Masks for UserData.updateMyInfo: the same bits as UserData.ProfileUpdateMask.
/// </summary>
public enum kUserDataFlag : ulong
{
	diamond					= UserData.ProfileUpdateMask.diamond,
}
