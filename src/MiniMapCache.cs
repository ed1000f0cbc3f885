/*
 * Keeps a building list on disk as one binary-serialized file under the persistent data path.
 * saveIntoCache overwrites that file. loadFromCache returns the list only if the file exists, is
 * under a day old and deserializes; otherwise it returns null.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class MiniMapCache : MonoBehaviour {

	public List<BuildingInfo> memory = new List<BuildingInfo>();
	
	// Use this for initialization
	void Start () {
	 	
	}
	
	// Update is called once per frame
	void Update () {
	 	
	}

	public void saveIntoCache (List<BuildingInfo> buildingList) {
		// A null list writes nothing, leaving any earlier cache in place.
		if (buildingList == null){
			return;
		}
		
		string owner_dir = Application.persistentDataPath + "/miniMapCache/";
		if (!Directory.Exists (owner_dir)) {
			Directory.CreateDirectory (owner_dir);
		}
		
		string path = string.Format ("{0}{1}", owner_dir, "hotBuildingList");
		FileStream sw = new FileStream(path, FileMode.Create);
		BinaryFormatter bf = new BinaryFormatter ();
		try {
			bf.Serialize(sw, buildingList);
		} catch (SerializationException e) {
			Debug.LogError("MiniMapCache=> Fail to serialize, reason:" + e.Message);
			// Rethrows after logging so the caller sees the failure. The finally block still
			// closes the stream.
			throw;
		} finally {
			sw.Close();
		}
	}
	public List<BuildingInfo> loadFromCache(){
		List<BuildingInfo> buildingList = null;
        string owner_dir = Application.persistentDataPath + "/miniMapCache/";
        string path = string.Format("{0}{1}", owner_dir, "hotBuildingList");
        
        if (!File.Exists(path)) {
            return null;
        }
        
        DateTime lastRunTime = File.GetLastWriteTime(path);
        DateTime now = DateTime.Now;
        // Age is measured from the file's last write time. A file written 25 hours ago gives
        // TotalDays of about 1.04 and is treated as stale.
        if ((now - lastRunTime).TotalDays >= 1) {
            return null;
        }
        
		FileStream sw = new FileStream(path, FileMode.Open);
		try {
			BinaryFormatter bf = new BinaryFormatter ();
			buildingList = (List<BuildingInfo>) bf.Deserialize(sw);
		} catch (SerializationException e) {
			Debug.Log("MiniMapCache=> Fail to deserialize, reason:" + e.Message);
			// A file that fails to deserialize is treated like a missing cache.
			return null;
		} finally {
			sw.Close();
		}
        
		return buildingList;
	}
}
