/*
 * Quest_FindSb sends the player to a goal NPC whose location depends on the region. The goal JSON
 * gives the NPC id and a list of places and coordinates per region. The entry matching
 * LocationManager.current.regionId supplies the place name put into every dialog and the
 * coordinates exposed by transmitLola. Once the quest is accepted, npcId switches from the giving
 * NPC to the goal NPC, so Quest.complete reports the goal NPC.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class Quest_FindSb : Quest 
{
    [System.Serializable]
    class RegionInfo
    {
        public int regionId;
        public double lo;
        public double la;
        public string place;
    }

    public int goalNpcId = 0;
    [SerializeField]
    List<RegionInfo> regionInfos = null;

    /// <summary>
    /// Empty when there is no region list or no entry for the current region, so "[place]" is then
    /// removed from texts rather than left in.
    /// </summary>
    private string placeName
    {
        get 
        {
            string name = string.Empty;
            if (regionInfos != null)
            {
                RegionInfo info = regionInfos.Find((RegionInfo region) => {
                    if (region.regionId == LocationManager.current.regionId)
                        return true;
                    return false;
                });
                if (info != null)
                    name = info.place;
            }
            return name;
        }
    }

    /// <summary>
    /// Falls back to a default LBSCoordinate in the same two cases where placeName is empty.
    /// </summary>
    public LBSCoordinate transmitLola
    {
        get 
        {
            if (regionInfos == null)
                return new LBSCoordinate();
            RegionInfo info = regionInfos.Find((RegionInfo region) => {
                if (region.regionId == LocationManager.current.regionId)
                    return true;
                return false;
            });
            if (info == null)
                return new LBSCoordinate();
            return new LBSCoordinate(info.lo, info.la);
        }
    }

    public override string startDialog
    {
        get 
        { 
            // base.startDialog has already run CommonInfo.modifyText, so the placeholder is
            // replaced after that step.
            string text = base.startDialog;
            text = text.Replace("[place]", placeName);
            return text;
        }
    }

    public override string goalText
    {
        get 
        { 
            string text = base.goalText;
            text = text.Replace("[place]", placeName);
            return text;
        }
    }

    public override string onGoingDialog
    {
        get 
        { 
            string text = base.onGoingDialog;
            text = text.Replace("[place]", placeName);
            return text;
        }
    }

    public override string completeDialog
    {
        get 
        { 
            string text = base.completeDialog;
            text = text.Replace("[place]", placeName);
            return text;
        }
    }
    
    /// <summary>
    /// Quest.accept reads this while status is still canAccept and so sends the giving NPC;
    /// complete runs after acceptance and sends goalNpcId.
    /// </summary>
    public override int npcId
    { 
        get 
        {
            if (status == kStatus.canAccept)
                return base.npcId;
            return goalNpcId;
        }
    }

    protected override void configGoal()
    {
        if (Utils.isValidString(goalStr))
        {
            Goal goal = JsonMapper.ToObject<Goal>(goalStr);
            if (goal != null)
            {
                goalNpcId = goal.goalNpcId;
                // No progress JSON is read for this kind, because configQueryExtra is not
                // overridden; only the goal fills these fields.
                regionInfos = goal.regionInfos;
            }
        }
    }

    [System.Serializable]
    class Goal
    {
        public int goalNpcId;
        public List<RegionInfo> regionInfos;
    }

    /// <summary>
    /// Makes the quest completable on any check, with the canAccept and completed guard the
    /// other kinds use.
    /// </summary>
    public override void checkGoals()
    {
        if (status == kStatus.canAccept || status == kStatus.completed)
            return;
        status = kStatus.canComplete;
    }
}
