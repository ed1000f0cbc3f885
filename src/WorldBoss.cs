/*
 * A world boss Player driven by info. Start builds the model from WorldBossManager data, scales
 * and labels the boss by rank, turns it to a random heading and starts an AI coroutine. Each hit
 * fetches fresh boss info from the server. hp at or below zero stops the AI, plays the dying state
 * and destroys the object three seconds later. The AI loops: wait a random interval, face the
 * player's character, show the skill's range indicator for its warning time, then cast.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WorldBoss : Player
{
	public WorldBossInfo info;
	public GameObject attackRangeIndicator;

	protected IEnumerator _aiTask = null;
	
	protected override void Start ()
	{
		base.Start();
		int modelId = WorldBossManager.sharedManager().getModelId(info.type);
		int modelColor = WorldBossManager.sharedManager().getModelColor(info.type);
		model.initModel(modelId, modelColor);
		initNameBoard();
		// Ranks 1 to 3 scale the boss to 2, 1.7 and 1.4; any other rank keeps the existing scale.
		switch(info.rank){
		case 1:
			transform.localScale = new Vector3(2f, 2f, 2f);
			break;
		case 2:
			transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);
			break;
		case 3:
			transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			break;
		}
		transform.Rotate(0f, Random.Range(0, 360), 0f);

		startAI();
	}
	
	protected override void OnDestroy ()
	{
		base.OnDestroy();
		stopAI();
	}
	
	private void initNameBoard()
	{
		nameBoard.name = string.Format("Nameboard-{0}", info.bossName);
		// The NGUI color markup shows the boss name in red.
		nameBoard.playerNameLabel.text = string.Format("[FF0000FF]{0}[-]", info.bossName);
		nameBoard.bossRankIcon.enabled = true;
		// Rank also picks the font size and the gold, silver or bronze tag sprite. Any other rank
		// hides the tag and keeps the label's font size.
		switch(info.rank){
		case 1:
			nameBoard.playerNameLabel.fontSize = 50;
			nameBoard.bossRankIcon.spriteName = "UIMap_GoldBossTag_h";
			break;
		case 2:
			nameBoard.playerNameLabel.fontSize = 42;
			nameBoard.bossRankIcon.spriteName = "UIMap_SilverBossTag_h";
			break;
		case 3:
			nameBoard.playerNameLabel.fontSize = 38;
			nameBoard.bossRankIcon.spriteName = "UIMap_BronzeBossTag_h";
			break;
		default:
			nameBoard.bossRankIcon.enabled = false;
			break;
		}
	}
	
	public override int getAttackPower(){
		return info.attackPower;
	}
	
	private void refreshInfo(){
		SocketManager.sharedManager().fetchWorldBossInfo(
			info.bossId, 
			delegate(Hashtable successInfo) {
				WorldBossInfo updateInfo = successInfo.valueForKey<WorldBossInfo>("bossInfo", null);
				if(updateInfo != null){
					info.hp = updateInfo.hp;
					if(info.hp <= 0){
						die();
					}else{
						// Passes the fraction of hp lost: hp 300 of hpMax 1000 gives 1 - 0.3 =
						// 0.7.
						nameBoard.setHpPercent(1f - (float)info.hp / (float)info.hpMax);
					}
				}
			});
	}
	
	private void die()
	{
		stopAI();
		
		model.setDying(true);
		
		Utils.runAfterDelay(delegate() {
			// Unity's overloaded == makes a destroyed object compare equal to null, so this skips
			// the Destroy if the boss is already gone after the 3-second delay.
			if(this != null && gameObject != null){
				Destroy(gameObject);
			}
		}, 3f);
	}
	
	public override void afterHurt (Skill.HitTargetInfo hurtInfo)
	{
		refreshInfo();
	}
	
	protected void startAI()
	{
		_aiTask = AITask();
		if(_aiTask != null){
			// The coroutine runs on CoroutineHelper.current rather than on this object, so
			// destroying the boss does not end it; stopAI must stop it explicitly.
			CoroutineHelper.current.StartCoroutine(_aiTask);
		}
	}
	
	protected void stopAI()
	{
		// Skips stopping when CoroutineHelper.current is null.
		if(_aiTask != null && CoroutineHelper.current != null){
			CoroutineHelper.current.StopCoroutine(_aiTask);
		}
	}
	
	protected IEnumerator AITask()
	{
		var manager = WorldBossManager.sharedManager();
		var me = sceneController.myCharacter;
		
		while(true){
			int cdMin = manager.getAttackIntervalMin(info.type);
			int cdMax = manager.getAttackIntervalMax(info.type);
			// The int overload of Random.Range excludes the max, so an interval range of 2 and 5
			// gives 2, 3 or 4 seconds.
			yield return new WaitForSeconds(Random.Range(cdMin, cdMax));
			// While the boss is inactive in the hierarchy, it skips the attack and waits another
			// interval.
			if(!gameObject.activeInHierarchy){
				continue;
			}
			
			lookAt(me.transform.position);
			
			int skillId = manager.getSkillId(info.type);
			var skill = BossSkill.create(skillId, this);
			// The hit callback forwards to the skill's own hitTargets.
			skill.onHitTargets = delegate(List<Player> targets, List<Skill.HitTargetInfo> hitInfos) {
				skill.hitTargets(targets, hitInfos);
			};

			var indicator = skill.createRangeIndicator();
			yield return new WaitForSeconds(BossSkillManager.sharedManager().getWarningTime(skill.skillId));
			// The range indicator is removed just before the cast, and the next interval starts
			// after the skill's period.
			Destroy(indicator);
			
			skill.cast();
			yield return new WaitForSeconds(skill.period);
		}
	}
}
