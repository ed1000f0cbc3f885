/*
 * Lists the building types the player may place on the current auction field and shows cost, build
 * time and a build button for the chosen one. On Start it fills the grid with
 * BuildingCreateCategory entries, which call showCategoryDetail when toggled. That method sets
 * selectedCategory and consumeList, which showBuildMaterials and checkBuildable then read, and the
 * result enables or disables the build button. While enabled, the panel holds one count in the
 * shared menuNest.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class BuildingCreatePanel : MonoBehaviour
{
    public AuctionField     auctionField;
    public UIGrid           categoryContainer;
    /// <summary>
    /// Building type of the entry last shown; startBuild receives it when the button is pressed.
    /// </summary>
    public int              selectedCategory        = 0;
    
    [Header("Detail Board")]
    public GameObject       detailBoard;
    public UISprite         buildingSp;
    public UILabel          categoryLabel;
    public UILabel          descriptionLabel;
    public UILabel          timeLabel;
    public UILabel          buildBtnLabel;
    public GameObject       buildBtn;
    
    public List<PropItem>   materialItems;
    public List<PropInfo>   consumeList;
    
    public bool             buildable               = true;
    
    protected void Awake()
    {
        // Hidden until a category is picked, so its contents always belong to a selected type.
        this.detailBoard.SetActive(false);
        
        UIEventListener.Get(this.buildBtn).onClick = this.didPressBuildBtn;
    }
    
    // Use this for initialization
    void Start()
    {
        this.initCategoryBoard();
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
    
    protected void OnEnable()
    {
        // Paired with the decrement in OnDisable so the shared count stays balanced however often
        // the panel is toggled.
        VariableBridge.sharedBridge().menuNest++;
    }
    
    protected void OnDisable()
    {
        VariableBridge.sharedBridge().menuNest--;
    }
    
    public void didPressBackBtn()
    {
        this.auctionField.exitInspectMode();
    }
    
    private void initCategoryBoard()
    {
        EstateManager estateManager = EstateManager.sharedManager();
        // Clears earlier entries so repeated calls do not stack duplicates.
        NGUITools.DestroyChildren(this.categoryContainer.transform);
        // A type is listed only if it is buildable, its size equals the auction field's size, and,
        // for guild buildings, the player is the guild captain.
        for (int i = 0; i < estateManager.getCategoryNum(); ++i) {
            Hashtable category = estateManager.categoryList[i];
            int buildingType = estateManager.getCategoryTypeId(category);
            bool buildable = estateManager.isBuildable(buildingType);
            if (buildable == false) {
                continue;
            }
            
            BuildingInfo.kSize size = estateManager.getCategorySize(buildingType);
            if (size != this.auctionField.auctionInfo.size) {
                continue;
            }
            
            // 非会长不能建造有组织类型的建筑
            if (EstateManager.isGuildBuilding(buildingType) && !UserData.sharedData().isGuildCaptain()) {
                continue;
            }
            
            BuildingCreateCategory bcc = CommonUI.createUI<BuildingCreateCategory>("BuildingCreateCategory", this.categoryContainer.gameObject);
            bcc.buildingType = buildingType;
            bcc.panel = this;
        }
        // Rearranges the grid after its children have changed.
        this.categoryContainer.Reposition();
    }
    
    public void showCategoryDetail(int buildingType)
    {
        this.selectedCategory = buildingType;
        
        this.detailBoard.SetActive(true);

        EstateManager estateManager = EstateManager.sharedManager();
        
        string name             = estateManager.getCategoryName(buildingType);
        this.categoryLabel.text = name;

        this.descriptionLabel.text  = estateManager.getCategoryDescription(buildingType);
        this.buildingSp.spriteName  = string.Format("ui_estate_{0}", buildingType.ToString());
        
        //* attr
        this.consumeList            = estateManager.getBuildMaterials(buildingType, 1);
        this.showBuildMaterials();
        this.checkBuildable();
        
        //* build time
        int buildTimeSec            = estateManager.getBuildTime(buildingType, 1);
        // Seconds become a TimeSpan for formatting, e.g. 3700 gives 1 hour, 1 minute and 40
        // seconds.
        TimeSpan ts                 = new TimeSpan(0, 0, buildTimeSec);
        string str                  = TimeBar.timeSpanToSmartChinese(ts);

        this.timeLabel.text         = str;

        if (buildingType == 30100) {
            // 引导建别墅教程
            GuideController.current.triggerBuildVillaGuide(Guide_BuildVilla.kStep.startBuild, this.buildBtn);
        }
    }

    private void showBuildMaterials()
    {
        // Every slot is cleared first so a previously shown type's materials do not linger.
        foreach (PropItem propItem in this.materialItems) {
            propItem.reset();
        }
        
        if (null == this.consumeList) {
            return;
        }
        
        // Fills slots in order; materialItems must have at least as many slots as there are costs,
        // or indexing throws.
        for (int i = 0; i < consumeList.Count; ++i) {
            PropItem    propItem    = this.materialItems[i];
            PropInfo    propInfo    = this.consumeList[i];
            
            propItem.prop           = propInfo;
            propItem.refresh();
            propItem.checkPropNumEnough();
        }
    }
    
    /// <summary>
    /// Recomputed on each selection: a level below the unlock level fails at once; otherwise the
    /// first prop the player lacks fails; with no costs the type is buildable.
    /// </summary>
    private void checkBuildable()
    {
        this.buildable              = true;
        int unlockLevel = EstateManager.sharedManager().getUnlockLevel(this.selectedCategory);
        if (UserData.sharedData().basic.level < unlockLevel) {
            this.buildable          = false;
        } else {
            for (int i = 0; i < consumeList.Count; ++i) {
                PropInfo propInfo   = consumeList[i];
                if (!UserData.sharedData().isPropNumEnough(propInfo)) {
                    this.buildable  = false;
                    break;
                }
            }
        }
        
        CommonUI.enableButton(this.buildBtn, this.buildable, false);
    }
    
    public void didPressBuildBtn(GameObject go)
    {
        // Uses the flag from the last checkBuildable, so a press does nothing when the level or
        // materials fall short.
        if (this.buildable) {
            this.auctionField.startBuild(selectedCategory);
        }
    }
    
}
