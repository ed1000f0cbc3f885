/*
 * Serializable auction record. Its bid status depends on the estate auction the local user is tied
 * to and on the current time, so the results change as time passes.
 */
using UnityEngine;

[System.Serializable]
public class AuctionInfo {
    public string auctionId;
    public UniquePos uniquePos;
    public int rotation;
    public int rank;
    public BuildingInfo.kSize size;
    public string name;
    public string curUserId;
    public string curUserName;
    public long startTime;
    public long dueTime;
    public int myPrice;
    public int curPrice;
    public int stepPrice;
    public int originPrice;
    public int auctionStatus;

    public enum kBidStatus {
        notJoin = 0,
        highPrice,
        lowPrice,
        failed,
        success
    };

    public static string kAuctionIdNone = string.Format ("0-0");

    /// <summary>
    /// Returns notJoin unless auctionId matches UserData's estate.auctionId. After dueTime it
    /// returns success if the current top bidder is this user, otherwise failed. Before dueTime it
    /// returns highPrice or lowPrice on the same test. Example: ids match, not yet due, another
    /// user leads, so lowPrice.
    /// </summary>
    public kBidStatus getBidStatus() {
        kBidStatus status = kBidStatus.notJoin;
        if (auctionId == UserData.sharedData ().estate.auctionId) {
            string myId = UserData.getId ();
            if (Utils.isTimeArrived (dueTime)) {
                if (curUserId == myId) {
                    status = kBidStatus.success;
                } else {
                    status = kBidStatus.failed;
                }
            } else {
                if (curUserId == myId) {
                    status = kBidStatus.highPrice;
                } else {
                    status = kBidStatus.lowPrice;
                }
            }
        }
        return status;
    }
    
    public bool isAuctionStart() {
        return Utils.isTimeArrived (startTime);
    }

    public bool isAuctionEnd() {
        return Utils.isTimeArrived (dueTime);
    }
}
