/*
 * MapBlock builds one square block of the map. It lays out a 25 by 25 grid of pooled bricks from a
 * comma-separated id string, then places landforms, road plates, auction fields, buildings,
 * resource points and enemy points on that grid. Start reads the BlockCache, and fetchBlockInfo
 * takes the basic info from the cache or from an HTTP fetch before createBlockTask lays out the
 * bricks over several frames and starts each layer fetch. Each cached layer is tried first; a
 * network reply is built and then written back to the cache. Later layers attach themselves to the
 * brick found at their x,z cell, and loadDone waits only for landforms.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.Collections.Generic;
using System;

public class MapBlock : MonoBehaviour
{
	public int			regionId;
	public int			blockId;
	public int			idxOnMap;
	public float		startX;
	public float		startZ;
	public double		startLo;
	public double		endLo;
	public double		startLa;
	public double		endLa;
	public string		brickStr;
	public List<BuildingInfo>	buildingList;

	public GameObject	brickNode;
	public GameObject	auctionFieldNode;
	public GameObject	buildingNode;
	public GameObject	landformNode;
	public GameObject	roadNameNode;
	public GameObject	resourcePointNode;
	public GameObject   enemyPointNode;

	/// <summary>
	/// Keyed by local cell (x, 0, z). The building, auction and landform placement methods look up
	/// bricks here by the same key.
	/// </summary>
	public Dictionary<Vector3Int, MapBrick>	bricks = new Dictionary<Vector3Int, MapBrick>();
	/// <summary>
	/// The grid has xWidth * zWidth = 625 cells, so brickStr must hold at least 625 comma-separated
	/// ids.
	/// </summary>
	public static int		xWidth = 25;
	public static int		zWidth = 25;
	public static float		yHeight = 1.0f;

	private BlockCache	    _cache;

	/// <summary>
	/// brickLoadDone is set after the grid is built. landformLoadDone gates loadDone, and
	/// buildingLoadDone stops the building retry loop.
	/// </summary>
	public bool			brickLoadDone;
	public bool			landformLoadDone;
	public bool			buildingLoadDone;
	public bool			loadDone;

	/// <summary>
	/// These toggles are read once in createBlockTask after the bricks are laid, so changing them
	/// later has no effect on this block.
	/// </summary>
	public bool			loadBuilding = true;
	public bool			loadAuction = true;
	public bool			loadResource = true;
	public bool			loadEnemy = true;

	public bool			recordBrick = true;

	[Header("Landform")] public List<Landform>	landforms = new List<Landform>();

	public List<RoadPlate>	roadNames		  = new List<RoadPlate>();

	// Use this for initialization
	void Start () 
	{
		// A BlockCache must be on the same GameObject. It is deserialized before fetchBlockInfo so
		// the load calls can see stored data.
		_cache = GetComponent<BlockCache>();
		_cache.deserialize();
		fetchBlockInfo();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void recycleSelf()
	{
		Destroy(gameObject);
	}

	void fetchBlockInfo()
	{
		// A cache hit skips the network and builds the grid straight away.
		if (_cache.loadBasicInfo())
		{
			StartCoroutine(createBlockTask());
		}
		else
		{
			HttpManager.sharedManager().fetchMapBlock(blockId, regionId, 
				(result) => 
				{    
					// Unity's overloaded == treats a destroyed MonoBehaviour as null, so a reply
					// arriving after recycleSelf is dropped.
					if (null == this)
					{
						return;
					}
						
					brickStr = result["blockData"].ValueAsString();
					startLo = result["startLo"].ValueAsDouble();
					startLa = result["startLa"].ValueAsDouble();
					endLo = result["endLo"].ValueAsDouble();
					endLa = result["endLa"].ValueAsDouble();

					// The cache is written only after the fields above have been set from the
					// reply.
					_cache.saveBasicInfo();
					StartCoroutine(createBlockTask());
				},
				(failure) =>
				{
					// No bricks are built and brickLoadDone stays false, but loadDone still
					// becomes true.
					loadDone = true;
				}
			);
		}
	}

	IEnumerator createBlockTask()
	{
		var brickIdList = brickStr.Split(',');
		for (int i = 0; i < xWidth * zWidth; i++)
		{
			// Entry i is the brick id for cell i. A non-numeric entry or a short list makes this
			// throw and stops the coroutine.
			int brickId = Convert.ToInt32(brickIdList[i]);

            MapBrick brick = ObjectPool<MapBrick>.current.getObj(brickId);
			// An id the pool cannot supply leaves that cell out of both dictionaries, so later
			// lookups find no brick there.
			if (null == brick)
			{
				continue;
			}

            CommonUI.addChild(brickNode, brick.gameObject);

			// Row-major layout. For example, i = 130 gives x = 130 % 25 = 5 and z = 130 / 25 = 5.
			Vector3 localPos = new Vector3(i % xWidth, 0, i / xWidth);
			brick.transform.localPosition = localPos;

            brick.name = string.Format("{0}({1},{2})", brickId, localPos.x, localPos.z);
			brick.block = this;
			brick.uniquePos = new UniquePos(regionId, blockId, Mathf.RoundToInt(localPos.x), Mathf.RoundToInt(localPos.z));

			Vector3Int localPlace = new Vector3Int(localPos);
			bricks[localPlace] = brick;

			// This is read after parenting and setting the local position, so the world key
			// includes the block's own placement.
			Vector3Int globalPlace = new Vector3Int(brick.transform.position);
			MainSceneController.sharedController().mapBuilder.bricks[globalPlace] = brick;

			// The coroutine yields after i = 124, 249, 374, 499 and 624, spreading the 625 bricks
			// over five chunks of 125.
			if (i % 125 == 124)
			{
				yield return 0;
			}
		}

		brickLoadDone = true;
		
		//加载地貌建筑
		fetchLandformList();

		if (loadAuction)
		{
			fetchAuctionFields();
		}

		//加载建筑物
		if (loadBuilding)
		{
			fetchBuildingList();
		}

		//加载采集点
		if (loadResource)
		{
			fetchResourcePoint();
		}

        if (loadEnemy)
        {
            fetchEnemyPoint();
        }

		// This holds until landformLoadDone is true. Buildings, auctions, resource points and
		// enemy points are not waited for.
		yield return new WaitUntil(() => 
			{
				bool test = true;
				return test == landformLoadDone;
			}
		);

		loadDone = true;
	}

	void fetchBuildingList()
	{
		// When the cache cannot supply the list, the socket server is asked.
		if (!_cache.loadBuildingList())
		{
			SocketManager.sharedManager().fetchBlockBuildings(blockId, regionId, 
				(successInfo) =>
				{
					if (null == this)
					{
						return;
					}

					// A retry can produce more than one reply. The first reply to build the list
					// wins, and later ones are ignored.
					if (buildingLoadDone)
					{
						return;
					}

					buildingList = successInfo.valueForKey("buildingList", (List<BuildingInfo>)null);
					createBuildings();

					_cache.saveBuildingList();
				},
				null
			);
		}
		else
		{
			createBuildings();
		}

		// Whichever path ran, another call is queued with 5f and repeats while buildingLoadDone is
		// false. After a cache hit, createBuildings has already set the flag, so the queued call
		// does nothing.
		Loom.QueueOnMainThread(() =>
			{
				if (null != this && !buildingLoadDone)
				{
					fetchBuildingList();
				}
			},
			5f
		);
	}

	void createBuildings()
	{
		// buildingList must be non-null here. A reply without buildingList leaves it null.
		for (int i = 0; i < buildingList.Count; i++)
		{
			BuildingInfo info = buildingList[i];
			createOneBuilding(info);
		}
		buildingLoadDone = true;
	}

	public MapBuilding createOneBuilding(BuildingInfo buildingInfo)
	{
		if (buildingInfo == null)
		{
			return null;
		}

		int x = buildingInfo.uniquePos.brickX;
		int z = buildingInfo.uniquePos.brickZ;

		int rot = buildingInfo.rotation;
		// Rotation steps are negative quarter turns. For example, rotation 1 gives -90 and
		// rotation 3 gives -270 degrees.
		int angle = rot * (-90);

		GameObject buildingPrefab = Resources.Load("Prefab/MapBuilding") as GameObject;
		GameObject building = GameObject.Instantiate(buildingPrefab);
		building.transform.parent = buildingNode.transform;
		// y = 1 places the building one unit above the brick layer at y = 0.
		building.transform.localPosition = new Vector3(x, 1, z);
		building.transform.eulerAngles = new Vector3(0, angle, 0);

		MapBuilding mapBuilding = building.GetComponent<MapBuilding>();
		mapBuilding.buildingInfo = buildingInfo;
		mapBuilding.buildingPos = buildingInfo.uniquePos;

		// A building on a cell with no brick is still created, just not linked to a brick.
		Vector3Int place = new Vector3Int(x, 0, z);
		MapBrick brick = null;
		bricks.TryGetValue(place, out brick);
		if (brick != null)
		{
			brick.building = mapBuilding;
		}

		return mapBuilding;
	}

	void fetchAuctionFields()
	{
		// There is no cache and no retry for auctions, and failures are passed as null.
		SocketManager.sharedManager().fetchEstateAuctions(3, blockId, regionId, 
			(successInfo) =>
			{
				if (null == this)
				{
					return;
				}

				List<AuctionInfo> auctionInfoList = successInfo.valueForKey("auctionList", (List<AuctionInfo>)null);
				createAuctionFields(auctionInfoList);
			},
			null
		);
	}

	void createAuctionFields(List<AuctionInfo> auctionInfoList)
	{
		// A reply without auctionList yields null, and this loop then throws.
		foreach(var obj in auctionInfoList)
		{
			AuctionInfo auctionInfo = (AuctionInfo)obj;
			// A missing prefab skips each entry in turn without creating anything.
			GameObject prefab = Resources.Load("Prefab/AuctionField") as GameObject;
			if (prefab != null)
			{
				GameObject auctionField = GameObject.Instantiate(prefab);
				auctionField.name = "AuctionField";
				CommonUI.addChild(auctionFieldNode, auctionField);
				auctionField.transform.localPosition = new Vector3(auctionInfo.uniquePos.brickX, 1, auctionInfo.uniquePos.brickZ);
				auctionField.transform.localEulerAngles = new Vector3(0, auctionInfo.rotation * (-90), 0);

				AuctionField f = auctionField.GetComponent<AuctionField>();
				f.auctionInfo = auctionInfo;
				f.block = this;

				Vector3Int place = new Vector3Int(auctionInfo.uniquePos.brickX, 0, auctionInfo.uniquePos.brickZ);
				MapBrick brick = null;
				bricks.TryGetValue(place, out brick);
				if (brick != null)
				{
					brick.auctionField = f;
				}
			}
		}
	}

	void fetchResourcePoint()
	{
		// A null list from the cache means nothing is stored, so the data is fetched.
		List<ResourcePointJson> dataList = _cache.loadResourcePointList();
		if (dataList != null)
		{
			createResourcePoint(dataList);
		}
		else
		{			
			HttpManager.sharedManager().fetchBlockResourcePoint(blockId, regionId, 
				(result) => 
				{    
					if (null == this || null == gameObject)
					{
						return;
					}

					dataList = JsonMapper.ToObject<List<ResourcePointJson>>(result["resourcePointData"].ToJson());
					
					createResourcePoint(dataList);

					_cache.saveResourcePointList(dataList);
				},
				(failure) =>
				{
					Debug.LogErrorFormat("MapBlock-{0}, resource point load failed", blockId);
				}
			);
		}
	}

	void createResourcePoint(List<ResourcePointJson> dataList)
	{
		if (dataList == null)
		{
			return;
		}
		for (int i = 0; i < dataList.Count; i++)
		{
			ResourcePointJson data = dataList[i];
			
			GameObject prefab = Resources.Load("Prefab/ResourcePoint") as GameObject;
			// A missing prefab abandons the remaining entries, unlike the auction loop, which only
			// skips them.
			if (null == prefab)
			{
				return;
			}
			
			GameObject point = GameObject.Instantiate(prefab);
			CommonUI.addChild(resourcePointNode, point);
			
			point.transform.localPosition = new Vector3(data.x, 1, data.z);

			ResourcePoint rp = point.GetComponent<ResourcePoint>();
			if (rp != null)
			{
				rp.pointId = data.id;
				rp.uniquePos = new UniquePos(regionId, blockId, data.x, data.z);
				// data.type is cast straight to the enum with no range check.
				rp.type = (ResourcePoint.kType)data.type;
			}
		}
	}

    void fetchEnemyPoint()
    {
        List<EnemyPointJson> dataList = _cache.loadEnemyPointList();
        if (dataList != null)
        {
            createEnemyPoint(dataList);
        }
        else
        {			
            HttpManager.sharedManager().fetchBlockEnemyPoint(blockId, regionId, 
                (result) => 
                {    
                    if (null == this || null == gameObject)
                    {
                        return;
                    }

                    dataList = JsonMapper.ToObject<List<EnemyPointJson>>(result["enemyPointData"].ToJson());

                    createEnemyPoint(dataList);

                    _cache.saveEnemyPointList(dataList);
                },
                (failure) =>
                {
                    Debug.LogErrorFormat("MapBlock-{0}, enemy point load failed", blockId);
                }
            );
        }
    }

    void createEnemyPoint(List<EnemyPointJson> dataList)
    {
        if (dataList == null)
        {
            return;
        }
        for (int i = 0; i < dataList.Count; i++)
        {
            EnemyPointJson data = dataList[i];

            // Enemy points are bare GameObjects with an EnemyPoint added, not prefab instances.
            GameObject point = new GameObject("EnemyPoint");

            CommonUI.addChild(enemyPointNode, point);

            point.transform.localPosition = new Vector3(data.x, 1, data.z);

            EnemyPoint rp = point.AddComponent<EnemyPoint>();
            rp.pointId = data.id;
            rp.uniquePos = new UniquePos(regionId, blockId, data.x, data.z);
            rp.enemyType = data.type;
        }
    }

	void fetchLandformList()
	{
		//优先由文件加载
		List<LandformJson> dataList = _cache.loadLandformList();
		if (dataList != null)
		{
			createLandforms(dataList);
		}
		else
		{
			HttpManager.sharedManager().fetchBlockLandform(blockId, regionId, 
				(result) => 
				{    
					if (null == this)
					{
						return;
					}

					// The cache is written only after the reply succeeds.
					dataList = JsonMapper.ToObject<List<LandformJson>>(result["landformData"].ToJson());
					
					createLandforms(dataList);

					// This save runs only if the build above returned.
					_cache.saveLandformList(dataList);
				},
				(failure) =>
				{
					// As for the block, a failed fetch still lets loadDone be set.
					landformLoadDone = true;
				}
			);
		}  
	}

	void createLandforms(List<LandformJson> dataList)
	{
		for (int i = 0; i < dataList.Count; i++)
		{
			LandformJson data = dataList[i];

			// Ids of 100000 and above are road plates. For example, 100003 becomes a road plate,
			// while 42 is taken from the Landform pool.
			if (data.id >= 100000)
			{
				createRoadPlate(data);
			}
			else
			{
				createDecoration(data);
			}
		}
		// This is set even when entries were skipped for a missing pool object or prefab.
		landformLoadDone = true;
	}

	void createDecoration(LandformJson data)
	{
		int id = data.id;
		int x = data.x;
		int z = data.z;
		int r = data.r;

		int rot = r * (-90);
		
		// A null from the pool drops this landform, so it is neither recorded nor linked to its
		// brick.
		Landform f = ObjectPool<Landform>.current.getObj(id);

		if (null == f)
		{
			return;
		}

		CommonUI.addChild(landformNode, f.gameObject);
		f.transform.localPosition = new Vector3(x, 1f, z);
		// Decorations turn by -90 per step of r, the same as buildings.
		f.transform.eulerAngles = new Vector3(0, rot, 0);
		
		landforms.Add(f);

		Vector3Int brickIdx = new Vector3Int (x, 0, z);
		MapBrick brick = null;

		bricks.TryGetValue (brickIdx, out brick);

		if (null != brick) {
			brick.landform = f;
		}
	}

	void createRoadPlate(LandformJson data)
	{
		string prefab_path = "Prefab/RoadName/Prefabs/RoadPlate";

		GameObject prefab = Resources.Load (prefab_path) as GameObject;

		if (null == prefab)
		{
			return;
		}

		int id = data.id;
		int x = data.x;
		int z = data.z;
		int r = data.r;

		int rot = 0;
		// Road plates map r as 0 to 0, 1 to 45, 2 to 90, 3 to 45, and any other value to 0
		// degrees. These angles are positive, unlike the decorations.
		switch (r) 
		{
			case 0:
				rot = 0;
			break;

			case 1:
				rot = 45;
			break;

			case 2:
				rot = 90;
			break;

			case 3:
				rot = 45;
			break;

			default:
				rot = 0;
			break;

		}

		GameObject	import = GameObject.Instantiate(prefab);

		CommonUI.addChild (roadNameNode, import);

		import.transform.localPosition	= new Vector3(x, 1.0f, z);
		import.transform.eulerAngles	= new Vector3(0, rot, 0);

		RoadPlate	plate = import.AddComponent<RoadPlate>();
		// roadId takes the landform id, which is 100000 or above.
		plate.roadId	  = id;

		roadNames.Add (plate);
	}
}

	/// <summary>
	/// LandformJson holds one landform entry: id, cell x and z, and rotation step r. JsonMapper
	/// fills it from landformData, and the list is handed to the cache.
	/// </summary>
	[Serializable]
	public class LandformJson
	{
		public int			id;
		public int			x;
		public int			z;
		public int			r;
	}
