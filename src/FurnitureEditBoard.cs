/*
 * Floating edit panel for one Furniture in edit mode. It shows the luxury change and updates the
 * confirm button from the position check every frame. It routes confirm, rotate, delete and taps
 * on empty space to the furniture's buy, upload, delete, resetPos and exitEditMode.
 */
using UnityEngine;

public class FurnitureEditBoard : MonoBehaviour {
    public Furniture furniture;
    public GameObject confirmBtn;
    public GameObject rotateBtn;
    public GameObject deleteBtn;
    public GameObject luxuryUpNode;
    public GameObject luxuryDownNode;
    public UILabel luxuryUpLabel;
    public UILabel luxuryDownLabel;

    protected void Awake() {
        UIEventListener.Get(confirmBtn).onClick = didPressConfirmBtn;
        UIEventListener.Get(rotateBtn).onClick = didPressRotateBtn;
        UIEventListener.Get(deleteBtn).onClick = didPressDeleteBtn;
    }

	// Use this for initialization
	void Start () {
        // menuNest goes up here and down in OnDestroy, so each live board counts once.
        VariableBridge.sharedBridge().menuNest++;

        if (furniture != null) {
            if (furniture.functional) {
                luxuryUpNode.SetActive(false);
                luxuryDownNode.SetActive(false);
                CommonUI.enableButton(deleteBtn, false, false);
            }
            else {
                int luxury = PropManager.sharedManager()
                    .getLuxury(furniture.furnitureId);
                // A purchased piece shows the luxury that deleting it would remove: with luxury 5
                // the label reads -5. A new piece shows +5 and cannot be deleted yet.
                if (furniture.purchased) {
                    luxuryDownLabel.text = string.Format("-{0}", luxury);
                    luxuryUpNode.SetActive(false);
                    luxuryDownNode.SetActive(true);
                    CommonUI.enableButton(deleteBtn, true, false);
                }
                else {
                    luxuryUpLabel.text = string.Format("+{0}", luxury);
                    luxuryUpNode.SetActive(true);
                    luxuryDownNode.SetActive(false);
                    CommonUI.enableButton(deleteBtn, false, false);
                }
            }
        }
          
        // Global click hook. It is unsubscribed in OnDestroy so a destroyed board stops receiving
        // clicks.
        UICamera.onClick += didClickAnyWhere;
	}
	
	// Update is called once per frame
	void Update () {
        if (null == furniture) {
            return;
        }
        if (furniture.isPosValid()) {
            CommonUI.enableButton(confirmBtn, true);
        }
        else {
            CommonUI.enableButton(confirmBtn, false);
        }
	}

    protected void OnDestroy() {
        UICamera.onClick -= didClickAnyWhere;
        VariableBridge.sharedBridge().menuNest--;
    }

    void didClickAnyWhere(GameObject go) {
        Debug.Log("click anywhere");
        // A click that hit no collider counts as a tap on empty space and cancels the edit. For an
        // unpurchased piece, this also destroys it.
        if (!CommonUI.isLastTouchHitAnything()) {
            cancelEdit();
        }
    }

    void didPressConfirmBtn(GameObject btn) {
        if (furniture != null) {
            if (!furniture.isPosValid()) {
                return;
            }
            if (furniture.purchased) {
                furniture.upload();
            }
            else {
                furniture.buy();
            }

            // The effect plays right away, before the server answers buy.
            furniture.showConfirmEffect();
        }
    }

    void cancelEdit() {
        if (furniture != null) {
            furniture.resetPos();
            furniture.exitEditMode();
        }
    }

    void didPressRotateBtn(GameObject btn) {
        if (furniture != null) {
            // Turns the piece a quarter turn about Y. confirmPos later rounds the angle to whole
            // degrees.
            furniture.transform.Rotate(new Vector3(0, 90, 0));
        }
    }

    void didPressDeleteBtn(GameObject btn) {
        if (furniture != null) {
            if (furniture.functional) {
                return;
            }
            if (!furniture.purchased) {
                return;
            }

            string text = string.Format(Localization.Get("deleteFurnitureConfirm"),
                PropManager.sharedManager().getPropName(furniture.furnitureId));
            var osd = OSD.showConfirmOsd(text);
            // The furniture is deleted only when the first button of the confirmation dialog is
            // pressed.
            osd.btn1Block = delegate(GameObject btn1) {
                Destroy(osd.gameObject);
                furniture.delete();
            };
        }
    }
}
