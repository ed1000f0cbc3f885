/*
 * Serializable building record with placement, owner, level and decoration boxes. Upgrade and
 * max-level checks get the limits and materials for estateType from EstateManager and check the
 * inventory through UserData.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BuildingInfo {
    public UniquePos uniquePos;
    public LBSCoordinate lola;
    public int rotation;
    public string owner;
    public int estateType;
    public int rank;
    public kSize size;
    public string name;
    public int level;
    public long buildDueTime;
    public bool constructing;
    public int plateId;

    public List<BoxInfo> boxList;

    public enum kSize {
        size2x2 = 22,
        size3x3 = 33,
    }

    [System.Serializable]
    public class BoxInfo {
        public Vector3Int place;
        public int rotation;
        public int modelId;
        public int classify;
    }

    /// <summary>
    /// Returns false at or above the max level. Otherwise every material for level + 1 must be in
    /// stock, and the first shortfall returns false. An empty materials list yields true.
    /// </summary>
    public bool canUpgrade() {
        EstateManager em = EstateManager.sharedManager ();
        int maxLevel = em.getMaxLevel (estateType);
        if (level >= maxLevel) {
            return false;
        }

        List<PropInfo> materials = em.getBuildMaterials (estateType, level + 1);
        foreach (PropInfo pi in materials) {
            if (!UserData.sharedData ().isPropNumEnough (pi)) {
                return false;
            }
        }
        
        return true;
    }

    public bool isMine() {
        return UserData.getId () == owner;
    }

    public bool isLevelMax() {
        int maxLevel = EstateManager.sharedManager ().getMaxLevel (estateType);
        return level >= maxLevel;
    }

    /// <summary>
    /// Two buildings are the same when their uniquePos values are equal, whatever their level,
    /// owner or name; a null argument gives false.
    /// </summary>
    public bool isSameBuilding(BuildingInfo info) {
        if (null == info) {
            return false;
        }

        if (!uniquePos.Equals (info.uniquePos)) {
            return false;
        }

        return true;
    }
}
