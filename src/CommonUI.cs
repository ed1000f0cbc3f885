using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared helpers for opening screens, loading art and placing objects.
/// </summary>
public static class CommonUI
{
    /// <summary>
    /// Folder of the screen views under Resources.
    /// </summary>
    public const string kUIPrefabPath = "Prefab/UI/";

    // Blank stand-ins for art the bundles do not hold, kept under one inactive holder so that,
    // like prefabs, they take no part in the scene.
    private static GameObject _placeholderHolder;
    private static Dictionary<string, GameObject> _placeholders = new Dictionary<string, GameObject>();

    // The latest number animation of each label; an older one stops when a newer one starts.
    private static Dictionary<UILabel, int> _numberTasks = new Dictionary<UILabel, int>();
    private static int _numberTaskCnt = 0;

    #region Screens
    /// <summary>
    /// Opens the view "Prefab/UI/" + prefabName (the type's name when none is given) under parent,
    /// or under the UI camera when parent is null, and returns its T component.
    /// </summary>
    public static T createUI<T>(string prefabName = null, GameObject parent = null) where T : Component
    {
        if (string.IsNullOrEmpty(prefabName))
        {
            prefabName = typeof(T).Name;
        }

        GameObject ui = createUI(prefabName, parent);
        if (null == ui)
        {
            return null;
        }

        T result = ui.GetComponent<T>();
        if (null == result)
        {
            Debug.LogErrorFormat("CommonUI=> view {0} has no {1}", prefabName, typeof(T).Name);
        }
        return result;
    }

    /// <summary>
    /// Opens the view "Prefab/UI/" + prefabName under parent, or under the UI camera when parent is
    /// null. Returns null when there is no such view.
    /// </summary>
    public static GameObject createUI(string prefabName, GameObject parent = null)
    {
        GameObject prefab = Resources.Load<GameObject>(kUIPrefabPath + prefabName);
        if (null == prefab)
        {
            Debug.LogError("CommonUI=> view not found: " + kUIPrefabPath + prefabName);
            return null;
        }

        if (null == parent)
        {
            parent = getUIRoot();
        }

        GameObject ui;
        if (null != parent)
        {
            ui = NGUITools.AddChild(parent, prefab);
        }
        else
        {
            ui = (GameObject)Object.Instantiate(prefab);
        }
        ui.name = prefabName;
        return ui;
    }

    /// <summary>
    /// The object screens open under by default: the UI camera, else the first UI root.
    /// </summary>
    private static GameObject getUIRoot()
    {
        if (null != UICamera.mainCamera)
        {
            return UICamera.mainCamera.gameObject;
        }
        if (UIRoot.list.Count > 0)
        {
            return UIRoot.list[0].gameObject;
        }
        return null;
    }

    /// <summary>
    /// Size of the UI root in UI pixels: its height and the width that the UI camera's aspect gives.
    /// </summary>
    public static Vector2 getUIRootSize()
    {
        if (UIRoot.list.Count == 0 || null == UICamera.mainCamera)
        {
            return new Vector2(Screen.width, Screen.height);
        }
        float height = UIRoot.list[0].activeHeight;
        float width = height * UICamera.mainCamera.aspect;
        return new Vector2(width, height);
    }

    /// <summary>
    /// Turns a button on or off: a button that is off takes no touches; with changeColor it also
    /// shows its disabled look.
    /// </summary>
    public static void enableButton(GameObject button, bool enable, bool changeColor = true)
    {
        if (null == button)
        {
            return;
        }

        Collider collider = button.GetComponent<Collider>();
        if (null != collider)
        {
            collider.enabled = enable;
        }

        if (changeColor)
        {
            UIButton uiButton = button.GetComponent<UIButton>();
            if (null != uiButton)
            {
                uiButton.isEnabled = enable;
            }
        }
    }

