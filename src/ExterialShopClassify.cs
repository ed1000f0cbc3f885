/*
 * Category tab whose background and highlight sprites and whose label text all come from its
 * classify number in Start.
 */
using UnityEngine;
using DG.Tweening;

public class ExterialShopClassify : MonoBehaviour {

    public int classify;

    public UILabel nameLabel;
    public UISprite frontSp;

    // Use this for initialization
    void Start () {
        // For classify 3 the background becomes "ui_rebuild_type30" and the highlight
        // "ui_rebuild_type31".
        GetComponent<UISprite> ().spriteName = string.Format ("ui_rebuild_type{0}0", classify);
        frontSp.GetComponent<UISprite> ().spriteName = string.Format ("ui_rebuild_type{0}1", classify);
        string name = ExterialManager.sharedManager().getClassifyName (classify);
        gameObject.name = name;
        nameLabel.text = name;
    }
    
    // Update is called once per frame
    void Update () {
    }

    public void setSelected(bool val) {
        frontSp.enabled = val;
    }
}
