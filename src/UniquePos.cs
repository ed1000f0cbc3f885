/*
 * A map position made of region, block, brick X and Z, and map layer, usable as a hash key because
 * equality and hashing both use exactly these five fields. Positions can be built field by field,
 * with the current map layer, or from a Hashtable.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class UniquePos
{
    public int brickX;
    public int brickZ;
    public int blockId;
    public int regionId;
    public int mapLayer;
    public UniquePos ()
    {
    }

    public UniquePos (int regionId, int blockId, int brickX, int brickZ, int mapLayer)
    {
        this.brickX = brickX;
        this.brickZ = brickZ;
        this.blockId = blockId;
        this.regionId = regionId;
        this.mapLayer = mapLayer;
    }

    public UniquePos (int regionId, int blockId, int brickX, int brickZ)
    {
        this.brickX = brickX;
        this.brickZ = brickZ;
        this.blockId = blockId;
        this.regionId = regionId;
        // Takes the layer from LocationManager.current at construction, so that object must
        // already exist.
        this.mapLayer = LocationManager.current.mapLayer;
    }

    public UniquePos (Hashtable posInfo)
    {
        regionId = posInfo.valueForKey<int> ("regionId");
        blockId = posInfo.valueForKey<int> ("blockId");
        brickX = posInfo.valueForKey<int> ("x");
        brickZ = posInfo.valueForKey<int> ("z");
        // Keys x and z fill brickX and brickZ. mapLayer is the only key read with an extra
        // argument, 1.
        mapLayer = posInfo.valueForKey<int> ("mapLayer", 1);
    }

    public override int GetHashCode ()
    {
        // Combines the five fields with seeds 17 and 23. The arithmetic wraps on overflow in C#'s
        // default unchecked context. The fields are public, so changing one after the object is
        // used as a key changes its hash.
        int hash = 17;
        hash = hash * 23 + brickX.GetHashCode ();
        hash = hash * 23 + brickZ.GetHashCode ();
        hash = hash * 23 + blockId.GetHashCode ();
        hash = hash * 23 + regionId.GetHashCode ();
        hash = hash * 23 + mapLayer.GetHashCode ();
        return hash;
    }

    public override bool Equals (object o)
    {
        if (o is UniquePos) {
            return Equals ((UniquePos)o);
        }

        // Any argument that is not a UniquePos falls back to reference equality.
        return base.Equals (o);
    }

    public bool Equals (UniquePos pos)
    {
        if (pos == null) {
            return false;
        }
        if (brickX == pos.brickX && brickZ == pos.brickZ && blockId == pos.blockId && regionId == pos.regionId && mapLayer == pos.mapLayer) {
            return true;
        }
        return false;
    }
}