    /// <summary>
    /// Whether the last touch hit any collider, UI or scene object.
    /// </summary>
    public static bool isLastTouchHitAnything()
    {
        return null != UICamera.lastHit.collider;
    }

    /// <summary>
    /// Counts the label's number up or down to the given one over duration seconds, after delay.
    /// A label that is not active shows the number at once.
    /// </summary>
    public static void changeNumberTo(UILabel label, long number, float duration = 1f, float delay = 0f)
    {
        if (null == label)
        {
            return;
        }

        _numberTaskCnt++;
        _numberTasks[label] = _numberTaskCnt;

        if (!label.gameObject.activeInHierarchy || duration <= 0f)
        {
            label.text = number.ToString();
            return;
        }
        label.StartCoroutine(changeNumberTask(label, number, duration, delay, _numberTaskCnt));
    }

    private static IEnumerator changeNumberTask(UILabel label, long number, float duration, float delay, int taskId)
    {
        if (delay > 0f)
        {
            yield return new WaitForSeconds(delay);
        }

        long from = 0;
        long.TryParse(label.text, out from);

        float time = 0f;
        while (time < duration)
        {
            if (!isLatestNumberTask(label, taskId))
            {
                yield break;
            }
            time += Time.deltaTime;
            float t = Mathf.Clamp01(time / duration);
            long value = from + (long)((number - from) * (double)t);
            label.text = value.ToString();
            yield return null;
        }

        if (isLatestNumberTask(label, taskId))
        {
            label.text = number.ToString();
            _numberTasks.Remove(label);
        }
    }
    private static bool isLatestNumberTask(UILabel label, int taskId)
    {
        int latest;
        return null != label && _numberTasks.TryGetValue(label, out latest) && latest == taskId;
    }
    #endregion

    #region Avatar
    /// <summary>
    /// Shows the default head for the player's sex, then the player's own head icon once it has
    /// been downloaded.
    /// </summary>
    public static void loadPlayerAvatar(PlayerInfo playerInfo, UITexture avatar)
    {
        if (null == playerInfo || null == avatar)
        {
            return;
        }

        avatar.mainTexture = getDefaultAvatar(playerInfo.sex);

        string headIconUrl = null;
        if (null != playerInfo.userResourse)
        {
            playerInfo.userResourse.TryGetValue(UserResourseType.HeadIcon, out headIconUrl);
        }
        if (!string.IsNullOrEmpty(headIconUrl))
        {
            ImageLoader.sharedLoader().startLoading(headIconUrl, (WWW response) =>
            {
                // The texture may arrive after the screen has closed.
                if (null != avatar)
                {
                    avatar.mainTexture = response.texture;
                }
            }, null, true);
        }
    }

    public static Texture2D getDefaultAvatar(kSex sex)
    {
        if (kSex.female == sex)
        {
            return Resources.Load<Texture2D>("PlayerTexture/PlayerHeadDefault_female");
        }
        return Resources.Load<Texture2D>("PlayerTexture/PlayerHeadDefault_male");
    }
    #endregion

    #region Art
    /// <summary>
    /// The prefab bundleName/assetName (bundle folders as BundleFolderName names them), read from
    /// Resources like the other content. Art that is not there is stood for by a blank object of
    /// that name, so callers can always instantiate what they get.
    /// </summary>
    public static GameObject loadPrefabFromAssetBundle(string bundleName, string assetName)
    {
        string path = bundleName + "/" + assetName;
        GameObject prefab = Resources.Load<GameObject>(path);
        if (null != prefab)
        {
            return prefab;
        }

        GameObject blank = null;
        if (_placeholders.TryGetValue(path, out blank) && null != blank)
        {
            return blank;
        }

        if (null == _placeholderHolder)
        {
            _placeholderHolder = new GameObject("AssetBundlePlaceholders");
            _placeholderHolder.SetActive(false);
            Object.DontDestroyOnLoad(_placeholderHolder);
        }
        blank = new GameObject(assetName);
        blank.transform.parent = _placeholderHolder.transform;
        _placeholders[path] = blank;
        return blank;
    }

