/*
 * Builds the map around a geographic position and converts between longitude/latitude and scene
 * coordinates. createMapTask runs its steps in a fixed order: recycle old blocks, fetch bounds and
 * block ids from the server, refresh region data, lay out the blocks in a 3-wide grid and wait for
 * them to load, place the character, then upload the GPS position. The bounds stored by the fetch
 * feed lolaToGlobalPos and globalPosToLola, and the block list feeds findBrick, so those give
 * meaningful results only after a map has been fetched.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainSceneMap : MonoBehaviour {

	public double 	startLo; // 起始点经度
	public double 	endLo; 	 // 终点经度
	public double 	startLa; // 起始点纬度
	public double 	endLa; 	 // 终点纬度

	public int 		mapSizeX 	= MapBlock.xWidth * 3; // 地图横轴大小
	public int 		mapSizeZ 	= MapBlock.zWidth * 3; // 地图纵轴大小
	public int 		mapStartX 	= 0;					   // 地图起点X
	public int 		mapStartZ 	= 0;					   // 地图起点Z
	public GameObject mapNode;
	public GameObject blockPrefab;

	/// <summary>
	/// Filled in index order by createBlockTask and searched by findBrick; recycleBlocks walks it
	/// before createBlockTask clears it.
	/// </summary>
	public List<MapBlock>		blocks		= new List<MapBlock>();
	public Dictionary<Vector3Int, MapBrick>		bricks		= new Dictionary<Vector3Int, MapBrick>();

	// 定位
	private List<int> blockIdList = new List<int>();

#region 生命期
	void Start () {
	}

	void Update ()
	{
	}
#endregion

	/// <summary>
	/// A valid value here overrides LocationManager.gameLola before the map request, sends the
	/// beacon to a fixed far point in configMyPosition and makes uploadMyGpsTask return at once.
	/// </summary>
	public LBSCoordinate seeLola; // 想要看的地点,sight

	public IEnumerator createMapTask() 
	{
		// 1. 清除原有的根节点
		recycleBlocks();

		// 2. 请求地图信息
		yield return StartCoroutine(fetchMapInfoTask());

		// 3. 更新地区信息们
		yield return StartCoroutine(fetchRegionBasedInfo());

		// 4. 开辟网格地图
		yield return StartCoroutine(createBlockTask(blockIdList));

		// 5. 我需要移动到我所处的位置
		configMyPosition();

		// 6. 上传我当前的位置
		yield return StartCoroutine(uploadMyGpsTask());

		// 更新任务
		System.Collections.ArrayList quests = UserData.sharedData().getQuests(Quest.kType.changeLola);
		// Runs last so each change-location quest measures against the final gameLola, which the
		// map fetch may have replaced with the server's position.
		for (int i = 0; i < quests.Count; ++i)
		{
			Quest_ChangeLola quest = (Quest_ChangeLola)quests[i];
			quest.updateDistance();
		}
	}
#region 1. 请求地图信息
	IEnumerator	fetchMapInfoTask()
	{
		LocationManager manager = LocationManager.current;
		if (LocationManager.isLolaValid(seeLola))
		{
			// 先进行定位，再请求地图
			manager.gameLola.lo = seeLola.lo;
			manager.gameLola.la = seeLola.la;
			manager.gameLola.mapLayer = seeLola.mapLayer;
		}

		bool fetchMapSuccess = false;
		bool fetchMapFailed = false;
		// Each pass sends one request and waits on the two flags; only the success callback ends
		// the loop, and the failure flag is raised only when the player taps retry on the warning,
		// after which the next attempt starts five seconds later.
		while (!fetchMapSuccess) {
            HttpManager.sharedManager().fetchMap(manager.gameLola
				, (MapJson result) => {
					this.startLo 		= result.startLo;
					this.startLa 		= result.startLa;
					this.endLo 			= result.endLo;
					this.endLa 			= result.endLa;

					// region id
					manager.regionId = result.regionIndex;
					mapStartX 	= 0;
					mapStartZ 	= 0;
					Debug.LogFormat("MainSceneMap=> fetch map success, start=({0},{1}), end=({2},{3})", this.startLo, this.startLa, this.endLo, this.endLa);

					blockIdList = result.blockid;
					LBSCoordinate startLola = new LBSCoordinate(startLo, startLa);
					LBSCoordinate endLola = new LBSCoordinate(endLo, endLa);
					SocketManager.sharedManager().commitMapLola(startLola, endLola);

					// 定位判断
					double userLo = result.lo;
					double userLa = result.la;
					LBSCoordinate userLola = new LBSCoordinate(userLo, userLa);
					// The server returns where it placed the user; if that differs from the
					// requested position the player sees a hint and gameLola takes the server's
					// longitude and latitude, keeping its map layer.
					if (!userLola.Equals(manager.gameLola))
					{  // 发生变化
						ScreenHud.show(Localization.Get("fixedLolaHint"), 5);
						manager.gameLola.lo = userLo;
						manager.gameLola.la = userLa;
					}

					fetchMapSuccess = true;
				}
            	, (WWW failure) => {
					OSD osd = OSD.showWarningOsd(Localization.Get("mapLoadFailed"));
					osd.GetComponent<UIPanel>().depth = 11100;
					osd.btn1Label.text = Localization.Get("retry");
					osd.btn1Block = (go) => {
						GameObject.Destroy(osd.gameObject);
						Debug.Log("MainSceneMap=> fetch Map failed, ready to retry");
						fetchMapFailed = true;
					};
				}
            );
			// 可能重试进入，或者超时之后重连
			yield return new WaitUntil(() => {
				return fetchMapSuccess || fetchMapFailed;
			});
			// 如果发生错，进行重试
			if (fetchMapFailed)
			{
				fetchMapFailed = false;
				yield return new WaitForSeconds(5);
			}
		}
	}
#endregion
#region 3. 更新地区信息
	IEnumerator fetchRegionBasedInfo()
	{
		LocationManager manager = LocationManager.current;

		// 3.1 更新在这个地图块上收购的建筑
		bool farmedPointLoadDone = false;
		// regionIdBuf remembers the region whose farmed points were last loaded, so the refresh is
		// requested only when the fetched region changes; otherwise the wait below passes at once.
		if (manager.regionId != manager.regionIdBuf)
		{ // 如果确实不一样
			manager.regionIdBuf = manager.regionId;
			SocketManager.sharedManager().refreshUserFarmedMapPoint(
				(Hashtable successInfo) =>
				{
					farmedPointLoadDone = true;
				}, null);
		}
		else
		{
			farmedPointLoadDone = true;
		}

		// 等待farmedPoint读写完成
		yield return new WaitUntil(() => {
			return farmedPointLoadDone;
		});
		
		// 加载我的建筑信息
		bool myBuildingInfoLoadDone = false;
		UserData.sharedData().estate.fetchAllMyBuildings(manager.regionId, () => {
			myBuildingInfoLoadDone = true;
		});
		// Comparing with true reduces to waiting until the buildings callback has set the flag.
		yield return new WaitUntil(() => {
			bool allLoadDone = (true);
			return allLoadDone == myBuildingInfoLoadDone;
		});
	}
#endregion
#region 4. 创建网格地图
	IEnumerator createBlockTask(List<int> blockIdList)
	{
		// 清除原有的
		this.blocks.Clear();
		this.bricks.Clear();

		// 依次创建新的
		for (int i = 0; i < blockIdList.Count; ++i)
		{
			// A missing prefab skips that id but i still advances, so later blocks keep their grid
			// slots.
			GameObject prefab = Resources.Load("Prefab/MapBlock") as GameObject;
			if (null == prefab) {
				continue;
			}
			GameObject node = GameObject.Instantiate(prefab);
			MapBlock block = node.GetComponent<MapBlock>();
			block.blockId = blockIdList[i]; 
			block.name = string.Format("MapBlock{0}-{1}",i, blockIdList[i]);
			CommonUI.addChild(mapNode, block.gameObject);
			block.idxOnMap = i;
			block.regionId = LocationManager.current.regionId;

			// Blocks fill a 3-wide grid row by row: index 4 gives startX = xWidth and startZ =
			// zWidth, the centre cell, and index 8 the far corner.
			block.startX = i % 3 * MapBlock.xWidth;
			block.startZ = i / 3 * MapBlock.zWidth;
			block.transform.localPosition = new Vector3(block.startX, 0, block.startZ);
			this.blocks.Add(block);
		}

		// 等待地图块加载完毕
		bool dataLoadDone = false;
		while (!dataLoadDone)
		{
			yield return null;
			// Counted once per frame; with no blocks created, 0 equals 0 on the first check and
			// the wait ends after a single frame.
			int loadedCount = 0;
			foreach (MapBlock block in this.blocks)
			{
				if (block.loadDone)
				{
					++loadedCount;
				}
			}
			// This waits until every created block has finished loading.
			if (this.blocks.Count == loadedCount)
			{
				dataLoadDone = true;
			}
		}
	}
#endregion
#region 5. 我需要移动到我该有的位置
	private void configMyPosition()
	{
		// 同时移动beacon，主控制器,位置信息，摄像机
		MainSceneController sceneController = MainSceneController.sharedController();
		// Depends on the bounds stored by fetchMapInfoTask, since lolaToGlobalPos divides by the
		// start-to-end spans.
		sceneController.beaconNode.transform.position = lolaToGlobalPos(LocationManager.current.gameLola);
		sceneController.myCharacter.resetModelPos();
		sceneController.myCharacter.lola = LocationManager.current.gameLola;
		sceneController.focusOnMe(false);
		if (LocationManager.isLolaValid(seeLola))
		{ // 如果是sight灯塔时，隐藏步行点
			sceneController.beaconNode.transform.position = new Vector3(1000, 1, 1000);
		}

	}
#endregion
#region 6. 在服务器记录我的心跳
	IEnumerator	uploadMyGpsTask()
	{
		MainSceneController main = MainSceneController.sharedController();
		// Viewing a chosen location uploads nothing; otherwise the coroutine waits for the
		// server's success callback.
		if (LocationManager.isLolaValid(seeLola)) {
			yield break;
		}



		// 每隔一定时间，上传我的GPS
		bool uploadDone = false;

		// 首先收集所有参数信息
		string roadName = MainSceneController.sharedController().findNearestRoadName();
		
		SocketManager.sharedManager().commitMyGps(
			LocationManager.current.gameLola, 
			LocationManager.current.deviceLola, 
			roadName,
			(Hashtable successInfo) => {
				uploadDone = true;
			}, null
		);

		yield return new WaitUntil(() => {
			bool fetchDone = (true);
			return fetchDone == uploadDone;
		});
	}
#endregion

	// Private Function
#region 回收描述
	private	void	recycleBlocks()
	{
		foreach (MapBlock block in this.blocks)
		{
			block.recycleSelf();
		}
	}
#endregion
	public MapBrick findBrick(UniquePos pos)
	{
		foreach (MapBlock block in this.blocks)
		{
			// The first block with a matching id decides the result; a missing brick or block
			// gives null, and the key's y is always 0.
			if (block.blockId == pos.blockId) {
				Vector3Int key = new Vector3Int(pos.brickX, 0, pos.brickZ);
				MapBrick brick = null;
				block.bricks.TryGetValue(key, out brick);
				return brick;
			}
		}
		return null;
	}

	// 把经纬度转换成本地场景的坐标位置
	public Vector3 lolaToGlobalPos(LBSCoordinate lola) {
		// Linear mapping from the stored bounds: with mapSizeX 300, startLo 100.00 and endLo
		// 100.03, a longitude of 100.01 gives x = 100; latitude maps to z the same way and y is
		// fixed at 1.
		float 	lx = (float)(this.mapSizeX * (lola.lo - this.startLo) / (this.endLo - this.startLo));
		float	lz = (float)(this.mapSizeZ * (lola.la - this.startLa) / (this.endLa - this.startLa));
		return new Vector3(lx, 1, lz);
	}

	// 把场景端的坐标位置转换成网络经纬度
	public	LBSCoordinate globalPosToLola(Vector3 pos)
	{
		LBSCoordinate lola = new LBSCoordinate();
		// Inverse of lolaToGlobalPos: with the same numbers x = 100 gives back 100.01; the y
		// coordinate is ignored.
		lola.lo = startLo + ((pos.x / mapSizeX) * (endLo - startLo));
		lola.la = startLa + ((pos.z / mapSizeZ) * (endLa - startLa));
		return lola;
	}

	public void putObjNearTarget(GameObject obj, GameObject target, float range)
	{
		// insideUnitCircle scaled by range gives an offset within that radius on the x-z plane, so
		// the object keeps the target's height.
		Vector2 randPos = Random.insideUnitCircle * range;
		Vector3 pos = new Vector3(randPos.x, 0, randPos.y);
		Vector3 dstPos = target.transform.position + pos;

		// 修复
		dstPos.x = Mathf.Clamp(dstPos.x, 0, mapSizeX);
		dstPos.z = Mathf.Clamp(dstPos.z, 0, mapSizeZ);
		obj.transform.position = dstPos;
	}

	// 地图请求的返回数据
	public class MapJson
	{
		public int				regionIndex;
		public double			startLo;
		public double			startLa;
		public double			endLo;
		public double			endLa;
		public List<int>		blockid;
		public double			lo;
		public double			la;
	}
}
