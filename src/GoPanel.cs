/*
 * Shows how many rewards have been claimed out of the maximum, plus one slot per reward with its
 * cube amount, greyed and ticked once claimed. GoBar creates it and sets awardCnt, awardCntMax and
 * awardCubeList before Start reads them.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoPanel : MonoBehaviour {
    [System.Serializable]
    public class AwardItem
    {
        public UISprite cubeSp;
        public UISprite tickSp;
        public UILabel cntLabel;

        public void showNotComplete() {
            cubeSp.enabled = true;
            tickSp.enabled = false;
            cntLabel.enabled = true;
            cubeSp.color = Color.white;
        }

        public void showCompleted() {
            cubeSp.enabled = true;
            tickSp.enabled = true;
            cntLabel.enabled = false;
            cubeSp.color = Color.gray;
        }
    }

    public List<AwardItem> awardItemList;

    public UILabel rewardCntLabel;

    public int awardCnt;
    public int awardCntMax;

    public List<int> awardCubeList;

    void Start () {
        rewardCntLabel.text = string.Format("{0}/{1}", awardCnt, awardCntMax);

        // Only as many slots as both lists have are filled; any extra slots keep their editor
        // state.
        int len = Mathf.Min(awardItemList.Count, awardCubeList.Count);
        for(int i = 0; i < len; i++) {
            AwardItem item = awardItemList[i];
            int cubeCnt = awardCubeList[i];

            item.cntLabel.text = cubeCnt.ToString();

            // The first awardCnt slots count as claimed: with awardCnt 2, slots 0 and 1 are ticked
            // and slot 2 is not.
            if(awardCnt > i) {
                item.showCompleted();
            } else {
                item.showNotComplete();
            }
        }
    }
	
	void Update () {}
}
