/*
 * Pools MapBrick objects by brick id. A lookup removes the first pooled brick whose id matches and
 * returns it. Creation instantiates the "Brick" bundle prefab named by the id and attaches a
 * MapBrick, or gives null if the prefab is missing.
 */
using System.Collections.Generic;
using UnityEngine;

public class BrickPool : ObjectPool<MapBrick>
{
    protected override MapBrick findObjFromPool(int brickId)
    {
        MapBrick result = poolObjects.Find((MapBrick brick) =>
        {
            return brick.brickId == brickId;
        });

        if (null != result)
        {
            poolObjects.Remove(result);
        }

        return result;
    }

    protected override MapBrick createObj(int brickId)
    {
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Brick", brickId.ToString());
        if (null == prefab)
        {
            return null;
        }

        GameObject instance = (GameObject)Object.Instantiate(prefab);
        MapBrick result = instance.AddComponent<MapBrick>();
        result.brickId = brickId;

        return result;
    }
}
