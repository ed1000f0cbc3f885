/*
 * When triggered, waits until the world is created, blocks touch and orbits the camera a full turn
 * around the player's character. It then shows the introduction dialog and, when the dialog exits,
 * highlights the NPC bubble with npcId 99. The firstEnterGame flag gates the trigger and is set at
 * the end of the coroutine.
 */
using UnityEngine;
using System.Collections;

public class Guide_FirstEnterGame : Guide
{
	public enum kStep
	{
		pressNpcBubble,
	}
	
	public kStep step = kStep.pressNpcBubble;	
	
	protected override bool checkTrigger (int step, object para)
	{
		if(GuideController.current.getGuideFlag(GuideFlag.firstEnterGame)){
			return false;
		}
		
		return true;
	}
	
	protected override void onTrigger (int step, object para)
	{
		StartCoroutine(cameraTask());
	}
	
	private IEnumerator cameraTask()
	{
		var main = MainSceneController.sharedController();
		var camera = main.gameCamera;
		var me = main.myCharacter;
		yield return new WaitUntil(() => { return !main.isCreatingWorld; });
		
		DisableTouch.begin();
		
		float totalAngle = 0f;
		
		// Camera move limits are lifted for the orbit and restored after it.
		camera.moveLimit.limitX = false;
		camera.moveLimit.limitZ = false;
		
		// Two half-turns, each adding deltaTime * 40 degrees per frame, take about 4.5 seconds
		// apiece. The last frame of each half-turn can overshoot 180 slightly.
		while(totalAngle < 180f){
			float deltaAngle = Time.deltaTime * 40f;
			camera.transform.RotateAround(me.transform.position, Vector3.up, deltaAngle);
			totalAngle += deltaAngle;
			yield return 0;
		}
		totalAngle = 0f;
		while(totalAngle < 180f){
			float deltaAngle = Time.deltaTime * 40f;
			camera.transform.RotateAround(me.transform.position, Vector3.up, deltaAngle);
			totalAngle += deltaAngle;
			yield return 0;
		}
		
		camera.moveLimit.limitX = true;
		camera.moveLimit.limitZ = true;
		
		yield return new WaitForSeconds(1f);
		
    	// Touch is re-enabled one second after the orbit ends.
    	DisableTouch.end();
        
        var dialog = CommonUI.createUI<NpcDialog>();
		dialog.dialogFileName = "Guide/GameInroductionDialog";
        dialog.onExit = () => {
			var bubbles = main.npcBubbleNode.GetComponentsInChildren<NpcBubble>();
            if(bubbles != null){
                foreach(var bubble in bubbles){
                    // Only the first bubble whose npc has npcId 99 gets a press-type highlight.
                    if(bubble.npc.npcId == 99){
                        var guide = CommonUI.createUI<UIStrongGuidePanel>();
                        guide.target = bubble.gameObject;
                        guide.touchType = UIStrongGuidePanel.kTouchType.press;
                        break;
                    }
                }
            }
        };
		
		// Runs right after the dialog is created, before the player closes it.
		GuideController.current.setGuideFlag(GuideFlag.firstEnterGame, true);
	}
}
