/*
 * Fills its revealer with the inventory storage from page 0, triggers the put-furniture guide
 * step, then sets initDone.
 */
using UnityEngine;

public class StoragePanel : MonoBehaviour 
{
	#region class member
	public PropRevealer revealer;
	public bool initDone;
	#endregion
	#region interface
	void Start ()
	{
		revealer.props = UserData.sharedData().inventory.storage;		
		revealer.refresh(0);
		GuideController.current.triggerPutFurnitureGuide(Guide_PutFurniture.kStep.selectFurniture, this);
		initDone = true;
	}
		
	void Update () 
	{
		
	}
	#endregion
}
