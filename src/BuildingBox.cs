/*
 * Represents one cell of a building, placed at an integer grid position and showing a model prefab
 * chosen by id. Both model and place follow a trial-and-commit pattern: tryModel or changePlace
 * alter what is shown, confirmModel or confirmPlace commit it, and resetModel or resetPlace go
 * back to the committed state. The swap and delete rules look up neighbouring cells through
 * building.model.getBox. The highlight and dark overlays are child objects, and showing one
 * removes the other.
 */
using UnityEngine;
using DG.Tweening;

public class BuildingBox : MonoBehaviour
{
    public int              modelId;        // 预制体编号
    public int              tryModelId;     // 尝试更换的预制体编号

    public int              classify;

    public MapBuilding      building;
    public Vector3Int       currentPlace;   // 当前位置
    public Vector3Int       originPlace;    // 之前位置

    public int              originRotation;

    // 以下是 和 Box 绑定的部件
    private GameObject      _highlight;     // 高亮显示
    private GameObject      _dark;          // 半透明显示
    private GameObject      _model;         // 模型

    void Start()
    {
        // The starting place and rotation are recorded before anything moves, so a later
        // resetPlace returns the box to where it was spawned.
        confirmPlace();
        refreshModel(modelId);
        // The collider is added so that OnClick can fire for this box.
        initTouch();
    }
    
    // Update is called once per frame
    void Update ()
    {
	    
    }

    public void resetModel()
    {
        refreshModel(modelId);
    }

    /// <summary>
    /// The parameter hides the modelId field, so only the preview changes; the committed id stays
    /// as it was until confirmModel runs.
    /// </summary>
    public void tryModel(int modelId)
    {
        tryModelId = modelId;
        refreshModel(tryModelId);
    }

    public void confirmModel()
    {
        // This commits whatever tryModelId holds. If tryModel was never called, that is the
        // field's existing value.
        modelId = tryModelId;
        gameObject.name = string.Format("Box-{0}", modelId);
    }

    /// <summary>
    /// The old model is destroyed before the new prefab is loaded. If the load fails, the box is
    /// left with no model at all.
    /// </summary>
    private void refreshModel(int modelId)
    {
        if (null != _model)
        {
            Destroy(_model);
        }

        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Buildings", modelId.ToString());
        if (null == prefab)
        {
            return;
        }

        _model = Object.Instantiate(prefab) as GameObject;
        _model.name = "Model";
        // The model is put on the building's layer so it is drawn on the same layer as the rest of
        // the building.
        CommonUI.changeLayer(_model, building.gameObject.layer, true);

        CommonUI.addChild(gameObject, _model);
    }

    private void initTouch()
    {
        BoxCollider boxCollider = NGUITools.AddMissingComponent<BoxCollider>(gameObject);
        // Moves the collider's centre up half a unit from the box's pivot.
        boxCollider.center = new Vector3(0.0f, 0.5f, 0.0f);
    }

    public void confirmPlace()
    {
        // A separate Vector3Int is built here so that originPlace does not share the currentPlace
        // object.
        originPlace = new Vector3Int(currentPlace.x, currentPlace.y, currentPlace.z);
        // The angle is rounded to whole degrees, so 89.99 is stored as 90.
        originRotation = Mathf.RoundToInt(transform.localEulerAngles.y);
    }

    public void resetPlace()
    {
        // The return move is instant rather than tweened, and currentPlace is reset to originPlace
        // along with it.
        changePlace(originPlace, false);
        transform.localEulerAngles = new Vector3(0.0f, originRotation, 0.0f);
    }

    public void changePlace(Vector3Int dst, bool animated)
    {
        if (animated)
        {
            // The tween takes 0.2 s, but currentPlace is updated straight away on the next step
            // while the transform is still moving.
            transform.DOLocalMove(dst.toVector3(), 0.2f).SetEase(Ease.InOutSine);
        }
        else
        {
            transform.localPosition = dst.toVector3();
        }

        currentPlace = dst.clone();
    }

    void OnClick()
    {
        // In customize mode a click is sent to the editor controller; otherwise it is passed on to
        // the owning building.
        if (building.enableCustomize)
        {
            BuildingCustomizeController.sharedController().editBox(this);
        }
        else
        {
            building.OnClick();
        }
    }

