/*
 * Shows one building type as a selectable entry in the create panel, graying it out and showing
 * its unlock level when the player's level is too low. Turning its toggle on makes the owning
 * panel show that type's details and the auction field show its model.
 */
using UnityEngine;

public class BuildingCreateCategory : MonoBehaviour
{
    public UISprite         bg;
    public UISprite         front;
    public UISprite         buildingSp;
    public GameObject       lockMask;
    public UILabel          unlockLabel;
    /// <summary>
    /// Set by the panel right after creation, before Start reads it to pick the sprite and unlock
    /// level.
    /// </summary>
    public int              buildingType;
    
    public BuildingCreatePanel  panel;
    
    private UIToggle            _toggle;
    
    protected void Awake()
    {
        this._toggle = this.GetComponent<UIToggle>();
    }
    
    // Use this for initialization
    void Start()
    {
        buildingSp.spriteName = string.Format("ui_estate_{0}", buildingType.ToString());
        int unlockLevel = EstateManager.sharedManager().getUnlockLevel(buildingType);
        if (UserData.sharedData().basic.level < unlockLevel) {
            bg.color = Color.gray;
            buildingSp.color = Color.gray;
            this.lockMask.SetActive(true);
            this.unlockLabel.text = string.Format("Lv.{0}", unlockLevel);
        }
        
        if (this.buildingType == 30100) {
            // 引导建别墅教程
            GuideController.current.triggerBuildVillaGuide(Guide_BuildVilla.kStep.selectVilla, this.gameObject);
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
    
    public void didChangeToggle()
    {
        if (null == this._toggle) {
            return;
        }
        
        // Only turning the toggle on acts; the locked look does not stop selection, and the
        // panel's own checks decide whether building is allowed.
        if (this._toggle.value) {
            this.panel.showCategoryDetail(this.buildingType);
            this.panel.auctionField.showBuildingModel(this.buildingType);
        }
    }
}
