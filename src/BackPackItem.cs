/*
 * Backpack cell that names its object after the prop, redraws it, and colours the count red once
 * the stack reaches the inventory maximum.
 */
using UnityEngine;

public class BackPackItem : PropItem {

	protected override void Start()
	{
        base.Start();

        this.gameObject.name = this.prop.propName;

        this.refresh();

        if(prop.number >= UserData.Inventory.kPropNumMax)
        {
            this.cntLabel.color = Color.red;
        }
	}
}
