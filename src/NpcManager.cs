/*
 * Serves per-NPC data from the "NpcSetting" CSV, which the static constructor loads once into a
 * singleton. getNpcInfo scans the rows for a matching npcId. Each getter returns a fallback when
 * no row matches: quest type, empty text, model id 0 or model color 1. Text cells are localization
 * keys resolved through Localization.Get.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NpcManager
{
    private static NpcManager _instance;
    private List<Hashtable> _npcList;

    static NpcManager()
    {
        _instance = new NpcManager();
        if (_instance._npcList == null)
            _instance.loadNpcList();
    }
    public static NpcManager sharedManager()
    {
        return _instance;
    }
    
    private void loadNpcList()
    {
        this._npcList = Utils.readCommonDataCSV("NpcSetting");
    }
    public int getNpcNum()
    {
        if (this._npcList == null)
            return 0;
        return this._npcList.Count;
    }
    public Hashtable getNpcInfo(int npcId)
    {
        // getNpcNum returns 0 when the table did not load, so the loop does nothing and the method
        // returns null.
        for (int i = 0; i < this.getNpcNum(); i++)
        {
            Hashtable kInfo = this._npcList[i];
            int id = kInfo.valueForKey<int>("npcId", 0);
            if (id == npcId)
                return kInfo;
        }
        return null;
    }
    public Npc.kNpcType getNpcType(int npcId)
    {
        Hashtable kInfo = this.getNpcInfo(npcId);
        if (kInfo == null)
            return Npc.kNpcType.quest;

        return kInfo.valueForKey<Npc.kNpcType>("npcType", Npc.kNpcType.quest);
    }
    public string getNpcName(int npcId)
    {
        Hashtable kInfo = this.getNpcInfo(npcId);
        if (kInfo == null)
            return string.Empty;
        
        string value = kInfo.valueForKey<string>("npcName", string.Empty);
        return Localization.Get(value);
    }
    public int getModelId(int npcId)
    {
        Hashtable kInfo = this.getNpcInfo(npcId);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("modelId", 0);
    }
    public int getModelColor(int npcId)
    {
        Hashtable kInfo = this.getNpcInfo(npcId);
        // An unknown NPC gets model color 1 here, whereas an unknown pet in PetManager gets 0.
        if (kInfo == null)
            return 1;
        return kInfo.valueForKey<int>("modelColor", 1);
    }
    public string getRandomChat(int npcId)
    {
        Hashtable kInfo = this.getNpcInfo(npcId);
        if (kInfo == null)
            return string.Empty;
        
        // UnityEngine's integer Range excludes its maximum, so rand is 1 to 4 and only the columns
        // chat1 to chat4 are ever read.
        int rand = Random.Range(1, 5);      // [1, 5)
        string sKey = string.Format("chat{0}", rand);
        sKey = kInfo.valueForKey<string>(sKey, string.Empty);
        // An empty chat cell returns empty text without calling Localization.Get.
        if (string.IsNullOrEmpty(sKey))
            return string.Empty;

        string sValue = Localization.Get(sKey);
        sValue = CommonInfo.modifyText(sValue);
        return sValue;
    }
}
