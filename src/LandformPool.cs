using UnityEngine;

/// <summary>
/// Reuses the map's scenery pieces by landform id; a new one is made from the Landform bundle's
/// prefab named after the id.
/// </summary>
public class LandformPool : ObjectPool<Landform>
{
    protected override Landform createObj(int landformId)
    {
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Landform", landformId.ToString());
        if (null == prefab)
        {
            return null;
        }

        GameObject instance = (GameObject)Object.Instantiate(prefab);
        Landform result = instance.AddComponent<Landform>();
        result.landformId = landformId;

        return result;
    }
}
