/*
 * Runs the building customization scene. Awake registers this controller on the shared bridge,
 * runs its enter callback and hooks the leave button; Start clones the main-scene building into
 * the environment node with customization enabled. Choosing a shop item calls
 * findValidAddBoxPlaces, which spawns clickable placeholders on grid cells that pass the
 * emptiness, support and roof checks; clicking one hands a box to the operation board through
 * tryBox or tryDoor and enters edit mode. editBox selects an existing box and swaps it on a second
 * pick. exitEditMode undoes placeholders, dark effects and the touch lock, and OnDestroy runs the
 * exit callback and clears the bridge.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingCustomizeController : MonoBehaviour {

	// properties
	public GameObject scene = null;
	public GameObject environmentNode = null;
	public GameObject leaveBtn = null;
	public GameObject goodsBtn = null;
	public GameObject buildingPrefab = null;
	public ExterialShop shop = null;
	public MapBuilding building = null;
	public MapBuilding buildingInMainScene = null;
	public int estateType = 1;
	public bool editMode = false;
	public BuildingBoxOperationBoard operationBoard = null;

	// data
	public List<BuildingBoxPlaceholder> boxPlaceholderList = new List<BuildingBoxPlaceholder>();

	// variable bridge
	VariableBridge.BuildingCustomizeSceneBridge _bridge = null;

	// class methods
	public static BuildingCustomizeController sharedController() {
		// Returns the controller that Awake stored on the bridge, so callers such as the shop's
		// Start only find it after this component has awoken.
		return VariableBridge.sharedBridge().buildingCustomizeSceneBridge.sceneController;
	}

	/// <summary>
	/// Registration happens in Awake because Unity runs every Awake before any Start, so other
	/// components can rely on sharedController in their Start.
	/// </summary>
	protected void Awake() {

		// get variable bridge
		_bridge = VariableBridge.sharedBridge().buildingCustomizeSceneBridge;

		// set current controller
		_bridge.sceneController = this;

		// call onEnter
		if (null != _bridge.onEnter) {
			_bridge.onEnter();
		}

		// bind events
		UIEventListener.Get(leaveBtn).onClick += didPressLeaveBtn;
	}

	// Use this for initialization
	void Start() {

		// get building
		buildingInMainScene = _bridge.buildingInMainScene;

		// generate container and building
		GameObject buildingNode = GameObject.Instantiate(buildingPrefab) as GameObject;
		CommonUI.addChild(environmentNode, buildingNode);
		building = buildingNode.GetComponent<MapBuilding>();
		// The copy shares the main-scene building's info and position; buildingInMainScene is kept
		// so the operation board can reload it after a server change succeeds.
		building.buildingInfo = buildingInMainScene.buildingInfo;
		building.buildingPos = buildingInMainScene.buildingPos;
		building.model.centerPivot = true;
		building.enableCustomize = true;
		initEnvironment();
		// bind event
		UICamera.onClick += didClickAnywhere;
	}

	// Update is called once per frame
	void Update() {
	}

	/// <summary>
	/// UICamera.onClick is a static event, so without this unbinding a destroyed controller would
	/// keep receiving clicks.
	/// </summary>
	protected void OnDestroy() {
		// unbind event
		UICamera.onClick -= didClickAnywhere;

		// call onExit
		if (null != _bridge.onExit) {
			_bridge.onExit();
		}
		// clear bridge
		_bridge.clearBridge();
	}

	/// <summary>
	/// A click that hits nothing works as a cancel: in edit mode it presses the board's cancel,
	/// otherwise it removes shown placeholders and restores the box touch that
	/// findValidAddBoxPlaces disabled.
	/// </summary>
	void didClickAnywhere(GameObject go) {
		Debug.Log("BuildingCustomScene=> click anywhere");
		if (CommonUI.isLastTouchHitAnything()) {
			return;
		}
		if (editMode) {
			if (operationBoard.gameObject.activeInHierarchy) {
				operationBoard.didPressCancelBtn();
			}
		}
		else {
			if (boxPlaceholderList.Count > 0) {
				clearBoxPlaceholder();
				building.model.enableAllBoxTouch();
			}
		}
	}

	/// <summary>
	/// The environment prefab is chosen by building size; if it cannot be loaded, the scene simply
	/// has no environment.
	/// </summary>
	void initEnvironment() {
		string environmentName;
		if (BuildingInfo.kSize.size3x3 == building.buildingInfo.size) {
			environmentName = "BuildingCustomizeEnvironment 3x3";
		}
		else {
			environmentName = "BuildingCustomizeEnvironment 2x2";
		}
		GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Buildings", environmentName);
		if (null == prefab) {
			return;
		}
		GameObject node = GameObject.Instantiate(prefab) as GameObject;
		CommonUI.addChild(environmentNode, node);
		node.transform.localPosition = new Vector3(0, -0.5f, 0);
	}

	// MARK - user actions

	void didPressLeaveBtn(GameObject btn) {
		Director.popScene("BuildingCustomizeScene");
	}

	/// <summary>
	/// Clearing old placeholders and disabling box touch first means only the new placeholders
	/// react to clicks. For a door, an existing door gets a single placeholder at its origin that
	/// previews the new model; with no door, the search falls through to the grid scan with height
	/// 1.
	/// </summary>
	public void findValidAddBoxPlaces(int exterialId) {
		int classify = ExterialManager.sharedManager().getExterialClassify(estateType, exterialId);
		int boxModelId = ExterialManager.sharedManager().getExterialModelId(estateType, exterialId);
		// clear
		clearBoxPlaceholder();
		building.model.disableAllBoxTouch();
		// door
		if ((int)ExterialManager.kClassify.door == classify) {
			// only exist one door
			// find door
			BuildingBox door = building.model.findDoor();
			if (null != door) {
				BuildingBoxPlaceholder placeholder = createBoxPlaceholder(door.originPlace);
				UIEventListener.Get(placeholder.gameObject).onClick = (GameObject go) => {
					tryDoor(door, boxModelId);
				};
				boxPlaceholderList.Add(placeholder);
				return;
			}
		}
		// find valid places
		int xSize, ySize, zSize;
		// The footprint is 3x3 or 2x2, and the height depends on the classify; for example, a roof
		// on a 2x2 building scans 2*2*4 = 16 cells.
		if (BuildingInfo.kSize.size3x3 == building.buildingInfo.size) {
			xSize = 3;
			zSize = 3;
		}
		else {
			xSize = 2;
			zSize = 2;
		}
		// determin ySize
		switch ((ExterialManager.kClassify)classify) {
			case ExterialManager.kClassify.landingField:
			case ExterialManager.kClassify.roof:
				ySize = 4;
				break;

			case ExterialManager.kClassify.door:
				ySize = 1;
				break;

			default:
				ySize = 3;
				break;
		}
		for (int y = 0; y < ySize; y++) {
			for (int z = 0; z < zSize; z++) {
				for (int x = 0; x < xSize; x++) {
					Vector3Int place = new Vector3Int(x, y, z);
					// A cell qualifies only if it is empty, rests on the ground or on a box, and
					// is not directly on a roof box; windows and refrigerators also skip the
					// ground floor.
					if (!isPlaceEmpty(place)) {
						continue;
					}
					if (isPlaceInMidAir(place)) {
						continue;
					}
					if (isPlaceAboveRoof(place)) {
						continue;
					}
					// check if place is on first floor
					if ((ExterialManager.kClassify.window == (ExterialManager.kClassify)classify)
						|| (ExterialManager.kClassify.refrigerator == (ExterialManager.kClassify)classify)
					) {
						if (isPlaceOnFirstFloor(place)) {
							continue;
						}
					}
					// create placeholder
					BuildingBoxPlaceholder placeholder = createBoxPlaceholder(place);
					// place is declared inside the loop, so each lambda captures its own cell.
					UIEventListener.Get(placeholder.gameObject).onClick = (GameObject go) => {
						tryBox(boxModelId, classify, place);
					};
					boxPlaceholderList.Add(placeholder);
				}
			}
		}
	}

	/// <summary>
	/// The placeholder is parented to the building model so that its localPosition equals the grid
	/// coordinates; the collider and UIEventListener make it clickable.
	/// </summary>
	BuildingBoxPlaceholder createBoxPlaceholder(Vector3Int place) {
		GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Buildings", "BuildingBoxPlaceholder");
		GameObject node = GameObject.Instantiate(prefab) as GameObject;
		CommonUI.addChild(building.model.gameObject, node);
		node.transform.localPosition = place.toVector3();
		NGUITools.AddMissingComponent<BoxCollider>(node);
		node.AddComponent<UIEventListener>();
		BuildingBoxPlaceholder placeholder = node.AddComponent<BuildingBoxPlaceholder>();
		return placeholder;
	}

	/// <summary>
	/// Compares against each box's originPlace, not currentPlace, and scans every box on each call.
	/// </summary>
	bool isPlaceEmpty(Vector3Int place) {
		BuildingBox[] boxes = building.model.GetComponentsInChildren<BuildingBox>();
		if (null != boxes) {
			for (int i = 0; i < boxes.Length; i++) {
				BuildingBox box = boxes[i];
				if (box.originPlace.Equals(place)) {
					return false;
				}
			}
		}
		return true;
	}

	bool isPlaceOnFirstFloor(Vector3Int place) {
		return (0 == place.y);
	}


	/// <summary>
	/// A cell on the ground is always supported; any higher cell is mid-air when the cell below is
	/// empty, e.g. (1,2,0) with nothing at (1,1,0).
	/// </summary>
	bool isPlaceInMidAir(Vector3Int place) {
		// check if place is on first floor
		if (isPlaceOnFirstFloor(place)) {
			return false;
		}
		// check below place
		Vector3Int belowPlace = place.add(0, -1, 0);
		if (isPlaceEmpty(belowPlace)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The mid-air and ground checks run first, so getBox is only called for supported upper cells;
	/// the result is true only when the box directly below reports isRoof.
	/// </summary>
	bool isPlaceAboveRoof(Vector3Int place) {
		// check if place is on any box
		if (isPlaceInMidAir(place)) {
			return false;
		}
		// check if place is on first floor
		if (isPlaceOnFirstFloor(place)) {
			return false;
		}
		// check below place
		Vector3Int belowPlace = place.add(0, -1, 0);
		BuildingBox belowBox = building.model.getBox(belowPlace);
		if (null == belowBox) {
			return false;
		}
		// check if below box is roof
		if (belowBox.isRoof()) {
			return true;
		}
		return false;
	}

	void clearBoxPlaceholder() {
		foreach (BuildingBoxPlaceholder placeholder in boxPlaceholderList) {
			GameObject.Destroy(placeholder.gameObject);
		}
		boxPlaceholderList.Clear();
	}

	/**
	 * find swapable boxes and mark the other boxes with dark effect
	 */
	void findSwapableBox(BuildingBox box) {
		BuildingBox[] boxes = building.model.GetComponentsInChildren<BuildingBox>();
		if (null != boxes) {
			for (int i = 0; i < boxes.Length; i++) {
				if (box.canSwapWithBox(boxes[i])) {
					boxes[i].cancelDark();
				}
				else {
					boxes[i].showDark();
				}
			}
		}
	}

	/// <summary>
	/// The first click creates a new box at the cell in tryNew mode; later clicks while the board
	/// still holds a box only move it there.
	/// </summary>
	public void tryBox(int boxModelId, int classify, Vector3Int place) {
		if (null == operationBoard.box) {
			// create box model
			operationBoard.box = building.model.createBoxModel(boxModelId, classify, place, 0);
			operationBoard.mode = BuildingBoxOperationBoard.kMode.tryNew;
			enterEditMode();
		}
		else {
			operationBoard.box.changePlace(place, false);
		}
	}

	/// <summary>
	/// Ignored while placeholders are shown, so the add and edit flows never mix. The first pick
	/// selects a box; a later pick swaps it if allowed, then recomputes the dark marks from the
	/// selected box's new place.
	/// </summary>
	public void editBox(BuildingBox box) {
		// check if placeholder exist
		if (boxPlaceholderList.Count > 0) {
			return;
		}
		if (null == operationBoard.box) {
			operationBoard.box = box;
			operationBoard.mode = BuildingBoxOperationBoard.kMode.edit;
			box.showHighlight();
			findSwapableBox(box);
			enterEditMode();
		}
		else {
			// check if box can swap
			if (operationBoard.box.canSwapWithBox(box)) {
				swapBox(operationBoard.box, box, true);
				findSwapableBox(operationBoard.box);
			}
		}
	}

	/// <summary>
	/// Only previews the model on the existing door; the board's cancel restores it with resetModel
	/// and resetPlace.
	/// </summary>
	public void tryDoor(BuildingBox door, int tryModelId) {
		door.tryModel(tryModelId);
		operationBoard.box = door;
		operationBoard.mode = BuildingBoxOperationBoard.kMode.tryNew;
		enterEditMode();
	}

	/// <summary>
	/// Hiding the leave and goods buttons keeps the scene from being left or a new item from being
	/// picked in the middle of an edit.
	/// </summary>
	public void enterEditMode() {
		editMode = true;
		// show operation board
		operationBoard.gameObject.SetActive(true);
		// hide edit btn
		leaveBtn.SetActive(false);
		goodsBtn.SetActive(false);
		AudioPlayer.current.playSound("pressBtn", 1.0f);
	}

	/// <summary>
	/// The operation board calls this after confirm, cancel and delete, so it also restores
	/// placeholders, dark effects and box touch.
	/// </summary>
	public void exitEditMode() {
		editMode = false;
		// hide operation board
		operationBoard.gameObject.SetActive(false);
		// show edit btn
		leaveBtn.SetActive(true);
		goodsBtn.SetActive(true);
		clearBoxPlaceholder();
		building.model.cancelAllBoxDark();
		building.model.enableAllBoxTouch();
	}

	/**
	 * swap place of box1 with box2
	 */
	void swapBox(BuildingBox box1, BuildingBox box2, bool animated) {
		// Copies box1's place before box1 moves, so box2 can still receive the old value.
		Vector3Int tempPlace = box1.currentPlace.clone();
		box1.changePlace(box2.currentPlace, animated);
		box2.changePlace(tempPlace, animated);
		// play sound
		AudioPlayer.current.playSound("swapBuildingBox", 1.0f);
	}
}
