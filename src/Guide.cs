/*
 * Base component for one-shot guides. Each Unity lifecycle hook, or a didAcceptQuest notification,
 * fires step 0 only when it matches triggerType. Every trigger path runs onTrigger only if
 * checkTrigger approves it. Subclasses override those two methods. The base checkTrigger returns
 * false, so a plain Guide never fires.
 */
using UnityEngine;

public class Guide : MonoBehaviour
{
	public enum kTriggerType {
		onStart,
		onEnable,
		onDisable,
		onDestroy,
		onQuestAccept,
		manually,
	}
	
	private const int originStep = 0;
	
	public kTriggerType triggerType = kTriggerType.onStart;
	
	protected virtual void Awake ()
	{
		
	}
	
	protected virtual void Start ()
	{
		if(triggerType == kTriggerType.onStart && checkTrigger(0)){
			onTrigger(0);
		}
		// Quest-accept guides subscribe in Start. OnDestroy removes this object from every
		// notification it observes.
		if(triggerType == kTriggerType.onQuestAccept) {
			NotificationCenter.DefaultCenter().addObserver(this, "didAcceptQuest", didRecvNotify_didAcceptQuest);
		}
	}
	
	protected virtual void Update ()
	{
	    
	}
	
	protected virtual void OnDestroy()
	{
		// Unregistering first keeps a destroyed guide from receiving later didAcceptQuest
		// notifications.
		NotificationCenter.DefaultCenter().removeObserver(this);
	    if(triggerType == kTriggerType.onDestroy && checkTrigger(0)){
			onTrigger(0);
		}
	}

	protected virtual void OnEnable ()
	{
	    if(triggerType == kTriggerType.onEnable && checkTrigger(0)){
			onTrigger(0);
		}
	}
	
	protected virtual void OnDisable ()
	{
	    if(triggerType == kTriggerType.onDisable && checkTrigger(0)){
			onTrigger(0);
		}
	}
	
	protected virtual bool checkTrigger(int step, object para = null)
	{
		return false;
	}
	
	protected virtual void onTrigger(int step, object para = null)
	{
		
	}
	
	public void manuallyTrigger(int step, object para = null)
	{
		if(checkTrigger(step, para)){
			onTrigger(step, para);
		}
	}
	
	private void didRecvNotify_didAcceptQuest(Notification noti)
	{
		if(triggerType != kTriggerType.onQuestAccept){
			return;
		}
		
		// The quest read from userInfo, with null as the given default, becomes para for the
		// subclass checks.
		Quest quest = noti.userInfo.valueForKey<Quest>("quest", null);
		if(checkTrigger(0, quest)){
			onTrigger(0, quest);
		}
	}
}
