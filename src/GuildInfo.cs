using UnityEngine;

/// <summary>
/// A guild as the server sends it. memberCntMax is looked up in GuildManager by level on every
/// read. Utils.propertyCopy copies one GuildInfo onto another field by field, so the constant below
/// stays a const (constants are skipped by the copy).
/// </summary>
[System.Serializable]
public class GuildInfo
{
    /// <summary>
    /// A player's post in a guild, as the number the server sends.
    /// </summary>
    public enum kOfficial
    {
        noGuild = 0,
        leaguer = 1,
        captain = 2,
    };

    /// <summary>
    /// How the local player stands to this guild.
    /// </summary>
    public enum kUserState
    {
        captain,
        notCaptain,
        noGuild,
        otherGuild,
    };

    /// <summary>
    /// The guild id of "no guild".
    /// </summary>
    public const string kGuildIdNone = "0";

    public string id;
    public string name;
    public string captain;
    public int level;
    public int rank;
    public int reputation;
    public int memberCnt;
    public string notice;
    public UniquePos hallPos;

    public int memberCntMax
    {
        get {
            return GuildManager.sharedManager().getGuildMemberCntMax(level);
        }
    }

    /// <summary>
    /// True when this is the guild the local player belongs to.
    /// </summary>
    public bool isMyGuild()
    {
        UserData data = UserData.sharedData();
        if (!data.hasGuild())
            return false;

        return data.guild.id == id;
    }

    /// <summary>
    /// True when the local player is the captain of this guild.
    /// </summary>
    public bool isMeCaptain()
    {
        return isMyGuild() && captain == UserData.getId();
    }

    public kUserState getMyState()
    {
        if (isMeCaptain())
            return kUserState.captain;
        if (isMyGuild())
            return kUserState.notCaptain;
        if (!UserData.sharedData().hasGuild())
            return kUserState.noGuild;
        return kUserState.otherGuild;
    }

    public static bool isValidGuildId(string guildId)
    {
        return !string.IsNullOrEmpty(guildId) && guildId != kGuildIdNone;
    }

    /// <summary>
    /// Players outside a guild have no post, so their name is empty.
    /// </summary>
    public static string getOfficialName(kOfficial official)
    {
        switch (official)
        {
            case kOfficial.captain:
                return Localization.Get("captain");
            case kOfficial.leaguer:
                return Localization.Get("leaguer");
            default:
                return string.Empty;
        }
    }
}
