/*
 * Looks up mount rows read from the "Mount" common-data CSV, each row a Hashtable, and answers
 * per-mount questions such as localized name, price, movement, model and produce costs. The static
 * constructor builds the single instance and loads the table once, and callers reach it through
 * sharedManager. Every public getter goes through getMountInfo, a linear search by the "mountId"
 * column, and returns a fixed fallback when no row matches. Getters that depend on color build
 * their column names from the color number.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MountManager
{
    /// <summary>
    /// Values start at 1, so pet is 2 and plane is 3. getMountType casts the stored "type" column
    /// straight to this enum.
    /// </summary>
    public enum kMountType : int
    {
        car   = 1,
        pet,
        plane,
    }
    private static MountManager _instance;
    private List<Hashtable> _mountList;

    /// <summary>
    /// Runs once, before the type is first used. The new instance's list is always null at this
    /// point, so the empty list is created and then replaced by the CSV result in loadMountList.
    /// </summary>
    static MountManager()
    {
        _instance = new MountManager();
        if (_instance._mountList == null)
        {
            _instance._mountList = new List<Hashtable>();
            _instance.loadMountList();
        }

    }
    public static MountManager sharedManager()
    {
        return _instance;
    }
    
    private void loadMountList()
    {
        this._mountList = Utils.readCommonDataCSV("Mount");
    }
    /// <summary>
    /// A linear scan that returns the first row whose mountId equals the argument. It returns null
    /// if no row matches or the table is null. A row without a mountId cell reads as the fallback
    /// 0.
    /// </summary>
    public Hashtable getMountInfo(int mountId)
    {
        if (this._mountList == null)
            return null;

        Hashtable kInfo = null;
        foreach (Hashtable kValue in this._mountList)
        {
            int nId = kValue.valueForKey<int>("mountId", 0);
            if (nId != mountId)
                continue;

            kInfo = kValue;
            break;
        }
        return kInfo;
    }
    public string getMountName(int mountId, int color)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return string.Empty;

        // The color picks the column; for example, color 2 reads mountColor2Name. The cell holds a
        // localization key, not display text.
        string name = string.Format("mountColor{0}Name", color);
        string value = kInfo.valueForKey<string>(name, string.Empty);
        return Localization.Get(value);
    }
    public string getDescription(int mountId, int color)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return string.Empty;

        string name = string.Format("description{0}", color);
        string value = kInfo.valueForKey<string>(name, string.Empty);
        return Localization.Get(value);
    }
    public int getPrice(int mountId)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return 0;

        string name = "unlockPrice";
        int value = (int)kInfo.valueForKey< int >(name, 0);
        return value;
    }
    public List<PropInfo> getProduceConsume(int mountId, int color)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return null;

        List<PropInfo> kList = new List<PropInfo>();
        // Each color has up to three resource slots; for example, color 1, slot 2 reads color1Rsc2
        // and color1Rsc2Number. A slot is skipped when its id or its count is 0, so gaps between
        // slots are allowed. An unknown mount returns null, but a known mount with no filled slot
        // returns an empty list.
        for (int i = 1; i <= 3; i++)
        {
            string propName = string.Format("color{0}Rsc{1}", color, i);
            int propId = (int)kInfo.valueForKey<int>(propName, 0);
            if (propId == 0)
                continue;
            
            string numberName = string.Format("color{0}Rsc{1}Number", color, i);
            int number = (int)kInfo.valueForKey<int>(numberName, 0);
            if (number == 0)
                continue;

            PropInfo kPropInfo = new PropInfo(propId, (int)number);
            kList.Add(kPropInfo);
        }
        return kList;
    }
    public float getMoveDistance(int mountId)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return 0f;

        string name = "moveRange";
        // moveRange is read as an int and then widened to float, unlike moveSpeed, which is read
        // as a float.
        float value = kInfo.valueForKey<int>(name, 0);
        return value;
    }
    public float getMoveSpeed(int mountId)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return 0f;

        string name = "moveSpeed";
        float value = kInfo.valueForKey<float>(name, 0f);
        return value;
    }
    public kMountType getMountType(int mountId)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return kMountType.car;

        int value = kInfo.valueForKey<int>("type", (int)kMountType.car);
        return (kMountType)value;
    }
    public int getModelId(int mountId)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("modelId", 0);
    }
    public int getSkillId(int mountId)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("skillId", 0);
    }
    public int getDemandReputation(int mountId)
    {
        Hashtable kInfo = this.getMountInfo(mountId);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("demandReputation", 0);
    }
}
