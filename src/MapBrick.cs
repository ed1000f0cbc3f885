using UnityEngine;

public class MapBrick : MonoBehaviour 
{
	public int			brickId;
	public MapBlock		block;
	public MapBuilding	building;
	public Landform		landform;
	public AuctionField auctionField;
	public UniquePos	uniquePos;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

    /// <summary>
    /// Clears every link to the block and its contents before returning the brick to the pool, so a
    /// reused brick carries no stale references.
    /// </summary>
    public void recycleSelf()
    {
		block = null;
		building = null;
		landform = null;
		auctionField = null;
		uniquePos = null;

        ObjectPool<MapBrick>.current.addObjToPool(this);
    }
}
