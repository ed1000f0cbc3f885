/*
 * Shows another player's nickname, level, reputation, guild donation, guild office and avatar.
 * Each of these UI fields is optional and is skipped when unassigned. refresh uses playerInfo
 * directly when it is valid. Otherwise, if playerId is valid, refresh fetches the info through
 * PlayerCache and fills the fields in the callback. If neither is valid, it leaves the fields
 * unchanged.
 */
using UnityEngine;

/// <summary>
/// UI, 其他玩家的简要信息，等级、昵称、头像
/// 包括「声望」「公会贡献（如果存在的话）」「公会职务（如果存在的话）」
/// </summary>
public class OtherPlayerItem : MonoBehaviour 
{
	public UILabel nickNameLabel;
	public UILabel levelLabel;
	public UILabel reputationLabel;
	public UILabel guildDonationLabel;
	public UILabel guildOfficialLabel;
	public UITexture avatar;

	[Header("Dynamic Load")]
	public string playerId;
	public PlayerInfo playerInfo;

	// Use this for initialization
	protected virtual void Awake() 
	{
	}

	// Use this for initialization
	protected virtual void Start()
	{
	}
	
	// Update is called once per frame
	protected virtual void Update() 
	{
	}

	public void refresh()
	{
		if (PlayerInfo.isValidPlayerInfo(playerInfo))
		{
			// playerId is synced to the info so that both fields describe the same player.
			playerId = playerInfo.id;
			showPlayerInfo();
		}
		else if (PlayerInfo.isValidPlayerId(playerId))
		{
			PlayerCache.sharedCache().fetchPlayerInfo(playerId,
			                                          (PlayerInfo info)=>{
				// The fetched info is stored before it is displayed, so a later refresh can use it
				// without fetching again.
				playerInfo = info;
				showPlayerInfo();
			},
			                                          null,
			                                          false);
		}
	}

	void showPlayerInfo()
	{
		if (nickNameLabel != null)
		{
			nickNameLabel.text = playerInfo.nickName;
		}
		
		if (levelLabel != null)
		{
			levelLabel.text = playerInfo.level.ToString();
		}
		
		if (reputationLabel != null)
		{
			reputationLabel.text = playerInfo.reputation.ToString();
		}
		
		if (guildDonationLabel != null)
		{
			guildDonationLabel.text = playerInfo.guildDonation.ToString();
		}
		
		if (guildOfficialLabel != null)
		{
			guildOfficialLabel.text = GuildInfo.getOfficialName(playerInfo.guildOfficial);
		}

		if (avatar != null)
		{
			CommonUI.loadPlayerAvatar(playerInfo, avatar);
		}
	}
}
