/*
 * Fills a building card from buildingInfo when refresh is called. Start does nothing, so
 * buildingInfo must be set before refresh. Every widget is optional and is skipped when
 * unassigned. The category name, icon and description come from EstateManager, and owner nicknames
 * come from PlayerCache through callbacks that write into the labels later.
 */
using UnityEngine;


public class BuildingItem : MonoBehaviour {

    public UILabel buildingNameLabel;
    public UILabel descriptionLabel;
    public UILabel estateTypeLabel;
    public UILabel ownerLabel;
    public UILabel typeWithOwnerLabel;

    public UISprite estateTypeIcon;
    public UISprite levelSp;

    [Header("Dynamic Load")]
    public BuildingInfo buildingInfo;

    void Start()
    {
        
    }

	void Update () {
	
	}

    public void refresh()
    {
        if(null != this.estateTypeIcon)
        {
            this.estateTypeIcon.spriteName = string.Format("ui_estate_{0}", this.buildingInfo.estateType);
        }

        if (null != this.levelSp)
        {
            // Level 0 still shows one star. d2 pads the number, so level 3 gives
            // "ui_estate_star03".
            if (0 == this.buildingInfo.level)
            {
                this.levelSp.spriteName = string.Format("ui_estate_star{0:d2}", 1);
            }
            else
            {
                this.levelSp.spriteName = string.Format("ui_estate_star{0:d2}", this.buildingInfo.level);
            }
			// Resizes the sprite to fit the newly chosen star image.
			this.levelSp.MakePixelPerfect();
        }

        string estateTypeName = EstateManager.sharedManager().getCategoryName(this.buildingInfo.estateType);

        if (null != this.estateTypeLabel)
        {
            this.estateTypeLabel.text = estateTypeName;
        }

        if(null != this.buildingNameLabel)
        {
            string name = this.buildingInfo.name;
            // A null or empty building name falls back to the category name.
            if(string.IsNullOrEmpty(name))
            {
                this.buildingNameLabel.text = estateTypeName;
            }
            else
            {
                this.buildingNameLabel.text = name;
            }
        }

        if(null != this.ownerLabel)
        {
            // Cleared first so that a previous owner's name does not stay while the fetch is
            // pending. The callback fills the label whenever PlayerCache answers.
            this.ownerLabel.text = string.Empty;
            PlayerCache.sharedCache().fetchPlayerInfo(this.buildingInfo.owner, (PlayerInfo player)=>
            {
                this.ownerLabel.text = player.nickName;
            });
        }

        if(null != this.typeWithOwnerLabel)
        {
            // Guild buildings show only the category. The user's own buildings show "我的" plus the
            // category. Other buildings show the owner's nickname, "的" and the category once the
            // nickname is fetched.
            if(EstateManager.isGuildBuilding(this.buildingInfo.estateType))
            {
                this.typeWithOwnerLabel.text = estateTypeName;
                
            }
            else
            {
                if (this.buildingInfo.owner == UserData.getId())
                {
                    this.typeWithOwnerLabel.text = string.Format("我的{0}", estateTypeName);
                }
                else
                {
                    this.typeWithOwnerLabel.text = string.Empty;
                    PlayerCache.sharedCache().fetchPlayerInfo(this.buildingInfo.owner, (PlayerInfo player ) =>
                    {
                        this.typeWithOwnerLabel.text = string.Format("{0}的{1}", player.nickName, estateTypeName);
                    } );
                }
            }
        }

        if(null != this.descriptionLabel)
        {
            this.descriptionLabel.text = EstateManager.sharedManager().getCategoryDescription(this.buildingInfo.estateType);
        }
    }
}
