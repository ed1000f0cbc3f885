// The start, standing in for the Unity player: it creates the first scene, runs frames in real
// time, sets up each scene that the code loads (its root objects and components only; the engine
// stand-in's serialized-field rule fills the rest) and turns typed lines into input.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace UnityPlayer
{
	public class Player
	{
		public const int frameMilliseconds = 33;

		readonly TextWriter output;
		readonly Stopwatch clock = Stopwatch.StartNew();
		double lastFrame;

		public Player(TextWriter output)
		{
			this.output = output;
		}

		public void Start()
		{
			// As Unity does, an exception that a thread of the game leaves unhandled (a socket's callback, a timer's) is logged,
			// and the game goes on.
			System.Runtime.ExceptionServices.ExceptionHandling.SetUnhandledExceptionHandler(e => { UnityEngine.Debug.LogException(e); return true; });
			Host.sceneLoader = setupScene;
			Host.sceneOnlyTypes.UnionWith(new[] { typeof(LoginSceneController), typeof(RegSceneController), typeof(CreateCharacterSceneController),
				typeof(MainSceneController), typeof(RoomSceneController), typeof(TowerSceneController), typeof(ComicsSceneController),
				typeof(BuildingCustomizeController), typeof(MainSceneCamera), typeof(Pet) });
			// A character's name board and pet are made by its own code, never by a scene or view; so is a room quest row's workbench.
			Host.keptNullFields.UnionWith(new[] { typeof(global::Player).GetField("nameBoard"), typeof(global::Player).GetField("pet"), typeof(MainSceneSkillBtn).GetField("skillRange"), typeof(RoomQuestItem).GetField("workbench") });
			// So are a model's skeleton (found on its skin) and mount (summoned), the map's cloud (made in Start), the customize scene's
			// two buildings (set in its Start) and its edit board's box (the one picked).
			Host.keptNullFields.UnionWith(new[] { typeof(Model).GetField("_skeleton", BindingFlags.Instance | BindingFlags.NonPublic), typeof(PlayerModel).GetField("mountModel"),
				typeof(MainSceneController).GetField("cloudMask"), typeof(BuildingCustomizeController).GetField("building"),
				typeof(BuildingCustomizeController).GetField("buildingInMainScene"), typeof(BuildingBoxOperationBoard).GetField("box") });
			// The device's position, "latitude,longitude", as a setting; without it the device has no fix.
			string location = Environment.GetEnvironmentVariable("UNITY_LOCATION");
			if (!string.IsNullOrEmpty(location))
			{
				string[] parts = location.Split(',');
				Host.SetLocation(double.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture),
					double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture), 10f);
			}
			setupScene(SceneName.login);
			Frame();
		}

		public void Stop()
		{
			foreach (GameObject root in Host.Roots().ToList())
				root.SendMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
			// Then, as Unity does on quitting, every object ends (OnDisable, OnDestroy).
			foreach (GameObject root in Host.Roots().ToList())
				UnityEngine.Object.DestroyImmediate(root);
		}

		/// <summary>One frame, as long as the real time since the last one.</summary>
		public void Frame()
		{
			double now = clock.Elapsed.TotalSeconds;
			Host.Frame((float)(now - lastFrame));
			lastFrame = now;
		}

		/// <summary>Runs frames in real time for the given seconds.</summary>
		public void Wait(double seconds)
		{
			double end = clock.Elapsed.TotalSeconds + seconds;
			do
			{
				System.Threading.Thread.Sleep(frameMilliseconds);
				Frame();
			} while (clock.Elapsed.TotalSeconds < end && !Host.quitRequested);
		}

		/// <summary>Runs one command line; false when it asks to quit.</summary>
		public bool Run(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
				return true;
			string argument = words.Length > 1 ? words[1] : string.Empty;
			GameObject target;
			switch (words[0])
			{
				case "quit":
					return false;
				case "show":
					output.Write(Show());
					output.WriteLine("--");
					break;
				case "wait":
					Wait(double.Parse(argument, System.Globalization.CultureInfo.InvariantCulture));
					break;
				case "key":
					Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), argument, true));
					break;
				case "click":
				case "press":
					if ((target = find(argument)) != null)
					{
						// A character of the map with no collider and no tap of its own (an enemy, a boss), or my beacon, lets
						// the tap through to the ground at its feet, which takes it at that spot.
						if ((target.GetComponent<global::Player>() != null || target.GetComponent<Beacon>() != null) && target.GetComponent<Collider>() == null && !clickable(target))
							Host.SetMouse(screenSpot(target), true);
						// A tap lands on a collider, which every button of a screen has (a blank stand-in has none).
						else if (target.GetComponent<Collider>() == null)
							target.AddComponent<BoxCollider>();
						if (!(words[0] == "click" ? UICamera.Click(target) : UICamera.Press(target)))
							output.WriteLine(argument + " takes no taps now");
					}
					break;
				case "release":
					UICamera.Release();
					break;
				case "drag":
					// A finger goes down on the object, moves DX DY pixels over a few frames (NGUI sends OnDrag each step), then lifts.
					string[] parts = argument.Split(' ');
					if (parts.Length < 3 || (target = find(string.Join(" ", parts, 0, parts.Length - 2))) == null)
						break;
					Vector2 move = new Vector2(float.Parse(parts[parts.Length - 2], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parts[parts.Length - 1], System.Globalization.CultureInfo.InvariantCulture));
					Vector3 at = screenSpot(target);
					Host.SetMouse(at, true);
					if (target.GetComponent<Collider>() == null)
						target.AddComponent<BoxCollider>();
					if (!UICamera.Press(target))
					{
						output.WriteLine(argument + " takes no taps now");
						break;
					}
					for (int step = 1; step <= 10; step++)
					{
						Host.SetMouse(at + (Vector3)(move * (step / 10f)), true);
						target.SendMessage("OnDrag", move * 0.1f, SendMessageOptions.DontRequireReceiver);
						Frame();
					}
					UICamera.Release();
					break;
				case "type":
					// Names may hold spaces ("UI Root"): the path is the longest start of the line that leads to an object.
					int cut = argument.Length;
					while (cut > 0 && lookUp(argument.Substring(0, cut)) == null)
						cut = argument.LastIndexOf(' ', cut - 1);
					UIInput field = (target = find(cut > 0 ? argument.Substring(0, cut) : argument)) == null ? null : target.GetComponent<UIInput>();
					if (field != null)
					{
						field.value = cut < argument.Length ? argument.Substring(cut + 1) : string.Empty;
						field.Submit();
					}
					else if (target != null)
						output.WriteLine("no input field at " + argument.Substring(0, cut));
					break;
				default:
					output.WriteLine("unknown command: " + words[0] + " (show, click PATH, press PATH, release, drag PATH DX DY, type PATH TEXT, key NAME, wait SECONDS, quit)");
					break;
			}
			return true;
		}

		/// <summary>The active objects that show text or take input, one a line: path, then what it shows.</summary>
		public string Show()
		{
			var text = new StringBuilder();
			foreach (GameObject root in Host.Roots())
				describe(root.transform, root.name, text);
			return text.ToString();
		}

		void describe(Transform node, string path, StringBuilder text)
		{
			if (!node.gameObject.activeSelf)
				return;
			var parts = new List<string>();
			UIInput input = node.GetComponent<UIInput>();
			UILabel label = node.GetComponent<UILabel>();
			TextMesh mesh = node.GetComponent<TextMesh>();
			if (input != null)
				parts.Add("[input] \"" + input.value + "\"");
			else if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
				parts.Add("\"" + label.text + "\"");
			else if (mesh != null && !string.IsNullOrEmpty(mesh.text))
				parts.Add("\"" + mesh.text + "\"");
			UITexture picture = node.GetComponent<UITexture>();
			if (picture != null && picture.enabled && picture.mainTexture is Texture2D image && image.EncodeToPNG().Length > 0)
				parts.Add("[picture " + image.width + "x" + image.height + "]");
			if (clickable(node.gameObject))
				parts.Add("[button]");
			if (parts.Count > 0)
				text.AppendLine(path + "  " + string.Join(" ", parts));
			// The second and later children of one name among their siblings are name#2, name#3, ...
			var seen = new Dictionary<string, int>();
			for (int i = 0; i < node.childCount; i++)
			{
				Transform child = node.GetChild(i);
				seen[child.name] = seen.TryGetValue(child.name, out int same) ? same + 1 : 1;
				describe(child, path + "/" + child.name + (seen[child.name] > 1 ? "#" + seen[child.name] : ""), text);
			}
		}

		/// <summary>Where on the screen the object stands, in pixels.</summary>
		static Vector3 screenSpot(GameObject go)
		{
			Vector3 at = Camera.main == null ? Vector3.zero : Camera.main.WorldToViewportPoint(go.transform.position);
			return new Vector3(at.x * Screen.width, at.y * Screen.height, 0);
		}

		static bool clickable(GameObject go)
		{
			UIEventListener listener = go.GetComponent<UIEventListener>();
			if (listener != null && (listener.onClick != null || listener.onPress != null))
				return true;
			return go.GetComponents<MonoBehaviour>().Any(b => b != null &&
				b.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null);
		}

		GameObject find(string path)
		{
			GameObject found = lookUp(path);
			if (found == null)
				output.WriteLine("nothing active at " + path);
			return found;
		}

		static GameObject lookUp(string path)
		{
			string[] names = path.Split(new[] { '/' }, 2);
			GameObject root = Host.Roots().FirstOrDefault(r => r.name == names[0] && r.activeSelf);
			Transform node = root == null ? null : root.transform;
			foreach (string part in names.Length == 1 ? new string[0] : names[1].Split('/'))
			{
				// name#N is the Nth child of that name among its siblings, as show prints it.
				int mark = part.LastIndexOf('#'), nth = 1;
				string name = mark > 0 && int.TryParse(part.Substring(mark + 1), out nth) ? part.Substring(0, mark) : part;
				node = node == null ? null : Enumerable.Range(0, node.childCount).Select(node.GetChild).Where(c => c.name == name).Skip(nth - 1).FirstOrDefault();
			}
			return node == null || !node.gameObject.activeInHierarchy ? null : node.gameObject;
		}

		#region Scenes
		/// <summary>The parts of a scene that start hidden and that its controller shows when their time comes.</summary>
		static readonly Dictionary<string, string[]> hiddenAtStart = new Dictionary<string, string[]> {
			{ SceneName.login, new[] { "loginPanel", "noticeBoard", "declareBoard", "progressNode" } },
			{ SceneName.room, new[] { "floorGridNode", "questNode/itemPrefab" } },
			{ SceneName.main, new[] { "transmitBtn/waitingMark", "reviveNode/quickReviveNode", "closeUiCamera", "attackGuideBubble" } },
			{ SceneName.buildingCustomize, new[] { "operationBoard" } },
			{ SceneName.towerScene, new[] { "completeDialog" } },
		};

		/// <summary>The scene's objects that stand under another of its objects: each object's path, then its parent's.</summary>
		static readonly Dictionary<string, string[]> placedAtStart = new Dictionary<string, string[]> {
			{ SceneName.main, new[] { "myCharacter", "beaconNode", "skillBtn/descriptionLabel", "skillBtn/tipBoard", "attackGuideBubble", "attackBtn" } },
		};

		/// <summary>References that the scene points at one of its objects: the component's path, its field, then the object's path.</summary>
		static readonly Dictionary<string, string[]> linkedAtStart = new Dictionary<string, string[]> {
			{ SceneName.main, new[] { "mapBuilder", "mapNode", "mapNode" } },
		};

		/// <summary>The scene's objects that hold the scene's own components: each object's path, then its components.</summary>
		static readonly Dictionary<string, string[]> madeAtStart = new Dictionary<string, string[]> {
			{ SceneName.main, new[] { "cheatNode", "CheatNode,LocationDebugger", "skillBtn", "MainSceneSkillBtn" } },
			{ SceneName.room, new[] { "questNode/itemPrefab", "RoomQuestItem" } },
		};

		/// <summary>The buttons that the scene, not the code, wires to its controller: each button's path, then the controller's method.</summary>
		static readonly Dictionary<string, string[]> wiredAtStart = new Dictionary<string, string[]> {
			{ SceneName.main, new[] { "avatarNode", "didPressPlayerHeadBtn", "homeBtn", "didPressHomeBtn", "estateBtn", "didPressEstateBtn",
				"auctionBtn", "didPressAuctionBtn", "shopBtn", "didPressShopBtn", "questBtn", "didPressQuestBtn", "backPackBtn", "didPressBackPackBtn",
				"friendBtn", "didPressFriendBtn", "chatBtn", "didPressChatBtn", "focusBtn", "didPressFocusBtn", "mapBtn", "didPressMapBtn",
				"guildBtn", "didPressGuildBtn", "emotionBtn", "didPressEmotionBtn", "petBtn", "didPressPetBtn", "locateBtn", "didPressLocateBtn",
				"uiAuctionSeeNode/auctionSeeBackBtn", "didPressAuctionSeeBackBtn", "signBtn", "didPressSignBtn",
				"reviveNode/quickReviveNode/confirmBtn", "didPressQuickReviveConfirmBtn", "reviveNode/quickReviveNode/cancelBtn", "didPressQuickReviveCancelBtn" } },
			{ SceneName.room, new[] { "storageBtn", "didPressStorageBtn" } },
		};

		/// <summary>The switches (UIToggle) that the scene wires to its controller: each one's path, then the method its onChange calls.</summary>
		static readonly Dictionary<string, string[]> toggledAtStart = new Dictionary<string, string[]> {
			{ SceneName.room, new[] { "editBtn", "didPressEditBtn" } },
		};

		/// <summary>
		/// The scenes whose controller holds the whole scene (its camera and UI) in the field named
		/// here, which the code hides while another scene is pushed over it.
		/// </summary>
		static readonly Dictionary<string, string> wholeSceneField = new Dictionary<string, string> {
			{ SceneName.main, "scene" }, { SceneName.room, "scene" },
		};

		/// <summary>What a scene's objects hold beyond placeholders: my portrait and health under the avatar node; the attack button is a button, with its cooldown ring (idle until an attack) and the ring's mask collider under it.</summary>
		static readonly Dictionary<string, Action<GameObject>> builtAtStart = new Dictionary<string, Action<GameObject>> {
			{ SceneName.main, root => {
				// The map's camera works for the scene's controller, which the camera came before.
				root.GetComponent<MainSceneController>().gameCamera.sceneController = root.GetComponent<MainSceneController>();
				// My character's beacon, which marks the beacon node while it walks away and plays away when it walks back.
				root.GetComponent<MainSceneController>().myCharacter.beaconPrefab = Resources.Load("Prefab/Beacon") as GameObject;
				// The avatar node shows my portrait and health.
				Host.Spawn("avatar", typeof(AvatarNode)).transform.SetParent(child(root, "avatarNode").transform, false);
				child(root, "attackBtn").AddComponent<UIButton>();
				GameObject ring = child(root, "attackBtn/cooldownRing");
				ring.AddComponent<UISprite>();
				RadialProgress progress = ring.AddComponent<RadialProgress>();
				progress.isActing = false;
				progress.curve = AnimationCurve.Linear(0, 0, 1, 1);
				ring.AddComponent<BoxCollider>().enabled = false;
			} },
			{ SceneName.towerScene, root => {
				// The camera looks down on me at a slant; the stages stand in a row ahead of the start point, each with its model under the model node.
				var controller = root.GetComponent<TowerSceneController>();
				controller.gameCamera = Camera.main.GetComponent<MoveableCamera>();
				controller.gameCamera.transform.position = new Vector3(0, 10, -10);
				controller.gameCamera.transform.eulerAngles = new Vector3(45, 0, 0);
				for (int i = 1; i <= 3; i++)
				{
					TowerStageItem stage = Host.Spawn("stage" + i, typeof(TowerStageItem)).GetComponent<TowerStageItem>();
					stage.transform.SetParent(root.transform, false);
					stage.transform.position = controller.startPoint.position + new Vector3(0, 0, 2 * i);
					stage.sceneController = controller;
					controller.stageItems.Add(stage);
					child(root, "stageItemModelNode/model" + i);
				}
			} },
			{ SceneName.buildingCustomize, root => {
				// The building in the middle of the scene, the exterior shop's tab and goods lists, the edit board's buttons.
				var controller = root.GetComponent<BuildingCustomizeController>();
				controller.buildingPrefab = Resources.Load("Prefab/MapBuilding") as GameObject;
				controller.shop.classifyPrefab = Resources.Load("Prefab/UI/ExterialShopClassify") as GameObject;
				controller.shop.goodsPrefab = Resources.Load("Prefab/UI/ExterialShopGoods") as GameObject;
				controller.shop.classifyScrollView.container.AddComponent<UIGrid>();
				controller.shop.goodsScrollView.container.AddComponent<UIGrid>();
				foreach (string button in new[] { "confirmBtn", "rotateBtn", "deleteBtn", "cancelBtn" })
					(child(root, "operationBoard/" + button).GetComponent<UIButton>() ?? child(root, "operationBoard/" + button).AddComponent<UIButton>())
						.onClick.Add(new EventDelegate(controller.operationBoard, "didPress" + char.ToUpper(button[0]) + button.Substring(1)));
			} },
		};

		/// <summary>
		/// The root objects of each scene that the code needs: the app's managers (kept across
		/// scenes), the main camera, the UI root with its camera, and the scene's controller under it.
		/// </summary>
		void setupScene(string scene)
		{
			if (AppDelegate.current == null)
			{
				Host.Spawn("AppDelegate", typeof(NotDestroy), typeof(AppDelegate), typeof(HttpManager), typeof(AssetBundleLoader),
					typeof(ImageLoader), typeof(LoginManager), typeof(AudioPlayer), typeof(CoroutineHelper), typeof(GuideController),
					typeof(LocationManager), typeof(PayMentManager), typeof(PhoneNativeEvent), typeof(MailBox), typeof(FacebookSDK), typeof(VariableBridge), typeof(Setting),
					typeof(Guide_FirstEnterGame), typeof(Guide_Attack), typeof(Guide_Auction), typeof(Guide_BackPack), typeof(Guide_BuildVilla), typeof(Guide_FindSb),
					typeof(Guide_FirstEnterHome), typeof(Guide_Locate), typeof(Guide_LuxuryChange), typeof(Guide_PutFurniture), typeof(Guide_SummonCat), typeof(Guide_UpgradeVilla));
				// The guides whose first step takes the accepted quest start when a quest is accepted; the others are triggered by the code.
				foreach (Guide guide in AppDelegate.current.GetComponents<Guide>())
					guide.triggerType = guide is Guide_FirstEnterGame || guide is Guide_BackPack || guide is Guide_FirstEnterHome || guide is Guide_LuxuryChange
						? Guide.kTriggerType.manually : Guide.kTriggerType.onQuestAccept;
			}
			GameObject mainCamera = Host.Spawn("Main Camera", scene == SceneName.room ? new[] { typeof(Camera), typeof(RoomSceneCamera) }
				: scene == SceneName.main ? new[] { typeof(Camera), typeof(MainSceneCamera), typeof(UICamera) }
				: scene == SceneName.towerScene ? new[] { typeof(Camera), typeof(MoveableCamera), typeof(UICamera) } : new[] { typeof(Camera) });
			mainCamera.tag = "MainCamera";
			// The map's camera looks down on it from above, at a slant.
			if (scene == SceneName.main)
			{
				mainCamera.transform.position = new Vector3(0, 20, 0);
				mainCamera.transform.eulerAngles = new Vector3(45, 0, 0);
			}
			// The map's camera sends the taps on the map's objects; it draws below the UI's camera.
			mainCamera.GetComponent<Camera>().depth = -1;
			GameObject uiRoot = Host.Spawn("UI Root", typeof(UIRoot));
			Host.Spawn("Camera", typeof(Camera), typeof(UICamera)).transform.parent = uiRoot.transform;
			// The UI's camera draws the screens, not the map's buildings: only the map's camera sends taps to them (none while it looks close).
			uiRoot.transform.Find("Camera").GetComponent<Camera>().cullingMask = ~(1 << LayerMask.NameToLayer("Building"));

			Type controller = null;
			switch (scene)
			{
				case SceneName.login: controller = typeof(LoginSceneController); break;
				case SceneName.reg: controller = typeof(RegSceneController); break;
				case SceneName.createCharacter: controller = typeof(CreateCharacterSceneController); break;
				case SceneName.main:
					controller = typeof(MainSceneController);
					Host.Spawn("SocialManager", typeof(SocialManager));
					Host.Spawn("BrickPool", typeof(BrickPool));
					Host.Spawn("LandformPool", typeof(LandformPool));
					break;
				case SceneName.room: controller = typeof(RoomSceneController); break;
				case SceneName.towerScene: controller = typeof(TowerSceneController); break;
				case SceneName.comicsScene: controller = typeof(ComicsSceneController); break;
				case SceneName.buildingCustomize: controller = typeof(BuildingCustomizeController); break;
			}
			if (controller != null)
			{
				GameObject root = Host.Spawn(scene, controller);
				root.transform.parent = uiRoot.transform;
				string[] made;
				if (madeAtStart.TryGetValue(scene, out made))
					for (int i = 0; i < made.Length; i += 2)
						remake(root, made[i], made[i + 1].Split(',').Select(name => typeof(AppDelegate).Assembly.GetType(name)).ToArray());
				// Hidden once made, so that a part that the scene both makes and hides (the room's quest row template) stays hidden.
				string[] hidden;
				if (hiddenAtStart.TryGetValue(scene, out hidden))
					foreach (string name in hidden)
						child(root, name).SetActive(false);
				string[] placed, linked;
				if (placedAtStart.TryGetValue(scene, out placed))
					for (int i = 0; i < placed.Length; i += 2)
						child(root, placed[i]).transform.SetParent(child(root, placed[i + 1]).transform, false);
				if (linkedAtStart.TryGetValue(scene, out linked))
					for (int i = 0; i < linked.Length; i += 3)
						foreach (Component component in child(root, linked[i]).GetComponents<Component>())
						{
							FieldInfo reference = component.GetType().GetField(linked[i + 1]);
							if (reference != null)
								reference.SetValue(component, child(root, linked[i + 2]));
						}
				string[] wired;
				if (wiredAtStart.TryGetValue(scene, out wired))
				{
					Component target = root.GetComponent(controller);
					for (int i = 0; i < wired.Length; i += 2)
						UIEventListener.Get(child(root, wired[i])).onClick = handler(target, wired[i + 1], child(root, wired[i]).transform);
				}
				if (toggledAtStart.TryGetValue(scene, out wired))
					for (int i = 0; i < wired.Length; i += 2)
					{
						GameObject toggle = child(root, wired[i]);
						(toggle.GetComponent<UIToggle>() ?? toggle.AddComponent<UIToggle>()).onChange.Add(new EventDelegate((MonoBehaviour)root.GetComponent(controller), wired[i + 1]));
					}
				string field;
				if (wholeSceneField.TryGetValue(scene, out field))
				{
					controller.GetField(field).SetValue(root.GetComponent(controller), uiRoot);
					mainCamera.transform.parent = uiRoot.transform;
				}
				if (scene == SceneName.room)
				{
					// The scene's camera looks down into the room from its far corner, where configRoomSize puts it.
					mainCamera.transform.eulerAngles = new Vector3(40f, 225f, 0f);
					child(root, "floorNode").AddComponent<RoomWallFloor>().isFloor = true;
					child(root, "wallNode").AddComponent<RoomWallFloor>();
					root.GetComponent<RoomSceneController>().shopkeeperPrefab = Resources.Load("Prefab/ShopKeeper") as GameObject;
					root.GetComponent<RoomSceneController>().furniturePrefab = Resources.Load("Prefab/Furniture") as GameObject;
				}
				Action<GameObject> build;
				if (builtAtStart.TryGetValue(scene, out build))
					build(root);
			}
			else
				UnityEngine.Debug.LogWarning("UnityPlayer=> scene " + scene + " has no controller here");
		}

		/// <summary>The scene's object at path, made where neither the code nor a view made it.</summary>
		static GameObject child(GameObject root, string path)
		{
			Transform node = root.transform.Find(path);
			if (node != null)
				return node.gameObject;
			int cut = path.LastIndexOf('/');
			GameObject made = new GameObject(path.Substring(cut + 1));
			made.transform.parent = cut < 0 ? root.transform : child(root, path.Substring(0, cut)).transform;
			return made;
		}

		/// <summary>The scene's object at path made again with the given components, and the scene's references pointed at it.</summary>
		static void remake(GameObject root, string path, Type[] components)
		{
			GameObject old = child(root, path);
			GameObject made = Host.Spawn(old.name, components);
			made.transform.SetParent(old.transform.parent, false);
			old.name += "(replaced)";
			foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>())
				foreach (FieldInfo field in behaviour.GetType().GetFields())
					if (field.FieldType == typeof(GameObject) && (object)field.GetValue(behaviour) == old)
						field.SetValue(behaviour, made);
			UnityEngine.Object.Destroy(old);
		}

		/// <summary>A click handler calling the controller's method (or, where it has none, that of the nearest node above the button, e.g. the revive node's), with the button or with nothing, as the method takes.</summary>
		static UIEventListener.VoidDelegate handler(Component target, string method, Transform button)
		{
			while (target.GetType().GetMethod(method) == null && (button = button.parent) != null)
				target = button.GetComponents<MonoBehaviour>().FirstOrDefault(b => b.GetType().GetMethod(method) != null) ?? target;
			MethodInfo info = target.GetType().GetMethod(method);
			if (info.GetParameters().Length == 1)
				return (UIEventListener.VoidDelegate)Delegate.CreateDelegate(typeof(UIEventListener.VoidDelegate), target, info);
			return go => info.Invoke(target, null);
		}
		#endregion
	}
}
