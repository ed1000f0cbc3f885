using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Another player's profile as the server sends it. PlayerCache keeps these in memory and writes
/// them to disk with BinaryFormatter, so every field type is serializable.
/// </summary>
[System.Serializable]
public class PlayerInfo
{
    /// <summary>
    /// The id of "no player", e.g. a message board post that answers nobody.
    /// </summary>
    public const string kPlayerIdNone = "0";
    /// <summary>
    /// The sender id of messages from the system.
    /// </summary>
    public const string kPlayerIdSys = "system";

    public string id;
    public string nickName;
    public kSex sex;
    public int level;
    public int reputation;
    public CareerInfo career;
    public MountInfo mount;
    public PetInfo pet;
    public bool dying;
    public string placeName;
    public string guildId;
    public string guildName;
    public int guildDonation;
    public GuildInfo.kOfficial guildOfficial;
    public Dictionary<UserResourseType, string> userResourse = new Dictionary<UserResourseType, string>();

    public static bool isValidPlayerId(string playerId)
    {
        return !string.IsNullOrEmpty(playerId) && playerId != kPlayerIdNone;
    }

    public static bool isValidPlayerInfo(PlayerInfo playerInfo)
    {
        return playerInfo != null && isValidPlayerId(playerInfo.id);
    }
}
