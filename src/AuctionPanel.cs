/*
 * Drives an auction screen with two sub-panels that slide past each other. Selling lists estate
 * auctions by tab, fetching each list from the server and caching it per tab. Bid shows one
 * auction as ongoing, won or lost, and handles bidding, taking money back, building and viewing
 * the location. Awake registers both sub-panels' handlers, then Start reads the user's stored
 * auction id to decide which sub-panel to show, and isBiding records that choice. OnEnable and
 * OnDisable raise and lower the shared menuNest counter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AuctionPanel : MonoBehaviour {
  public Selling selling;
  public Bid bid;
  /// <summary>
  /// True while the user has an auction to bid on. Start, a successful bid, a take-back and the
  /// OnEnable check set or clear it, and showList reads it to gate the guide step.
  /// </summary>
  public bool isBiding;

  protected void Awake()
  {
    // Awake runs before Start, so the tab and button handlers of both sub-panels are registered
    // before Start shows either one.
    selling.init();
    bid.init();
  }

  void Start()
  {
    string auctionId = UserData.sharedData().estate.auctionId;
    // Any id other than kAuctionIdNone means the user is in an auction, so the bid panel is placed
    // at once without a slide.
    if (auctionId != AuctionInfo.kAuctionIdNone)
    {
      isBiding = true;
      showBidPanel(auctionId, false);
    }
    else
    {
      isBiding = false;
      showSalePanel(false);
    }
  }

  protected void OnEnable()
  {
    if (VariableBridge.sharedBridge() != null)
    {
      // OnDisable decrements this, so each enable and disable pair leaves menuNest where it
      // started.
      VariableBridge.sharedBridge().menuNest++;
    }

    // Covers re-enabling while isBiding is still set but the stored auction id is now none. Touch
    // is blocked for 2 seconds, and after 1 second the sale panel slides in over 0.5 seconds, so
    // the block outlasts the slide.
    if (isBiding && AuctionInfo.kAuctionIdNone == UserData.sharedData().estate.auctionId)
    {
      DisableTouch.begin(2f);
      Utils.runAfterDelay(() => {
        isBiding = false;
        showSalePanel();
      }, 1f);
    }
  }

  void Update()
  {

  }

  protected void OnDisable()
  {
    if (VariableBridge.sharedBridge() != null)
    {
      VariableBridge.sharedBridge().menuNest--;
    }
  }

  public void showBidPanel(string auctionId, bool animated = true)
  {
    // The 0.5 second touch block matches the 0.5 second tween used by moveIn and moveOut, so taps
    // cannot land mid-slide.
    DisableTouch.begin(0.5f);

    // The fetch is asynchronous, so the bid panel can slide in before its contents are filled.
    bid.reloadAuction(auctionId);

    // Selling leaves to the left while Bid enters from the right edge, where its moveOut parks it.
    selling.moveOut(animated);
    bid.moveIn(animated);
  }

  public void showSalePanel(bool animated = true)
  {
    DisableTouch.begin(0.5f);

    selling.moveIn(animated);
    bid.moveOut(animated);
  }

  [System.Serializable]
  public class Selling
  {
    /// <summary>
    /// The value is cast to int and sent as the request type. Only hot, near and cheap have a tab
    /// and a cache field here.
    /// </summary>
    public enum kType
    {
      hot, near, user, block, cheap, guide
    }

    public GameObject node;
    public AuctionPanel panel;

    /// <summary>
    /// A null cache means that tab has not been fetched yet, so selecting it triggers a request.
    /// The refresh button refetches and overwrites the cache.
    /// </summary>
    private List<AuctionInfo> _hotList;
    private List<AuctionInfo> _nearList;
    private List<AuctionInfo> _cheapList;

    public UIToggle hotTab;
    public UIToggle nearTab;
    public UIToggle cheapTab;
    public GameObject refreshBtn;
    public GameObject container;

    /// <summary>
    /// The currently selected tab, which defaults to hot. The reply callback compares against it.
    /// </summary>
    public kType sellingType = kType.hot;

    public void init()
    {
      EventDelegate.Add(hotTab.onChange, onHotTabChange);
      EventDelegate.Add(nearTab.onChange, onNearTabChange);
      EventDelegate.Add(cheapTab.onChange, onCheapTabChange);

      UIEventListener.Get(refreshBtn).onClick = didPressRefreshBtn;
    }

    public void refreshSellingList()
    {
      int regionId = LocationManager.current.regionId;

      // The block at index 4 of the map builder's blocks supplies the block id sent with the
      // request.
      MapBlock block = MainSceneController.sharedController().mapBuilder.blocks[4];
      int blockId = block.blockId;

      // The local copy keeps the requested type fixed inside the callback even if the user
      // switches tabs before the reply.
      kType requestType = sellingType;
      SocketManager.sharedManager().fetchEstateAuctions((int)requestType, blockId, regionId, (successInfo) =>
      {
        // The list is cached for the tab that made the request, and shown only if that tab is
        // still selected when the reply arrives.
        List<AuctionInfo> list = successInfo.valueForKey<List<AuctionInfo>>("auctionList", null);
        if (requestType == sellingType)
        {
          showList(list);
        }
        // A reply for any other kType can be shown but is not stored.
        switch(requestType)
        {
          case kType.hot:
            _hotList = list;
            break;
          case kType.near:
            _nearList = list;
            break;
          case kType.cheap:
            _cheapList = list;
            break;
        }
      }, null);
    }

    private void showList(List<AuctionInfo> list)
    {
      // A reply without an auctionList leaves the current items on screen instead of clearing
      // them.
      if (list == null)
      {
        return;
      }

      // Old items are destroyed before the new list is built, so the grid holds only the latest
      // list.
      NGUITools.DestroyChildren(container.transform);
      for (int c = 0; c < list.Count; c++)
      {
        AuctionInfo info = list[c];

        AuctionItem item = CommonUI.createUI<AuctionItem>("AuctionItem", container);
        item.panel = this.panel;
        item.auctionInfo = info;
        item.auctionId = info.auctionId;

        // The guide trigger gets the first item's GameObject. The condition itself checks only the
        // index and isBiding.
        if (c == 0 && !panel.isBiding)
        { // 新手引导：便宜标签中的第1个拍卖
          GuideController.current.triggerBuildVillaGuide(Guide_BuildVilla.kStep.selectAuctionItem, item.gameObject);
        }
      }
      // Lays out the newly added children after all of them exist.
      container.GetComponent<UIGrid>().Reposition();
    }

    // 移入
    public void moveIn(bool animated = true)
    {
      Vector3 to = Vector3.zero;

      if (animated)
      {
        // AddMissingComponent reuses one TweenPosition across calls. Taking from as the current
        // position lets an interrupted slide continue from where it stopped, and ResetToBeginning
        // restarts the tween before PlayForward.
        TweenPosition tp = NGUITools.AddMissingComponent<TweenPosition>(node);
        tp.from = node.transform.localPosition;
        tp.to = to;
        tp.duration = 0.5f;
        tp.method = UITweener.Method.EaseOut;

        tp.ResetToBeginning();
        tp.PlayForward();
      }
      else
      {
        node.transform.localPosition = to;
      }
    }

    // 移出
    public void moveOut(bool animated = true)
    {
      // The sub-panel is parked one UI root width to the left. For example, a width of 1280 gives
      // x = -1280.
      Vector3 to = new Vector3(-CommonUI.getUIRootSize().x, 0f, 0f);

      if (animated)
      {
        TweenPosition tp = NGUITools.AddMissingComponent<TweenPosition>(node);
        tp.from = node.transform.localPosition;
        tp.to = to;
        tp.duration = 0.5f;
        tp.method = UITweener.Method.EaseOut;

        tp.ResetToBeginning();
        tp.PlayForward();
      }
      else
      {
        node.transform.localPosition = to;
      }
    }

    // Callbacks:

    public void didPressRefreshBtn(GameObject btn)
    {
      // Refetches the selected tab and replaces its cache, even when a cached list exists.
      refreshSellingList();
    }

    public void onHotTabChange()
    {
      // UIToggle onChange fires on both selection and deselection. Acting only when the value is
      // true ignores the tab being switched off.
      if (hotTab.value)
      {
        sellingType = kType.hot;
        if (_hotList == null)
        {
          refreshSellingList();
        }
        else
        {
          showList(_hotList);
        }
      }
    }

    public void onNearTabChange()
    {
      if (nearTab.value)
      {
        sellingType = kType.near;
        if (_nearList == null)
        {
          refreshSellingList();
        }
        else
        {
          showList(_nearList);
        }
      }
    }

    public void onCheapTabChange()
    {
      if (cheapTab.value)
      {
        sellingType = kType.cheap;

        // The cheap tab fires the loadSellingList guide step, passing the panel, before its list
        // is shown or fetched.
        GuideController.current.triggerBuildVillaGuide(Guide_BuildVilla.kStep.loadSellingList, panel);

        if (_cheapList == null)
        {
          refreshSellingList();
        }
        else
        {
          showList(_cheapList);
        }
      }
    }
  }

  [System.Serializable]
  public class Bid
  {
    public GameObject node;
    public AuctionPanel panel;

    public Basic basic;
    public OnGoing onGoing;
    public Success success;
    public Failure failure;

    /// <summary>
    /// Filled by reloadAuction or a bid reply. Every show method and every button handler reads it.
    /// </summary>
    [SerializeField]
    private AuctionInfo auctionInfo;

    [System.Serializable]
    public class Basic
    {
      public GameObject node;
      public GameObject backBtn;
      public UISprite rankSp;
      public UISprite sizeSp;
      public UILabel sizeLabel;
      public UILabel nameLabel;
    }

    [System.Serializable]
    public class OnGoing
    {
      public GameObject node;
      public GameObject countDownNode;
      public GameObject seeBtn;
      public GameObject bidBtn;
      public UILabel timeLabel;
      public UILabel highPriceLabel;
      public UILabel myPriceLabel;
      public UILabel highUserLabel;
      public UILabel stepPriceLabel;
      public UILabel stateHighLabel;
      public UILabel stateLowLabel;
      public TimeBar timebar;
    }

    [System.Serializable]
    public class Success
    {
      public GameObject node;
      public GameObject buildBtn;
      public UILabel finalPriceLabel;
    }

    [System.Serializable]
    public class Failure
    {
      public GameObject node;
      public GameObject takeBackBtn;
      public UILabel finalPriceLabel;
      public UILabel myPriceLabel;
      public UILabel winnerLabel;
      public UILabel takeBackLabel;
      public UILabel stateLabel;
      public UISprite endSp;
    }

    public void init()
    {
      UIEventListener.Get(basic.backBtn).onClick = didPressBackBtn;
      UIEventListener.Get(onGoing.bidBtn).onClick = didPressBidBtn;
      UIEventListener.Get(onGoing.seeBtn).onClick = didPressSeeBtn;
      UIEventListener.Get(success.buildBtn).onClick = didPressBuildBtn;
      UIEventListener.Get(failure.takeBackBtn).onClick = didPressTackBackBtn;
    }

    public void reloadAuction(string auctionId)
    {
      // With no auction id, no request is made and the panel keeps its previous contents.
      if (auctionId != AuctionInfo.kAuctionIdNone)
      {
        SocketManager.sharedManager().fetchAuctionInfo(auctionId, (successInfo) =>
        {
          auctionInfo = successInfo.valueForKey<AuctionInfo>("auctionInfo", null);
          showAuctionInfo();
        }, null);
      }
    }

    private void showAuctionInfo()
    {
      // All three state nodes are hidden first, so only the one chosen below stays visible. The
      // basic node is shown in every case.
      onGoing.node.SetActive(false);
      success.node.SetActive(false);
      failure.node.SetActive(false);

      showBasic();
      // An ended auction whose status is success shows the win view. Any other status, including
      // notJoin, shows the failure view.
      if (auctionInfo.isAuctionEnd())
      { // 拍卖已经结束
        AuctionInfo.kBidStatus bidStatus = auctionInfo.getBidStatus();
        if (bidStatus == AuctionInfo.kBidStatus.success)
        {
          showSuccess();
        }
        else
        {
          showFailure();
        }
      }
      else
      { // 还未结束
        showOnGoing();
      }
    }

    private void showBasic()
    {
      if (auctionInfo == null)
      {
        return;
      }

      basic.node.SetActive(true);

      basic.nameLabel.text = auctionInfo.name;

      int rankSpIdx = auctionInfo.rank;
      // Rank is clamped to 1..5 to pick a star sprite. For example, rank 7 gives
      // "ui_estate_star05" and rank 0 gives "ui_estate_star01".
      rankSpIdx = Mathf.Clamp(rankSpIdx, 1, 5);
      basic.rankSp.spriteName = "ui_estate_star0" + rankSpIdx;
      basic.rankSp.MakePixelPerfect();

      // size3x3 shows the bigSize text, and every other size shows midSize.
      if (auctionInfo.size == BuildingInfo.kSize.size3x3)
      {
        basic.sizeLabel.text = Localization.Get("bigSize");
      }
      else
      {
        basic.sizeLabel.text = Localization.Get("midSize");
      }

      // The back button is visible only while the user has not joined this auction.
      if (auctionInfo.getBidStatus() == AuctionInfo.kBidStatus.notJoin)
      {
        basic.backBtn.gameObject.SetActive(true);
      }
      else
      {
        basic.backBtn.gameObject.SetActive(false);
      }
    }

    private void showOnGoing()
    {
      if (auctionInfo == null)
      {
        return;
      }

      onGoing.node.SetActive(true);

      onGoing.highUserLabel.text = auctionInfo.curUserName;
      onGoing.stepPriceLabel.text = auctionInfo.stepPrice.ToString();
      onGoing.highPriceLabel.text = auctionInfo.curPrice.ToString();
      onGoing.myPriceLabel.text = auctionInfo.myPrice.ToString();

      // The countdown runs only for a rank above 0. When it completes, the auction is fetched
      // again and redrawn, which can switch to the win or failure view.
      if (auctionInfo.rank > 0)
      {
        onGoing.timebar.onComplete.action = () => {
          reloadAuction(auctionInfo.auctionId);
        };
        onGoing.timebar.startProgress(auctionInfo.dueTime);
      }
      else
      {
        onGoing.countDownNode.SetActive(false);
      }

      // notJoin hides both state labels, lowPrice shows the low label and highPrice shows the high
      // label. Any other status leaves both labels as they were.
      switch (auctionInfo.getBidStatus())
      {
        case AuctionInfo.kBidStatus.notJoin:
          onGoing.stateHighLabel.enabled = false;
          onGoing.stateLowLabel.enabled = false;
          break;
        case AuctionInfo.kBidStatus.lowPrice:
          onGoing.stateHighLabel.enabled = false;
          onGoing.stateLowLabel.enabled = true;
          break;
        case AuctionInfo.kBidStatus.highPrice:
          onGoing.stateHighLabel.enabled = true;
          onGoing.stateLowLabel.enabled = false;
          break;
      }
    }

    private void showSuccess()
    {
      if (auctionInfo == null)
      {
        return;
      }

      success.node.SetActive(true);
      success.finalPriceLabel.text = auctionInfo.curPrice.ToString();

      GuideController.current.triggerBuildVillaGuide(Guide_BuildVilla.kStep.goToBuild, success.buildBtn.gameObject);
    }

    private void showFailure()
    {
      if (auctionInfo == null)
      {
        return;
      }

      failure.node.SetActive(true);
      failure.finalPriceLabel.text = auctionInfo.curPrice.ToString();
      failure.myPriceLabel.text = auctionInfo.myPrice.ToString();
      failure.winnerLabel.text = auctionInfo.curUserName.ToString();
      // The take-back amount is the user's own bid, the same number shown in myPriceLabel.
      failure.takeBackLabel.text = auctionInfo.myPrice.ToString();

      // A user who never joined has nothing to take back, so the button and state label are hidden
      // and the end sprite is shown.
      if (auctionInfo.getBidStatus() == AuctionInfo.kBidStatus.notJoin)
      {
        failure.takeBackBtn.gameObject.SetActive(false);
        failure.stateLabel.enabled = false;
        failure.endSp.gameObject.SetActive(true);
      }
      else
      {
        failure.takeBackBtn.gameObject.SetActive(true);
        failure.stateLabel.enabled = true;
        failure.endSp.gameObject.SetActive(false);
      }
    }

    // Events:

    private void didPressBidBtn(GameObject btn)
    {
      // 检查玩家的房子数量是否达到上限
      UserData.Estate estate = UserData.sharedData().estate;
      // The building cap is checked before coins. At the cap, the certificate panel opens and no
      // bid is sent.
      if (estate.buildingList.Count >= estate.buildingNumMax)
      {
        CommonUI.createUI<EstateCertificatePanel>();
        return;
      }

      int cp = auctionInfo.curPrice;
      int sp = auctionInfo.stepPrice;
      // The new bid is the current price plus one step. For example, 1000 + 50 gives 1050. The
      // coin check asks only for the increase over the user's earlier bid, so with myPrice 900 the
      // user needs 150 coins.
      int fp = cp + sp;

      if (UserData.sharedData().basic.coin < fp - auctionInfo.myPrice)
      {
        NotEnoughMoneyWarning warning = CommonUI.createUI<NotEnoughMoneyWarning>();
        warning.moneyType = kMoneyType.coin;
        return;
      }

      // The loading panel is removed in both the success and failure callbacks.
      LoadingPanel.show(30f, 1f);
      SocketManager.sharedManager().commitBid(auctionInfo.auctionId, fp, (successInfo) =>
      {
        UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
        AudioPlayer.current.playSound("bid", 1f);
        auctionInfo = successInfo.valueForKey<AuctionInfo>("auctionInfo", null);
        // Storing the auction id makes Start reopen the bid panel the next time this screen is
        // created.
        UserData.sharedData().estate.auctionId = auctionInfo.auctionId;
        // If the reply says the auction has ended, it is fetched again before redrawing. Otherwise
        // the reply's info is drawn directly.
        if (auctionInfo.isAuctionEnd())
        {
          SocketManager.sharedManager().fetchAuctionInfo(auctionInfo.auctionId, (info) =>
          {
            auctionInfo = info.valueForKey<AuctionInfo>("auctionInfo", null);
            showAuctionInfo();
          }, null);
        }
        else
        {
          showAuctionInfo();
        }

        // 如果出价成功，则返回那里按钮消失
        basic.backBtn.gameObject.SetActive(false);
        panel.isBiding = true;

        // 更新拍卖任务进度
        ArrayList quests = UserData.sharedData().getQuests(Quest.kType.auction);
        for (int c = 0; c < quests.Count; c++)
        {
          Quest_Auction quest = (Quest_Auction)quests[c];
          quest.updateBidCnt(auctionInfo.rank);
        }

        LoadingPanel.remove();

      }, (failureInfo) =>
      {
        LoadingPanel.remove();
        SocketManager.showFailureOsd(failureInfo);
      });
    }

    private void didPressTackBackBtn(GameObject btn)
    {
      LoadingPanel.show(30f, 1f);
      SocketManager.sharedManager().commitTakeBackMoney(auctionInfo.auctionId, (successInfo) =>
      {
        UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
        // Clearing the stored id and isBiding sends later Start and OnEnable calls to the sale
        // panel.
        UserData.sharedData().estate.auctionId = AuctionInfo.kAuctionIdNone;
        panel.isBiding = false;
        panel.showSalePanel();
        LoadingPanel.remove();
      }, (failureInfo) =>
      {
        LoadingPanel.remove();
        SocketManager.showFailureOsd(failureInfo);
      });
    }

    private void didPressBuildBtn(GameObject btn)
    {
      LoadingPanel.show(30f, 1f);
      SocketManager.sharedManager().commitTransmitToAuctionField(auctionInfo, (successInfo) =>
      {
        LoadingPanel.remove();
        // Destroying the whole auction panel disables it first, so OnDisable lowers menuNest
        // before the transmit starts.
        Object.Destroy(panel.gameObject);
        MainSceneController main = MainSceneController.sharedController();
        main.startTransmit(true);
      }, (failureInfo) =>
      {
        LoadingPanel.remove();
        SocketManager.showFailureOsd(failureInfo);
      });
    }

    private void didPressSeeBtn(GameObject btn)
    {
      LoadingPanel.show(30f, 1f);
      SocketManager.sharedManager().fetchLolaWithUniquePos(auctionInfo.uniquePos, (successInfo) =>
      {
        LoadingPanel.remove();
        LBSCoordinate lola = successInfo.valueForKey<LBSCoordinate>("lola", null);
        // Without coordinates, only the loading panel is removed and the map is not moved.
        if (lola == null)
        {
          return;
        }
        MainSceneController mainCtrl = MainSceneController.sharedController();
        mainCtrl.mapBuilder.seeLola = lola;
        mainCtrl.helloWorld();
      }, (failureInfo) =>
      {
        LoadingPanel.remove();
        SocketManager.showFailureOsd(failureInfo);
      });
    }

    private void didPressBackBtn(GameObject btn)
    {
      // Returning to the sale panel here leaves the stored auction id and isBiding unchanged.
      panel.showSalePanel();
      DisableTouch.begin(0.5f);
    }

    // 移入
    public void moveIn(bool animated = true)
    {
      Vector3 to = Vector3.zero;

      if (animated)
      {
        TweenPosition tp = NGUITools.AddMissingComponent<TweenPosition>(node);
        tp.from = node.transform.localPosition;
        tp.to = to;
        tp.duration = 0.5f;
        tp.method = UITweener.Method.EaseOut;

        tp.ResetToBeginning();
        tp.PlayForward();

        // The pressBidBtn guide step fires only after an animated slide has finished. The instant
        // path does not trigger it.
        tp.AddOnFinished(() =>
        {
          GuideController.current.triggerBuildVillaGuide(Guide_BuildVilla.kStep.pressBidBtn, onGoing.bidBtn.gameObject);
        });
      }
      else
      {
        node.transform.localPosition = to;
      }
    }

    // 移出
    public void moveOut(bool animated = true)
    {
      // The sub-panel is parked one UI root width to the right, the opposite side from Selling.
      Vector3 to = new Vector3(CommonUI.getUIRootSize().x, 0f, 0f);

      if (animated)
      {
        TweenPosition tp = NGUITools.AddMissingComponent<TweenPosition>(node);
        tp.from = node.transform.localPosition;
        tp.to = to;
        tp.duration = 0.5f;
        tp.method = UITweener.Method.EaseOut;

        tp.ResetToBeginning();
        tp.PlayForward();
      }
      else
      {
        node.transform.localPosition = to;
      }
    }
  }
}
