/*
 * Answers item (prop) questions from the "Prop" CSV: localized name and description, icon file,
 * production data, price, quality, display order and where the item can be obtained. A singleton
 * loads the table once in its static constructor, and every getter finds its row through
 * getPropInfo, a linear search by the "id" column. For an unknown id the getters return 0, empty
 * text, white quality, "none" for the icon, an empty list for approaches, or null for produce
 * costs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PropManager
{
    private static PropManager _instance;
    private List<Hashtable> _propList;

    static PropManager()
    {
        _instance = new PropManager();
        if (_instance._propList == null)
            _instance.loadPropList();
    }
    public static PropManager sharedManager()
    {
        return _instance;
    }
    
    private void loadPropList()
    {
        this._propList = Utils.readCommonDataCSV("Prop");
    }
    public int getPropNum()
    {
        if (this._propList == null)
            return 0;
        return this._propList.Count;
    }
    public Hashtable getPropInfo(int propId)
    {
        // getPropNum returns 0 for a table that did not load, so the index stays in range and the
        // result is null.
        for (int i = 0; i < this.getPropNum(); i++)
        {
            Hashtable kInfo = this._propList[i];
            int id = kInfo.valueForKey<int>("id", 0);
            if (id == propId)
                return kInfo;
        }
        return null;
    }
    public string getPropName(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return string.Empty;

        string sKey = kInfo.valueForKey<string>("name", string.Empty);
        string sValue = Localization.Get(sKey);
        return sValue;
    }
    public string getPropIconName(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        // An unknown prop and a missing fileName cell both give "none".
        if (kInfo == null)
            return "none";

        return kInfo.valueForKey<string>("fileName", "none");
    }
    public string getPropDescription(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return string.Empty;

        string sKey = kInfo.valueForKey<string>("description", string.Empty);
        string sValue = Localization.Get(sKey);
        // The description is localized first and then passed through CommonInfo.modifyText, the
        // same two steps NpcManager applies to chat lines.
        sValue = CommonInfo.modifyText(sValue);
        return sValue;
    }
    public int getProduceNumber(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("prodNumber", 0);
    }
    public int getPower(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("power", 0);
    }
    public int getProduceTime(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("prodTime", 0);
    }
    public int getPropPrice(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return 0;

        // The column name is capitalized "Price", unlike the other columns, which start in lower
        // case.
        return kInfo.valueForKey<int>("Price", 0);
    }
    public int getDisplayOrder(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("order", 0);
    }
    public PropInfo.kQuality getQuality(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return PropInfo.kQuality.white;

        return kInfo.valueForKey<PropInfo.kQuality>("quality", PropInfo.kQuality.white);
    }
    public int getLuxury(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("luxury", 0);
    }
    public List<string> getPropApproach(int propId)
    {
        List<string> kList = new List<string>();
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return kList;

        // Checks GetWay1 to GetWay3 in order. A slot is skipped if its key is empty or its
        // localized string is empty, so the list holds only non-empty lines, in slot order.
        for (int i = 1; i <= 3; i++)
        {
            string keyStr = string.Format("GetWay{0}", i);
            keyStr = kInfo.valueForKey<string>(keyStr, string.Empty);
            if (!string.IsNullOrEmpty(keyStr))
            {
                string value = Localization.Get(keyStr);
                if (!string.IsNullOrEmpty(value))
                    kList.Add(value);
            }
        }
        return kList;
    }
    public List<PropInfo> getProduceConsume(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return null;

        List<PropInfo> kList = new List<PropInfo>();
        // Four recipe slots: ids in Rsc1 to Rsc4 and counts in RscNumber1 to RscNumber4. Here the
        // index comes after "Number", unlike the mount columns such as color1Rsc1Number. Slots
        // with id 0 or count 0 are skipped. An unknown prop returns null, not an empty list.
        for (int i = 1; i <= 4; i++)
        {
            string propName = string.Format("Rsc{0}", i);
            int propId_ = (int)kInfo.valueForKey<int>(propName, 0);
            if (propId_ == 0)
                continue;
            
            string numberName = string.Format("RscNumber{0}", i);
            int number = (int)kInfo.valueForKey<int>(numberName, 0);
            if (number == 0)
                continue;

            PropInfo kPropInfo = new PropInfo(propId_, (int)number);
            kList.Add(kPropInfo);
        }
        return kList;
    }
    public int getProduceWorkbench(int propId)
    {
        Hashtable kInfo = this.getPropInfo(propId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("workbench", 0);
    }
}
