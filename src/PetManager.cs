/*
 * Provides pet attributes from the "Pet" CSV, which is loaded into a single shared instance when
 * the type is first used. getPetInfo finds a row by its "id" column, and every getter falls back
 * to 0 or empty text for an unknown pet. The name and description cells hold localization keys.
 * Piece counts are stored in a separate column for each target level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PetManager
{
    private static PetManager instance;
    private List<Hashtable> dataList;

    /// <summary>
    /// No null check guards this load; the read runs once, unconditionally.
    /// </summary>
    static PetManager()
    {
        instance = new PetManager();
        instance.loadDataList();
    }
    public static PetManager sharedManager()
    {
        return instance;
    }
    
    private void loadDataList()
    {
        this.dataList = Utils.readCommonDataCSV("Pet");
    }
    public int getPetNum()
    {
        if (this.dataList == null)
            return 0;
        return this.dataList.Count;
    }
    public Hashtable getPetInfo(int petId)
    {
        // Guards against a table that did not load, so the getters return their fallbacks instead
        // of throwing.
        if (this.dataList == null)
            return null;
        for (int i = 0; i < this.dataList.Count; i++)
        {
            Hashtable kInfo = this.dataList[i];
            int id = kInfo.valueForKey<int>("id", 0);
            if (id == petId)
                return kInfo;
        }
        return null;
    }
    public int getModelId(int petId)
    {
        Hashtable kInfo = this.getPetInfo(petId);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("modelId", 0);
    }
    public int getModelColor(int petId)
    {
        Hashtable kInfo = this.getPetInfo(petId);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("modelColor", 0);
    }
    public string getPetName(int petId)
    {
        Hashtable kInfo = this.getPetInfo(petId);
        if (kInfo == null)
            return string.Empty;

        string value = kInfo.valueForKey<string>("petName", string.Empty);
        return Localization.Get(value);
    }
    public string getDescription(int petId)
    {
        Hashtable kInfo = this.getPetInfo(petId);
        if (kInfo == null)
            return string.Empty;

        string value = kInfo.valueForKey<string>("description", string.Empty);
        return Localization.Get(value);
    }
    public int getPieceId(int petId)
    {
        Hashtable kInfo = this.getPetInfo(petId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("pieceId", 0);
    }
    public int getPieceNum(int petId, int dstLevel)
    {
        Hashtable kInfo = this.getPetInfo(petId);
        if (kInfo == null)
            return 0;

        // The target level selects the column; for example, dstLevel 3 reads pieceNumLv3. A level
        // with no such column gives the fallback 0.
        string keyStr = string.Format("pieceNumLv{0}", dstLevel);
        return kInfo.valueForKey<int>(keyStr, 0);
    }
    public int getMedalId(int petId)
    {
        Hashtable kInfo = this.getPetInfo(petId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("medalId", 0);
    }
}
