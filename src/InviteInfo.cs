/// <summary>
/// Server-side record of one invited player and their reward conditions.
/// </summary>
public class InviteInfo
{
	public string playerId;
	public bool levelCondition;
	public bool mobileCondition;
	public bool alreadyReward;
}
