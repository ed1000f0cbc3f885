/*
 * Fetches the player's invite code and invite list, then fills a grid with exactly three
 * InvitePanelItem slots. The first entries of the list go into the slots in order, and slots with
 * no matching entry keep their default fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InvitePanel : MonoBehaviour
{
	public GameObject itemPrefab;
	public UIGrid container;
	
	public UILabel myInviteCodeLabel;

	void Start ()
	{
		fetchInviteInfo ();
	}

	void Update ()
	{
	}

	void fetchInviteInfo ()
	{
		SocketManager.sharedManager ().fetchInviteInfo (delegate(Hashtable successInfo) {
			// The panel may be destroyed before the reply arrives; Unity's null comparison catches
			// that.
			if (null == this)
			{
				return;
			}

			myInviteCodeLabel.text = successInfo.valueForKey<string>("inviteCode", string.Empty);
			List<InviteInfo> inviteList = successInfo.valueForKey<List<InviteInfo>>("inviteList", null);
			if (null != inviteList)
			{
				showList(inviteList);
			}
		}, null);
	}

	void showList (List<InviteInfo> list)
	{
		// The template is active during cloning so the copies are active, then it is hidden again.
		itemPrefab.SetActive (true);

		// Always three slots. With one invite, slots 1 and 2 keep an unset playerId, and the item
		// shows them as not invited.
		for (int i = 0; i < 3; i++) {
			GameObject itemObj = NGUITools.AddChild (container.gameObject, itemPrefab);
			InvitePanelItem invitePanelItem = itemObj.GetComponent<InvitePanelItem> ();

			if (null != invitePanelItem && list.Count > i)
            {
                InviteInfo info = list[i];
                invitePanelItem.playerId = info.playerId;
                invitePanelItem.levelCondition = info.levelCondition;
                invitePanelItem.mobileCondition = info.mobileCondition;
                invitePanelItem.alreadyReward = info.alreadyReward;
            }
        }

		itemPrefab.SetActive (false);

		container.Reposition ();
    }
}
