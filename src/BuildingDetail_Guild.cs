/*
 * After the base setup, fetches the guild at building.buildingPos and shows it in guildItem. A
 * reply without a guild, or a failed fetch, leaves the item unchanged.
 */
using System.Collections;
using UnityEngine;
using LitJson;

public class BuildingDetail_Guild : BuildingDetail {
	[Header("Guild")]
	public GuildItem guildItem;
	
	protected override void Start () {
		base.Start ();
		
		SocketManager.sharedManager().fetchGuildInfo(building.buildingPos, delegate(Hashtable successInfo) {
			GuildInfo guild = successInfo.valueForKey<GuildInfo>("guild", null);
			if (guild == null) {
				return;
			}
			guildItem.guild = guild;
			guildItem.refresh();
		}, null);
	}
}