    /// 是否是屋顶
    public bool isRoof()
    {
        bool res = false;
        switch ((ExterialManager.kClassify)classify)
        {
            // Both roofs and landing fields count as roofs for the swap rules.
            case ExterialManager.kClassify.roof:
            case ExterialManager.kClassify.landingField:
                {
                    res = true;
                }
                break;
            default:
                break;
        }
        return res;
    }

    /// 是否是门
    public bool isDoor()
    {
        return 1 == classify;
    }

    /// 当前位置，是不是最上面一层
    public bool isCurrentOnTopFloor()
    {
        // The box is on the top floor when no box sits directly above it. For a box at (2,1,0),
        // the cell checked is (2,2,0).
        Vector3Int targetPlace = currentPlace.add(0, 1, 0);
        BuildingBox topBox = building.model.getBox(targetPlace);
        if (null == topBox)
        {
            return true;
        }

        return false;
    }

    /// 最初的位置，是不是最上面一层
    public bool isOriginOnTopFloor()
    {
        // This is the same test as above but made from the committed originPlace, which is what
        // canDelete relies on.
        Vector3Int targetPlace = originPlace.add(0, 1, 0);
        BuildingBox topBox = building.model.getBox(targetPlace);
        if (null == topBox)
        {
            return true;
        }

        return false;
    }

    public bool isCurrentOnFirstFloor()
    {
        return 0 == currentPlace.y;
    }

    /// 能否和指定的box交换位置
    public bool canSwapWithBox(BuildingBox box)
    {
        if (null == box)
        {
            return false;
        }

        if (isRoof() || box.isRoof())
        {
            // 两个要是屋顶的话，俩边必须都是顶层，且都不能在一层
            // 如果不是屋顶的直接进行比较
            if (!box.isCurrentOnTopFloor() || !isCurrentOnTopFloor())
            {
                return false;
            }

            if (box.isCurrentOnFirstFloor() || isCurrentOnFirstFloor())
            {
                return false;
            }

            // 这里无论如何携带物品的box必须不能在第三层往上了
            if (!isRoof() && box.currentPlace.y >= 3)
            {
                return false;
            }

            if (!box.isRoof() && currentPlace.y >= 3)
            {
                return false;
            }

            return true;
        }

        if (isDoor() || box.isDoor())
        {
            // A door can swap only when both boxes are on the ground floor (y = 0).
            if (isCurrentOnFirstFloor() && box.isCurrentOnFirstFloor())
            {
                return true;
            }

            return false;
        }

        // Any other pair of boxes may swap without restriction.
        return true;
    }

    public bool canDelete()
    {
        if (isDoor())
        {
            return false;
        }

        // A box can be deleted only when nothing sits above its committed position, not its
        // current one.
        if (!isOriginOnTopFloor())
        {
            return false;
        }

        return true;
    }

    public void showHighlight()
    {
        // The dark overlay is removed first. The call does nothing if a highlight already exists,
        // and it fails silently if the prefab is missing.
        cancelDark();
        if (null != _highlight)
        {
            return;
        }

        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Buildings", "BuildingBoxHighlight");
        if (null == prefab)
        {
            return;
        }

        _highlight = Object.Instantiate(prefab) as GameObject;
        _highlight.name = "Highlight";

        CommonUI.addChild(gameObject, _highlight);    
    }

    public void cancelHighlight()
    {
        if (null != _highlight)
        {
            Destroy(_highlight);
            _highlight = null;
        }
    }

    public void showDark()
    {
        // Works the same way as showHighlight, with the roles of the two overlays swapped.
        cancelHighlight();
        if (null != _dark)
        {
            return;
        }

        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Buildings", "BuildingBoxDark");
        if (null == prefab)
        {
            return;
        }

        _dark = Object.Instantiate(prefab) as GameObject;
        _dark.name = "Dark";
        
        CommonUI.addChild(gameObject, _dark);
    }

    public void cancelDark()
    {
        if (null != _dark)
        {
            Destroy(_dark);
            _dark = null;
        }
    }
}
