using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One mail between players, or from the system. A mail to be sent has mailId 0; the server gives
/// the id. The last three fields carry the ranking of a world boss fight (bossAward mails).
/// </summary>
[System.Serializable]
public class Mail
{
    public enum kType
    {
        money,
        gift,
        locationShare,
        bossAward,
        friendRequest,
        chat,
        friendResponse,
        sponsor,
        unlockItem,
        systemMessage,
        notify,
    };

    public int mailId;
    public string from;
    public string to;
    public kType type;
    public string content;
    public List<PropInfo> attachments = new List<PropInfo>();
    public LBSCoordinate lola;
    public List<string> bossRankList = new List<string>();
    public int myRank;
    public int bossRank;
}
