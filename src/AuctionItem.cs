/*
 * A row in an auction list. Start writes the auction's name, current price, rank stars and size
 * sprite into the row. A click asks the owning AuctionPanel to show the bid panel for auctionId.
 * The refresh handler redraws the row when a notification carries this same auction. OnDestroy
 * removes this object from NotificationCenter.
 */
using System;
using UnityEngine;

public class AuctionItem :
    MonoBehaviour
{
    public AuctionPanel     panel;
    public AuctionInfo      auctionInfo;
    /// <summary>
    /// Kept apart from auctionInfo; it names the row's object and is passed to the panel on click.
    /// </summary>
    public String           auctionId;
    private BuildingInfo.kSize _size;

    //下面控制器的属性
    public UILabel nameLabel;
    public UILabel cubeLabel;
    public UISprite rankSp;
    public UISprite sizeSp;
    public GameObject detailPrefab;

    void Start()
    {
        showAuctionInfo();
    }

    void Update()
    {

    }

    protected void OnDestroy()
    {
        // Unregisters this row so that no notifications reach it after destruction.
        NotificationCenter.DefaultCenter().removeObserver(this);
    }

    //显示拍卖品信息
    public void showAuctionInfo()
    {
        //拍卖品控件的名称
        gameObject.name = auctionId.ToString();

        //拍卖品名字
        string auctionName = auctionInfo.name;
        // If the name is not a valid string, the label keeps its previous text.
        if (Utils.isValidString(auctionName))
            nameLabel.text = auctionName;

        //拍卖品当前出价
        int curPirce = auctionInfo.curPrice;
        cubeLabel.text = curPirce.ToString();

        int rank = auctionInfo.rank;
        // The same 1..5 clamp as the card, so out-of-range ranks still map to an existing sprite.
        rank = Mathf.Clamp(rank, 1, 5);
        rankSp.spriteName = "ui_estate_star0" + rank;
        rankSp.MakePixelPerfect();

        //拍卖品的尺寸
        _size = auctionInfo.size;
        if (_size == BuildingInfo.kSize.size3x3)
            sizeSp.spriteName = "ui_estate_bigsquare";
        else
            sizeSp.spriteName = "ui_estate_midsquare";
    }

    //一旦点中就显示一个拍卖品的详细信息面板
    private void OnClick()
    {
        panel.showBidPanel(auctionId, true);
    }

    //刷新拍卖品所有信息
    private void didRecvNotify_refreshAuctionItem(Notification noti)
    {
        // Notifications without userInfo are ignored.
        if (noti.userInfo == null)
        {
            return;
        }

        AuctionInfo iteminfo = noti.userInfo.valueForKey<AuctionInfo>("auctionInfo");

        // Only an update for this row's own auction replaces its data and redraws it.
        if (iteminfo.auctionId == auctionInfo.auctionId)
        {
            auctionInfo = iteminfo;
            showAuctionInfo();
        }
    }
}
