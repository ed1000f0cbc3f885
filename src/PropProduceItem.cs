/*
 * One selectable prop cell. InitPropItem shows the prop's icon, owned count and quality and stores
 * a callback, which OnClick invokes with the prop id.
 */
using System;
using UnityEngine;

public class PropProduceItem : MonoBehaviour
{
	public UISprite sp_iocn;
	public UIToggle uit_item;
	public UISprite sp_lock;
	public UILabel lb_count;
	public UISprite qualitySp;
	public int propID;
	public Action<int> m_Onclick;

	public void InitPropItem (int id, int index, Action<int> Onclicks = null)
	{
		propID = id;
		sp_iocn.spriteName = PropManager.sharedManager().getPropIconName(id);
		if (lb_count != null) {
			lb_count.gameObject.SetActive (true);
			PropInfo prop = UserData.sharedData().inventory.getPropInfo(id);
			if (prop != null) {
				lb_count.text = UserData.sharedData().inventory.getPropInfo(id).number.ToString();
			}else{
				// A prop missing from the inventory shows a count of 0.
				lb_count.text = 0.ToString();
			}
			
		}
		// A PropInfo with count 1 is built only to read the prop's quality.
		PropInfo p = new PropInfo (id, 1);
		qualitySp.spriteName = string.Format ("PropQuality_{0}", p.quality.ToString ());

		// The cell at index 0 starts toggled on.
		if (index == 0) {
			uit_item.startsActive = true;
		}

		m_Onclick = Onclicks;
	}

	void OnClick ()
	{
		if (m_Onclick != null) {
			m_Onclick (propID);
		}
	}
}
