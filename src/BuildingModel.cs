using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.Linq;

/// <summary>
/// Builds the building's visual either from individual boxes in boxList or from one prefab named by
/// modelId in the "Buildings" asset bundle.
/// </summary>
public class BuildingModel : MonoBehaviour {
	public bool madeOfBox = false;
	public int modelId = 0;
	public bool centerPivot = false;
	public MapBuilding building;

	public GameObject boxPrefab;

	private Vector3 pivotShift = Vector3.zero;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void refreshModel() {
		if (madeOfBox) {
			// Old boxes are cleared first so repeated refreshes do not stack models.
			NGUITools.DestroyChildren(transform);
			List<BuildingInfo.BoxInfo> boxList = building.buildingInfo.boxList;
			foreach (BuildingInfo.BoxInfo box in boxList) {
				Vector3Int place = box.place;
				int rotation = box.rotation;
				int bmodelId = box.modelId;
				int bclassify = box.classify;
				createBoxModel(bmodelId, bclassify, place, rotation);
			}
		} else {
			createTotalModel();
		}
		// Shifts the model back by half its footprint so it centres on its pivot: 1 unit each way
		// for a 3x3 building, 0.5 for other sizes. The previous shift is undone first, so repeated
		// refreshes do not move it again.
		transform.Translate(-pivotShift);
		pivotShift = Vector3.zero;
		if (centerPivot) {
			if (building.buildingInfo.size == BuildingInfo.kSize.size3x3) {
				pivotShift = new Vector3(-1, 0, -1);
			} else {
				pivotShift = new Vector3(-0.5f, 0, -0.5f);
			}
			transform.Translate(pivotShift);
		}
	}

	// 生成方块模型
	public BuildingBox createBoxModel(int modelId, int classify, Vector3Int place, int rotation) {
		GameObject box = GameObject.Instantiate(boxPrefab) as GameObject;
		if (box != null) {
			CommonUI.addChild(gameObject, box);
			box.name = string.Format("Box-{0}", modelId);
			box.transform.localEulerAngles = new Vector3(0, rotation, 0);
			BuildingBox bb = box.GetComponent<BuildingBox>();
			// The place is set before modelId, classify and building are assigned.
			bb.changePlace(place, false);
			bb.modelId = modelId;
			bb.classify = classify;
			bb.building = building;

			return bb;
		}

		return null;
	}

	// 生成单个模型
	private void createTotalModel() {
		NGUITools.DestroyChildren(transform);
		GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Buildings", modelId.ToString());
		if (null == prefab)
			return;
		GameObject model = GameObject.Instantiate(prefab) as GameObject;
		CommonUI.addChild(gameObject, model);
		// The model takes the building's layer so it is hit on the same layer as the building, and
		// clicks on it forward to the building.
		CommonUI.changeLayer(model, building.gameObject.layer, true);
		
		UIEventListener.Get(model).onClick = delegate(GameObject go) {
			Debug.Log("building model is hit");
			building.OnClick();
		};
	}

	// 方块拼凑相关
	// 查找该位置上的方块
	public BuildingBox getBox(Vector3Int place) {
		BuildingBox[] bbs = GetComponentsInChildren<BuildingBox>();
		if (bbs != null) {
			for (int i = 0; i < bbs.Length; i++) {
				BuildingBox item = bbs[i];
				// Matched on originPlace, the placement before any move that has not been
				// confirmed.
				if (item.originPlace.Equals(place)) {
					return item;
				}
			}
		}

		return null;
	}

	// 获取门的方块
	public BuildingBox findDoor() {
		BuildingBox[] bbs = GetComponentsInChildren<BuildingBox>();
		if (bbs != null) {
			for (int i = 0; i < bbs.Length; i++) {
				BuildingBox item = bbs[i];
				if (item.isDoor()) {
					return item;
				}
			}
		}
		
		return null;
	}

	// 获取所有子方块
	private BuildingBox[] getAllBox() {
		BuildingBox[] bbs = GetComponentsInChildren<BuildingBox>();
		return bbs;
	}

	public void resetAllBoxPlace() {
		BuildingBox[] bbs = getAllBox();
		if (bbs == null) {
			return;
		}
		for (int i = 0; i < bbs.Length; i++) {
			BuildingBox bb = bbs[i];
			if (bb != null) {
				bb.resetPlace();
			}
		}
	}

	public void confirmAllBoxPlace() {
		BuildingBox[] bbs = getAllBox();
		if (bbs == null) {
			return;
		}		
		for (int i = 0; i < bbs.Length; i++) {
			BuildingBox bb = bbs[i];
			if (bb != null) {
				bb.confirmPlace();
			}
		}
	}

	// 取消所有子方块变暗
	public void cancelAllBoxDark() {
		BuildingBox[] bbs = getAllBox();
		if (bbs == null) {
			return;
		}		
		for (int i = 0; i < bbs.Length; i++) {
			BuildingBox bb = bbs[i];
			if (bb != null) {
				bb.cancelDark();
			}
		}
	}

	public void disableAllBoxTouch() {
		BuildingBox[] bbs = getAllBox();
		if (bbs == null) {
			return;
		}
		for (int i = 0; i < bbs.Length; i++) {
			BuildingBox bb = bbs[i];
			if (bb != null) {
				bb.GetComponent<BoxCollider>().enabled = false;
			}
		}
	}

	public void enableAllBoxTouch() {
		BuildingBox[] bbs = getAllBox();
		if (bbs == null) {
			return;
		}
		for (int i = 0; i < bbs.Length; i++) {
			BuildingBox bb = bbs[i];
			if (bb != null) {
				bb.GetComponent<BoxCollider>().enabled = true;
			}
		}
	}

	// 获取模型的高度
	public float getModelHeight() {
		// For box buildings the height is the top box's current y plus one, since each box fills
		// one unit: a top box at y = 2 gives 3. This needs at least one box child. Prefab models
		// use the first BoxCollider's height, or 0 with none. Hidden boxes count too: the map's copy
		// is reloaded while the customize scene hides the map.
		float h = 0;
		if (madeOfBox) {
			List<BuildingBox> bbs = GetComponentsInChildren<BuildingBox>(true).ToList();
			bbs.Sort(delegate (BuildingBox a, BuildingBox b) {
				return b.currentPlace.y.CompareTo(a.currentPlace.y);
			});

			h = bbs[0].currentPlace.y + 1;
			Debug.Log("model height = " + h);
		} else {
			BoxCollider bc = GetComponentInChildren<BoxCollider>();
			if (bc != null) {
				h = bc.size.y;
			}
		}

		return h;
	}
}
