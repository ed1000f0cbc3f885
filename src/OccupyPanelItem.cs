/*
 * One follower entry that lowers its remaining count on each click, turns the count red at zero,
 * and passes the prop to the owner's onClick.
 */
using System;
using UnityEngine;

public class OccupyPanelItem : PropItem
{
	public Action<PropInfo> onClick;
	public int occupyedPartnerCount;

	protected override void Start()
	{
		base.Start();

		this.occupyedPartnerCount = this.prop.number;
	}

	void OnClick()
	{
		if (this.occupyedPartnerCount == 0)
		{
			return;
		}
		this.occupyedPartnerCount--;
		this.cntLabel.text = this.occupyedPartnerCount.ToString();

		if (this.occupyedPartnerCount == 0)
		{
			this.cntLabel.color = Color.red;

		}

		if (this.onClick != null)
		{
			this.onClick.Invoke(this.prop);
		}
	}
}
