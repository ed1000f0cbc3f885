/*
 * Keeps a disk cache for the MapBlock on the same object. One Hashtable holds the block's bounds
 * and brick string, plus lists of buildings, landforms, resource points and enemy points, each
 * with its own save time. Every save method stamps the time, stores its part and rewrites the
 * whole table to a file named after the block's region and block ids. Call deserialize before any
 * load, since the loads read only what is already in memory. Each load measures the age of its
 * part, writes it to an elapse field, and rejects the part once it is too old.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Hashtable = System.Collections.Hashtable;

using System.Collections.Generic;
using LitJson;


public class BlockCache : MonoBehaviour
{
    /// <summary>
    /// Taken from the MapBlock on the same GameObject in Awake; every save, load and file name
    /// reads this block, so it must be present before any of them run.
    /// </summary>
    private MapBlock        _block;
    private Hashtable       _data;
    
    /// <summary>
    /// Age of each cached part at its last load, in hours except buildings in minutes; saving that
    /// part resets it to 0.
    /// </summary>
    public double           basicElapseHour;
    public double           landformElapseHour;
    public double           buildingElapseMin;
    public double           resourcePointElapseHour;
    public double           enemyPointElapseHour;
    
    
    /// <summary>
    /// Set to true only when a file was read into the table; nothing here sets it back to false.
    /// </summary>
    public bool             deserializeSuccess      = false;
    
    protected void Awake()
    {
        this._block = base.GetComponent<MapBlock>();
    }
    
    // Use this for initialization
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
    
    protected void OnDestroy()
    {
        
    }
    
    //* member data
    public Hashtable data {
        get {
            // Created lazily, so callers never get null; an empty table makes every load fail
            // because no save time is present.
            if (this._data == null) {
                this._data = new Hashtable();
            }
            return this._data;
        }
    }
    
    //****
    public void saveBasicInfo()
    {
        this.data["basicSaveTime"]      = DateTime.Now;
        this.data["blockData"]          = this._block.brickStr;
        this.data["startLo"]            = this._block.startLo;
        this.data["startLa"]            = this._block.startLa;
        this.data["endLo"]              = this._block.endLo;
        this.data["endLa"]              = this._block.endLa;
        
        // Writes the whole table, so parts saved earlier are written to disk again along with this
        // one.
        this.serialize();
        this.basicElapseHour            = 0;
    }
    
    /// <summary>
    /// Returns false if the save time is missing or 24 hours old or more, or if any later key is
    /// missing; values are copied to the block as they are read, so a false return can leave some
    /// block fields already changed.
    /// </summary>
    public bool loadBasicInfo()
    {
        if (this.data == null) {
            return false;
        }
        
        if (this.data.ContainsKey("basicSaveTime")) {
            DateTime saveTime = (DateTime)this.data["basicSaveTime"];
            TimeSpan elapseTime = DateTime.Now - saveTime;
            
            this.basicElapseHour = elapseTime.TotalHours;
            // E.g. a save 23.5 hours ago gives 23.5 and goes on, while exactly 24 hours fails.
            if (this.basicElapseHour >= 24) {
                return false;
            }
        } else {
            return false;
        }
        
        if (this.data.ContainsKey("blockData")) {
            this._block.brickStr = this.data["blockData"] as string;
            if (this._block.brickStr.isValidString() == false) {
                return false;
            }
        } else {
            return false;
        }
        
        
        if (this.data.ContainsKey("startLo")) {
            // Unboxing needs a stored double; any other boxed type throws InvalidCastException
            // here.
            this._block.startLo = (double)this.data["startLo"];
        } else {
            return false;
        }
        
        if (this.data.ContainsKey("startLa")) {
            this._block.startLa = (double)this.data["startLa"];
        } else {
            return false;
        }
        
        if (this.data.ContainsKey("endLo")) {
            this._block.endLo = (double)this.data["endLo"];
        } else {
            return false;
        }

        if (this.data.ContainsKey("endLa")) {
            this._block.endLa = (double)this.data["endLa"];
        } else {
            return false;
        }
        
        return true;
    }
    
    
    public void saveBuildingList()
    {
        this.data["buildingSaveTime"]   = DateTime.Now;
        this.data["buildingList"]       = this._block.buildingList;
        this.serialize();
        
        this.buildingElapseMin          = 0;
    }
    
    public bool loadBuildingList()
    {
        if (this.data == null) {
            return false;
        }
        
        if (this.data.ContainsKey("buildingSaveTime")) {
            DateTime saveTime = (DateTime)this.data["buildingSaveTime"];
            TimeSpan elapseTime = DateTime.Now - saveTime;
            
            this.buildingElapseMin = elapseTime.TotalMinutes;
            
            // Buildings expire much sooner: 59 minutes old still loads, 60 does not.
            if (this.buildingElapseMin >= 60) {
                return false;
            }
        } else {
            return false;
        }
        
        // Falls back to null when the key is absent, and null makes the load fail.
        this._block.buildingList = this.data.valueForKey<List<BuildingInfo>>("buildingList", null);
        if (this._block.buildingList == null) {
            return false;
        }
        
        return true;
    }
    
    public void saveLandformList(List<LandformJson> list)
    {
        this.data["landformSaveTime"]   = DateTime.Now;
        this.data["landformList"]       = list;
        this.serialize();
        
        this.landformElapseHour          = 0;
    }
    
    public List<LandformJson> loadLandformList()
    {
        if (this.data == null) {
            return null;
        }
        
        if (this.data.ContainsKey("landformSaveTime")) {
            DateTime saveTime = (DateTime)this.data["landformSaveTime"];
            TimeSpan elapseTime = DateTime.Now - saveTime;
            
            this.landformElapseHour = elapseTime.TotalHours;
            
            if (this.landformElapseHour >= 24) {
                return null;
            }
        } else {
            return null;
        }
        
        // A fresh save time with no stored list still yields null, the same result as an expired
        // one.
        List<LandformJson> list = this.data.valueForKey<List<LandformJson>>("landformList", null);
        return list;
    }
    
    public void saveResourcePointList(List<ResourcePointJson> list)
    {
        this.data["resourcePointSaveTime"]  = DateTime.Now;
        this.data["resourcePointList"]      = list;
        this.serialize();
        
        this.resourcePointElapseHour        = 0;
    }
    
    public List<ResourcePointJson> loadResourcePointList()
    {
        if (this.data == null) {
            return null;
        }
        
        if (this.data.ContainsKey("resourcePointSaveTime")) {
            DateTime saveTime = (DateTime)this.data["resourcePointSaveTime"];
            TimeSpan elapseTime = DateTime.Now - saveTime;
            
            this.resourcePointElapseHour = elapseTime.TotalHours;
            
            if (this.resourcePointElapseHour >= 24) {
                return null;
            }
        } else {
            return null;
        }
        
        List<ResourcePointJson> list = this.data.valueForKey<List<ResourcePointJson>>("resourcePointList", null);
        return list;
    }
    
    public void saveEnemyPointList(List<EnemyPointJson> list)
    {
        this.data["enemyPointSaveTime"]     = DateTime.Now;
        this.data["enemyPointList"]         = list;
        this.serialize();
        
        this.enemyPointElapseHour           = 0;
    }
    
    public List<EnemyPointJson> loadEnemyPointList()
    {
        if (this.data == null) {
            return null;
        }
        
        if (this.data.ContainsKey("enemyPointSaveTime")) {
            DateTime saveTime = (DateTime)this.data["enemyPointSaveTime"];
            TimeSpan elapseTime = DateTime.Now - saveTime;
            
            this.enemyPointElapseHour = elapseTime.TotalHours;
            
            if (this.enemyPointElapseHour >= 24) {
                return null;
            }
        } else {
            return null;
        }
        
        List<EnemyPointJson> list = this.data.valueForKey<List<EnemyPointJson>>("enemyPointList", null);
        return list;
    }
    
    /// <summary>
    /// Creates the folder when needed and overwrites the file for this region and block, e.g.
    /// region 3, block 12 gives blockCache-3_12.dat; every value in the table, list elements
    /// included, must be of a serializable type or BinaryFormatter throws.
    /// </summary>
    public void serialize()
    {
        if (this.data == null) {
            return;
        }
        
        string folderPath   = Application.persistentDataPath + "/blockCache/";
        if (Directory.Exists(folderPath) == false) {
            Directory.CreateDirectory(folderPath);
        }

        string fileName     = String.Format("{0}blockCache-{1}_{2}.dat", folderPath, this._block.regionId, this._block.blockId);
        FileStream stream   = new FileStream(fileName, FileMode.Create);
        BinaryFormatter bf  = new BinaryFormatter();
        
        try {
            bf.Serialize(stream, this._data);
        } catch (SerializationException e) {
            Debug.LogError("MapCache=> Fail to serialize, reason:" + e.Message);
            // The error is logged and rethrown to the caller; the finally block still closes the
            // file.
            throw;
        } finally {
            stream.Close();
        }
    }
    
    public void deserialize()
    {
        string folderPath   = Application.persistentDataPath + "/blockCache/";
        string fileName     = String.Format("{0}blockCache-{1}_{2}.dat", folderPath, this._block.regionId, this._block.blockId);
        // The old table is cleared first, so a missing file leaves an empty cache rather than
        // stale data.
        if (_data != null) {
            _data.Clear ();
        }
        
        if (File.Exists(fileName) == false) {
            return;
        }
        
        FileStream stream   = new FileStream(fileName, FileMode.Open);
        
        try {
            BinaryFormatter bf  = new BinaryFormatter();
            _data = (Hashtable)bf.Deserialize(stream);
        } catch (SystemException e) {
            Debug.LogError("MapCache=> Fail to deserialize, reason:" + e.Message);
            cleanCache(this._block.regionId, this._block.blockId);
            _data = null;
        } finally {
            stream.Close();
        }
        
        if (_data != null) {
            deserializeSuccess = true;
        }
    }
    
    /// <summary>
    /// Static so a file can be removed without a BlockCache instance; a missing folder or file just
    /// returns.
    /// </summary>
    static public void cleanCache(int regionId, int blockId)
    {
        string folderPath   = Application.persistentDataPath + "/blockCache/";
        if (Directory.Exists(folderPath) == false) {
            return;
        }
        
        string fileName     = String.Format("{0}blockCache-{1}_{2}.dat", folderPath, regionId, blockId);
        if (File.Exists(fileName) == false) {
            return;
        }
        
        File.Delete(fileName);
    }
    
    static public void cleanAllCache()
    {
        string folderPath   = Application.persistentDataPath + "/blockCache/";
        if (Directory.Exists(folderPath) == false) {
            return;
        }
        
        DirectoryInfo di    = new DirectoryInfo(folderPath);
        // The recursive delete removes every block's file along with the folder; serialize
        // recreates the folder on the next save.
        di.Delete(true);
    }
}