    /// <summary>
    /// The character model prefab "modelId_color" from the Character bundle.
    /// </summary>
    public static GameObject loadCharacterModelFromAssetBundle(int modelId, int color)
    {
        string assetName = string.Format("{0}_{1}", modelId, color);
        return loadPrefabFromAssetBundle(BundleFolderName.character, assetName);
    }
    #endregion

    #region Hierarchy
    /// <summary>
    /// Puts child under parent (at the root when parent is null) at the parent's origin, unrotated
    /// and unscaled. The layer is left as it is.
    /// </summary>
    public static void addChild(GameObject parent, GameObject child)
    {
        if (null == child)
        {
            return;
        }

        Transform t = child.transform;
        t.parent = (null != parent) ? parent.transform : null;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    /// <summary>
    /// Sets the object's layer, and with includeChildren the layer of everything under it.
    /// </summary>
    public static void changeLayer(GameObject obj, int layer, bool includeChildren = false)
    {
        if (null == obj)
        {
            return;
        }

        obj.layer = layer;
        if (includeChildren)
        {
            Transform t = obj.transform;
            for (int i = 0; i < t.childCount; i++)
            {
                changeLayer(t.GetChild(i).gameObject, layer, true);
            }
        }
    }
    #endregion

    #region Positions
    /// <summary>
    /// Whether the object's position is on screen for the main camera, edges included.
    /// </summary>
    public static bool isObjectInView(GameObject obj)
    {
        Camera cam = Camera.main;
        if (null == obj || null == cam)
        {
            return false;
        }

        Vector3 p = cam.WorldToViewportPoint(obj.transform.position);
        if (p.x < 0 || p.x > 1 || p.y < 0 || p.y > 1 || p.z < 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keeps the UI object over the scene object on screen from now on, until either is gone.
    /// </summary>
    public static void uiFollowObj(GameObject ui, GameObject target)
    {
        if (null == ui || null == target)
        {
            return;
        }

        UIFollowTarget follow = ui.GetComponent<UIFollowTarget>();
        if (null == follow)
        {
            follow = ui.AddComponent<UIFollowTarget>();
        }
        follow.target = target.transform;
        follow.gameCamera = Camera.main;
        follow.uiCamera = UICamera.mainCamera;
    }

    /// <summary>
    /// Puts the UI object once over where the scene object is on screen.
    /// </summary>
    public static void uiLayOnObj(GameObject ui, GameObject target)
    {
        Camera gameCamera = Camera.main;
        Camera uiCamera = UICamera.mainCamera;
        if (null == ui || null == target || null == gameCamera || null == uiCamera)
        {
            return;
        }

        Vector3 viewPos = gameCamera.WorldToViewportPoint(target.transform.position);
        ui.transform.position = uiCamera.ViewportToWorldPoint(viewPos);
        Vector3 localPos = ui.transform.localPosition;
        ui.transform.localPosition = new Vector3(localPos.x, localPos.y, 0f);
    }

    /// <summary>
    /// The point at height y on the line through p1 and p2 (whose heights must differ); with snip
    /// its coordinates are rounded to whole units.
    /// </summary>
    public static Vector3 get3rdPointWithY(Vector3 p1, Vector3 p2, float y, bool snip = false)
    {
        return Utils.getPointOnLine_pp(p1, p2, y, snip);
    }

    /// <summary>
    /// Turns the object so that its local x axis points at the position.
    /// </summary>
    public static void xlookAt(GameObject obj, Vector3 position)
    {
        if (null == obj)
        {
            return;
        }

        Vector3 direction = position - obj.transform.position;
        if (direction == Vector3.zero)
        {
            return;
        }
        obj.transform.rotation = Quaternion.LookRotation(direction) * Quaternion.Euler(0f, -90f, 0f);
    }
    #endregion
}
