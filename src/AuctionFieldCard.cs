/*
 * A popup card that shows one auction and lets the user bid on it. Start fills in the fixed
 * details, then shows one of three views (not started, bidding, ended) based on the auction's
 * times. Time bars move between views on their own: the start bar switches to bidding, and the bid
 * bar refetches the auction before showing the end view. The bid button checks building capacity,
 * the one-auction limit and coins, then bids the current price plus one step. A successful bid
 * updates user data, records this auction in the estate, redraws the view and updates auction
 * quests.
 */
using System.Collections;
using UnityEngine;

public class AuctionFieldCard :
    MonoBehaviour
{
    /// <summary>
    /// Assigned by the creator right after createUI, such as AuctionField.OnClick; Start reads it,
    /// so it must be set before the first frame.
    /// </summary>
    public AuctionInfo auctionInfo;

    public UISprite  rankSp;
    public UISprite  sizeSp;
    public UILabel   sizeLabel;
    public UILabel   nameLabel;
    public UILabel   curPriceLabel;

    [Header("Start")]
    public GameObject startNode;
    public UILabel startTimeLabel;
    public TimeBar startTimeBar;

    [Header("Bid")]
    public GameObject bidNode;

    public GameObject bidBtn;
    public UILabel   curUserLabel;
    public UILabel   stepPriceLabel;
    public UILabel   bidTimeLabel;
    public TimeBar   bidTimeBar;

    [Header("End")]
    public GameObject endNode;

    public UILabel   winnerLabel;

    protected void Awake()
    {
        // The handler is registered in Awake, so it is in place before Start draws anything.
        UIEventListener.Get(bidBtn).onClick = didPressBidBtn;
    }

    void Start()
    {
        showBasicInfo();
        checkStatus();
    }

    void Update()
    {
    }
    
    private void showBasicInfo()
    {
        if (auctionInfo == null)
        {
            return;
        }

        nameLabel.text      = auctionInfo.name;
        curPriceLabel.text  = auctionInfo.curPrice.ToString();

        int rank = auctionInfo.rank;
        // Rank is clamped to 1..5 before building the sprite name; for example, rank 7 gives
        // "ui_estate_star05" and rank 0 gives "ui_estate_star01".
        rank = Mathf.Clamp(rank, 1, 5);
        rankSp.spriteName = "ui_estate_star0" + rank;
        rankSp.MakePixelPerfect();

        if (auctionInfo.size == BuildingInfo.kSize.size3x3)
        {
            sizeLabel.text = Localization.Get("bigSize");
        }
        else
        {
            sizeLabel.text = Localization.Get("midSize");        
        }
    }

    private void checkStatus()
    {
        // All three nodes are hidden first, so exactly one is active after the branch below.
        startNode.SetActive(false);
        bidNode.SetActive(false);
        endNode.SetActive(false);

        if (!auctionInfo.isAuctionStart())
        {
            bidWillStart();
        } 
        else if(!auctionInfo.isAuctionEnd())
        {
            bidRunning();
        }
        else
        {
            bidEnd();
        }
    }

    private void bidWillStart()
    {
        startNode.SetActive(true);

        curPriceLabel.text = auctionInfo.curPrice.ToString();

        // When the start time passes, the card switches to the bidding view in place without
        // refetching.
        startTimeBar.onComplete.action = () =>
        {
            bidRunning();
        };
        startTimeBar.startProgress(auctionInfo.startTime);
    }

    private void bidRunning()
    {
        // startNode is hidden here because this method is also reached from bidWillStart's
        // completion callback.
        startNode.SetActive(false);
        bidNode.SetActive(true);

        curUserLabel.text   = auctionInfo.curUserName;
        stepPriceLabel.text = auctionInfo.stepPrice.ToString();
        curPriceLabel.text  = auctionInfo.curPrice.ToString();

        bidTimeBar.onComplete.action = () =>
        {
            // Refetches when the due time passes so the end view shows the final winner and price.
            SocketManager.sharedManager().fetchAuctionInfo(auctionInfo.auctionId,
                (Hashtable successInfo) =>
                {
                    auctionInfo = successInfo.valueForKey<AuctionInfo>("auctionInfo");
                    bidEnd();
                },
                (Hashtable failureInfo) =>
                {

                });
        };
        bidTimeBar.startProgress(auctionInfo.dueTime);
    }

    private void bidEnd()
    {
        // startNode is already hidden by checkStatus or bidRunning, so only bidNode needs hiding.
        bidNode.SetActive(false);
        endNode.SetActive(true);

        winnerLabel.text = auctionInfo.curUserName;
        curPriceLabel.text = auctionInfo.curPrice.ToString();
    }

#region Callback

    public void didPressBidBtn(GameObject btn)
    {
        UserData.Estate estate = UserData.sharedData().estate;
        // Once the estate holds its maximum number of buildings, the certificate panel opens
        // instead of a bid.
        if (estate.buildingList.Count >= estate.buildingNumMax)
        {
            EstateCertificatePanel panel = CommonUI.createUI<EstateCertificatePanel>(null);
            return;
        }

        string auctionId = UserData.sharedData().estate.auctionId;
        // The user may track only one auction at a time; bidding on a different one is refused
        // with a warning.
        if (auctionId != AuctionInfo.kAuctionIdNone && auctionId != auctionInfo.auctionId)
        {
            OSD.showWarningOsd(Localization.Get("hasAuction"));
            return;
        }

        // Only the difference over the user's earlier bid must be covered. For example, curPrice
        // 1000, stepPrice 100 and myPrice 600 give price 1100, which needs at least 500 coins.
        int price = auctionInfo.curPrice + auctionInfo.stepPrice;
        if (UserData.sharedData().basic.coin < price - auctionInfo.myPrice)
        {
            NotEnoughMoneyWarning cashWarning = CommonUI.createUI<NotEnoughMoneyWarning>(null);
            cashWarning.moneyType = kMoneyType.coin;
            return;
        }

        LoadingPanel.show();
        SocketManager.sharedManager().commitBid(auctionInfo.auctionId, price,
            (Hashtable successInfo) => 
            {
                UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);

                AudioPlayer.current.playSound("bid");

                auctionInfo = successInfo.valueForKey<AuctionInfo>("auctionInfo");
                // Records this auction as the user's tracked one, which AuctionField.Start and the
                // check above compare against.
                UserData.sharedData().estate.auctionId = auctionInfo.auctionId;
                // If the bid ended the auction, the auction is fetched again before redrawing so
                // the end view has final data.
                if (auctionInfo.isAuctionEnd())
                {
                    SocketManager.sharedManager().fetchAuctionInfo(auctionInfo.auctionId,
                        (Hashtable info) =>
                        {
                            auctionInfo = info.valueForKey<AuctionInfo>("auctionInfo");
                            checkStatus();
                        }, null);
                }
                else
                {
                    checkStatus();
                }

                ArrayList arr = UserData.sharedData().getQuests(Quest.kType.auction);
                // Each auction quest counts one bid at this auction's rank.
                for (int ii = 0; ii < arr.Count; ++ii )
                {
                    Quest_Auction quest = (Quest_Auction)arr[ii];
                    quest.updateBidCnt(auctionInfo.rank);
                }

                LoadingPanel.remove();
            },
            (Hashtable failureInfo) =>
            {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            }); 
    }
#endregion
}
