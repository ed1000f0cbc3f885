/*
 * Fills one guild row's labels from the assigned GuildInfo and wires its apply button to send a
 * join request. refresh must be called after guild is set. It skips any label left unassigned and
 * fetches the captain's nickname asynchronously. It also rebinds the button each time, and the
 * click reads guild.id at press time.
 */
using UnityEngine;
using System.Collections;

public class GuildItem : MonoBehaviour {
	public UILabel nameLabel;
	public UILabel levelLabel;
	public UILabel captainLabel;
	public UILabel rankLabel;
	public UILabel reputationLabel;
	public UILabel memberCntLabel;
	public UILabel officialLabel;
	public GameObject applyBtn;
	[Header("Dynamic Load")]
	public GuildInfo guild;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void refresh() {
		// A missing guild or an empty id leaves every label as it was, and the apply button is not
		// wired.
		if (null == guild || string.IsNullOrEmpty(guild.id)) return;
		if (null != nameLabel) {
			nameLabel.text = guild.name;
		}
		if (null != levelLabel) {
			levelLabel.text = guild.level.ToString();
		}
		if (null != captainLabel) {
			// Cleared first so a stale captain name is not shown while the player lookup is
			// pending; the callback fills it in later.
			captainLabel.text = string.Empty;
			PlayerCache.sharedCache().fetchPlayerInfo(guild.captain, delegate(PlayerInfo player) {
				captainLabel.text = player.nickName;
			}, null, false);
		}
		if (null != rankLabel) {
			rankLabel.text = guild.rank.ToString();
		}
		if (null != reputationLabel) {
			reputationLabel.text = guild.reputation.ToString();
		}
		if (null != memberCntLabel) {
			memberCntLabel.text = string.Format("{0}/{1}", guild.memberCnt, guild.memberCntMax);
		}

		if (null != officialLabel) {
			// The title depends on whether the local user is this guild's captain, compared by id.
			if(guild.captain == UserData.getId()){
				officialLabel.text = Localization.Get("captain");
			} else {
				officialLabel.text = Localization.Get("leaguer");
			}
		}
		if (null != applyBtn) {
			UIEventListener.Get(applyBtn).onClick = this.didPressApplyBtn;
		}
	}

	void didPressApplyBtn(GameObject btn) {
		// Only a success callback is given; on success the localized title and message appear in
		// an OSD popup.
		SocketManager.sharedManager().applyGuild(guild.id, delegate(System.Collections.Hashtable successInfo) {
			string title = Localization.Get("success");
			string message = Localization.Get("applySent");
			OSD.ShowOsd(title, message, null, null);
		}, null);
	}
}
