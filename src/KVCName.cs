/*
 * Holds string constants naming the fields read from key-value data such as hashtables, grouped by
 * feature. The groups cover player profile and currencies, attributes and their levels, response
 * errors, careers, map position, ranking, mall, purchases, push events, combat results, auctions
 * and mine or room state. Lookups compare keys exactly, so each value must match the field name
 * character for character. Using the constant keeps one spelling everywhere.
 */
using UnityEngine;
using System;

public static class KVCName 
{
    // Player
    public const string userId = "userId";
    public const string nickName = "nickName";
    public const string sex = "sex";
    
    public const string coin = "coin";
    public const string cube = "cube";
    public const string diamond = "diamond";
    public const string heart = "heart";
    public const string coinMax = "coinMax";
    public const string cubeMax = "cubeMax";
    
    public const string energy = "energy";
    public const string level = "level";
    public const string exp = "exp";
    public const string reputation = "reputation";
    
    public const string familyId = "familyId";
    public const string familyName = "familyName";
    public const string familyIconId = "familyIconId";

    public const string curEnergyTime = "curEnergyTime";
    
    // Attribute
    public const string attackRange = "attackRange";
    public const string attackPower = "attackPower";
    public const string resilience = "resilience";
    public const string agility = "agility";
    public const string luck = "luck";
    
    /// <summary>
    /// These are the upgrade-level counterparts of the five attribute keys above, one per
    /// attribute.
    /// </summary>
    public const string attackRangeLevel = "attackRangeLevel";
    public const string attackPowerLevel = "attackPowerLevel";
    public const string resilienceLevel = "resilienceLevel";
    public const string agilityLevel = "agilityLevel";
    public const string luckLevel = "luckLevel";
    
    // Resp
    public const string errCode = "errCode";
    public const string errMsg = "errMsg";
    
    // Career
    public const string careerId = "careerId";
    public const string curCareer = "curCareer";
    public const string skinColor = "skinColor";
    public const string careerList = "careerList";
    
    // Map
    public const string longitude = "longitude";
    public const string latitude = "latitude";
    public const string lola = "lola";
    public const string blockId = "blockId";
    public const string x = "x";
    public const string y = "y";
    public const string z = "z";
    public const string regionId = "regionId";
    public const string mapLayer = "mapLayer";
    /// <summary>
    /// This is the only constant whose value differs from its name. Rotation is keyed by the short
    /// string r, so lookups must use this constant rather than the word rotation.
    /// </summary>
    public const string rotation = "r";
    
    // Rank
    public const string rank = "rank";
    
    // Mall
    public const string type = "type";
    public const string status = "status";
    
    // Building To Buy
    public const string buildingInfo = "buildingInfo";
    public const string inventoryInfo = "inventoryInfo";
    
    // Push
    public const string chatpush = "chatpush";
    public const string friendlist = "friendlist";
    public const string addfriend = "addfriend";
    public const string removefriend = "removefriend";
    
    // Combat
    public const string miss = "miss";
    public const string critical = "critical";

    // Auction
    public const string auctionId = "auctionId";

    // mine
    public const string hp = "hp";
    public const string damage = "damage";
    public const string farmed = "farmed";
	public const string id = "id";
    public const string delta = "delta";
    public const string isInteracting = "isInteracting";
    public const string dueTime = "dueTime";
    public const string totalTime = "totalTime";
    public const string roomLuxury = "roomLuxury";
    public const string propId = "propId";
    public const string propCnt = "propCnt";
    /// <summary>
    /// Unlike the rest, these two values start with a capital letter; the case is part of the key
    /// and must be kept.
    /// </summary>
    public const string WorkbenchProductionList = "WorkbenchProductionList";
    public const string url = "url";
    public const string GuildDonation = "GuildDonation";
	
}
