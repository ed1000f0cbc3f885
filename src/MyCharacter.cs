/*
 * Drives the local player's character, reading career, mount, pet, resilience and reputation from
 * UserData's shared data instead of its own fields. Attack power, attack range and move distance
 * come from that data, with each buff and debuff applied as a multiplier. Moves are limited to a
 * radius around beaconNode, and each visible change (move, attack, mount, pet, dying, speech,
 * emotion) is sent as a broadcast that carries the actor id and current lola. Damage from NPCs and
 * bosses can commit a death to the server, put the character into dying mode or trigger a
 * counterattack. Start builds the model, mount, dying state, pet and name board and registers the
 * level-up observer, which OnDestroy removes.
 */
using System;
using System.Collections;
using System.Collections.Generic;



using DG.Tweening;
using UnityEngine;

public class MyCharacter : Player
{
	public bool attacking;


	/// <summary>
	/// Ring shown briefly when a move is rejected; it destroys itself 0.3 s after creation.
	/// </summary>
	private GameObject _moveRange;
	/// <summary>
	/// Ring sized to getAttackRange, created at most once while the field is set.
	/// </summary>
	private GameObject _attackRange;


	public GameObject beaconPrefab;
	/// <summary>
	/// Marker under beaconNode for the current move destination; cleared when its destroy animation
	/// is started.
	/// </summary>
	private GameObject _beacon;

	private Orb _attackOrb;



	protected override void Awake()
	{
		base.Awake();
	}

	protected override void Start()
	{
		base.Start();

        CareerInfo careerInfo = UserData.sharedData().currentCareer;
		model.initModel(careerInfo.getModelId(UserData.getSex()), careerInfo.color);
		
		
		if(MountInfo.isValidMount(UserData.sharedData().currentMount)){
			summonMount(UserData.sharedData().currentMount);
		}

		// Restores dying state from resilience.dying; when not dying, exitDyingMode also revives
		// if hp is already 0 or lower.
		if(isDying()){
			enterDyingMode();
		}
		else{
			exitDyingMode();
		}


		// 释放魔法阵
		GameObject marking_prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "marking");
		GameObject markingObj = (GameObject)Instantiate(marking_prefab);
		CommonUI.addChild(gameObject, markingObj);
		CommonUI.changeLayer(markingObj, gameObject.layer, true);

		summonPet(UserData.sharedData().currentPet);

		initNameBoard();

		// Set only after model, mount, dying state, pet and name board are all in place.
		modelLoadDone = true;

		// Paired with removeObserver in OnDestroy.
		NotificationCenter.DefaultCenter().addObserver(this, "userLevelUp", didRecvNotify_levelUp);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		if(null != nameBoard){
			Destroy(nameBoard.gameObject);
		}

		NotificationCenter.DefaultCenter().removeObserver(this);
	}

	protected override void Update()
	{
		base.Update();
	}

	private void initNameBoard()
	{
		nameBoard.name = string.Format("Nameboard-me");
		nameBoard.playerNameLabel.text = null;
	}

	protected override CareerInfo getCareer()
	{
		return UserData.sharedData().currentCareer;
	}

	protected override MountInfo getMount()
	{
		return UserData.sharedData().currentMount;
	}

	public override int getAttackPower()
	{
		// 10 × reputation^kScaleInRoom, truncated to int; a reputation of 1 always gives 10
		// whatever the exponent.
		float power = 10 * Mathf.Pow(UserData.sharedData().basic.reputation, kScaleInRoom);

		return (int)power;
	}

	public override float getAttackRange()
	{
		// Multipliers stack: base range 10 with a buff attackFar 0.2 and a debuff attackClose 0.5
		// gives 10 × 1.2 × 0.5 = 6. Unlike getMoveDistance there is no lower clamp.
		float effective = UserData.sharedData().currentCareer.attackRange;
		for(int idx = 0;
			idx < buffList.Count;
			++idx){
			Buff buff = buffList[idx];

			effective *= (1 + buff.attackFar);
		}

		for(int idx = 0;
			idx < debuffList.Count;
			++idx){
			Debuff debuff = debuffList[idx];

			effective *= (1 - debuff.attackClose);
		}

		return effective;
	}

	public float getMoveDistance()
	{
		// Base 15 plus a valid mount's bonus, then buff/debuff multipliers; e.g. 15 + 5 = 20, buff
		// moveFar 0.5 makes 30, debuff moveClose 1.5 makes 30 × (−0.5) = −15, clamped to 0.
		float effective = 15f;

		MountInfo mount = getMount();
		if(MountInfo.isValidMount(mount))
		{
			effective += mount.moveDistance;
		}

		for(int idx = 0;
			idx < buffList.Count;
			++idx){
			Buff buff = buffList[idx];

			effective *= (1 + buff.moveFar);
		}

		for(int idx = 0;
			idx < debuffList.Count;
			++idx){
			Debuff debuff = debuffList[idx];

			effective *= (1 - debuff.moveClose);
		}

		if(effective < 0){
			effective = 0;
		}

		return effective;
	}

	public void createAttackRange()
	{
		if(null == _attackRange)
		{
			GameObject attackRangePrefab = CommonUI.loadPrefabFromAssetBundle("Effects", "attack range");

			_attackRange = (GameObject)Instantiate(attackRangePrefab);
			CommonUI.addChild(gameObject, _attackRange);

			// Scale is fixed at creation, so later buff changes are not reflected until the ring
			// is created again.
			float range = getAttackRange();
			_attackRange.transform.localScale = new Vector3(range, 1, range);
		}
	}

	public void destroyAttackRange()
	{
		if(null != _attackRange)
		{
			Destroy(_attackRange);
		}
	}

	private void showMoveRange()
	{
		if(null == _moveRange)
		{
			GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "Move Range");
			// Without the prefab the rejected move still returns, just with no ring.
			if(null == prefab)
			{
				return;
			}
			
			_moveRange = (GameObject)Instantiate(prefab);
			CommonUI.addChild(sceneController.beaconNode, _moveRange);
			
			// Sized like checkPosOutMoveRange's limit, so the ring matches the boundary the move
			// crossed.
			float distance = sceneController.myCharacter.getMoveDistance();
			
			_moveRange.transform.localScale = new Vector3(distance, 1, distance);
			
			Destroy(_moveRange, 0.3f);
		}
	}

	public override void moveToPos(Vector3 pos, Action completion = null, bool animated = true)
	{
		// Out-of-range targets show the hint and abort before any move or broadcast.
		if(checkPosOutMoveRange(pos)){
			return;
		}

		float distance = Vector3.Distance(pos, sceneController.beaconNode.transform.position);
		// Within 0.5 units of beaconNode's position the destination marker is removed with
		// animation; farther away one is created if missing.
		if(distance < 0.5){
			destroyBeacon(true);
		}
		else{
			createBeacon();
		}

		base.moveToPos(pos, completion, animated);

		showMoveDstIndicator(pos);

		// Remote clients receive the destination as a lola coordinate from mapBuilder, not as a
		// world position.
		LBSCoordinate dstLola = sceneController.mapBuilder.globalPosToLola(pos);
		broadcastMove(dstLola);
	}

	private void showMoveDstIndicator(Vector3 pos)
	{
		GameObject indicatorPrefab = CommonUI.loadPrefabFromAssetBundle("Effects", "arrow");
		GameObject indicator = (GameObject)Instantiate(indicatorPrefab);
		indicator.transform.position = pos;

		Destroy(indicator, 2);
	}

	public void createBeacon()
	{
		if(null == _beacon)
		{
			_beacon = (GameObject)Instantiate(beaconPrefab);
			CommonUI.addChild(sceneController.beaconNode, _beacon);
		}
	}

	public void destroyBeacon(bool animated)
	{
		if(_beacon != null)
		{
			// The animated path starts the tween with id "destroy" and drops the reference, so the
			// next createBeacon makes a fresh marker.
			if(animated){
				_beacon.GetComponent<DOTweenAnimation>().DOPlayById("destroy");
				_beacon = null;
			}
			else{
				Destroy(_beacon);
			}
		}
	}

	public void resetModelPos()
	{
		// Stops movement, snaps the model back to the local origin, brings the pet next to it and
		// removes the marker without animation.
		stopMove(false);
		
		transform.localPosition = Vector3.zero;
        transform.localEulerAngles =  Vector3.zero;

		if(pet != null){
			pet.moveNearTarget(gameObject, 2f, null, false);
		}
	
		destroyBeacon(false);
	}

	public void shootMoney(Skill skill)
	{
		// The hit handler is set before cast; null hitInfos sends nothing to the server.
		skill.onHitTargets = (List<Player> useless, List<Skill.HitTargetInfo> hitInfos) =>
		{
			if(null == hitInfos)
			{
				return;
			}

			skill.adjustTotalCoin();

			LoadingPanel.show();
			SocketManager.sharedManager().shootMoney(skill, hitInfos,
				successInfo =>
				{
					LoadingPanel.remove();

					// 处理 hurt
					List<Skill.HitTargetInfo> hurtList = successInfo.valueForKey<List<Skill.HitTargetInfo>>("hurtList");
					List<Player> realTargetList = new List<Player>();
					// Hits are applied and broadcast only from the server's hurtList, each entry
					// tagged with this skill's id and resolved to a scene player in the same
					// order.
					if(null != hurtList){
						for(int idx = 0;
							idx < hurtList.Count;
							++idx){
							Skill.HitTargetInfo hurtInfo = hurtList[idx];
							hurtInfo.skillId = skill.skillId;

							Player p = sceneController.findPlayer(hurtInfo.targetId, hurtInfo.targetType);
							realTargetList.Add(p);
						}
						skill.hitTargets(realTargetList, hurtList);

						broadcastAttack(hurtList, skill.skillId);
					}

					// incident
					Hashtable incident = successInfo.valueForKey<Hashtable>("incident");
					if (incident != null)
					{
						// Missing keys default to 0.
						int propId = incident.valueForKey<int>("propId", 0);
						int propCnt = incident.valueForKey<int>("propCnt", 0);

						ShootMoneyIncidentPanel incidentPanel = CommonUI.createUI<ShootMoneyIncidentPanel>();
						incidentPanel.propId = propId;
						incidentPanel.propCnt = propCnt;
					}


					// 显示经验增加的数值
					float interval = UserData.sharedData().currentCareer.attackInterval;
					// The exp popup waits one career attack interval before showing.
					int deltaExp = successInfo.valueForKey<int>("deltaExp");
					Utils.runAfterDelay(()=>{
						nameBoard.showExpGain(deltaExp);
					}, interval);


					// ulong.MaxValue − 6 clears the bits with values 2 and 4; value 2 is applied
					// later through Loom, and value 4 is passed in neither call.
					ulong typeMask = ulong.MaxValue - 6;
					UserData.sharedData().updateMyInfo(successInfo, typeMask);


					ShootMoneyIncidentPanel.data_diamond = successInfo;
					Loom.QueueOnMainThread(()=>{UserData.sharedData().updateMyInfo(successInfo, 2UL);},2);
				},
				failureInfo =>
				{
					LoadingPanel.remove();
					
					SocketManager.showFailureOsd(failureInfo);
				}
			);
		};

		// Cast with no explicit target; the server request only happens when the skill reports
		// hits.
		skill.cast(null);
	}

	public Skill createAttackSkill()
	{
        Skill_NormalAttack sk = Skill_NormalAttack.create(this);
		return sk;
	}



	// 升级提示
	private void didRecvNotify_levelUp(Notification noti)
	{
		// Effect and sound start 1 s after the notification; the effect is removed 5 s later.
		Utils.runAfterDelay(()=>{
			GameObject asset = CommonUI.loadPrefabFromAssetBundle("Effects", "shenji");
			GameObject buff = (GameObject)Instantiate(asset);
			CommonUI.addChild(gameObject, buff);
			Destroy(buff, 5);
			
			// 搭配升级成功的特效一起出现
			AudioPlayer.current.playSound("levelUp", 1);
		}, 1);
	}

	public void summonMount(MountInfo mount)
	{
		model.summonMount(mount);

		broadcastSummonMount(mount);
	}

	public void cancelMount()
	{
		model.cancelMount();

		broadcastCancelMount();
	}

	public void summonPet(PetInfo petInfo)
	{
		// Any current pet is destroyed first; null or petId 0 then returns without touching
		// currentPet or broadcasting.
		if(null != pet)
		{
			Destroy(pet.gameObject);
		}
		if(petInfo == null || petInfo.petId == 0){
			return;
		}

		// If the prefab fails to load, currentPet is still updated and the change broadcast.
		GameObject assetObj = Resources.Load("Prefab/Pet") as GameObject; 
		if(null != assetObj)
		{
			GameObject petObj = (GameObject)Instantiate(assetObj);
			CommonUI.addChild(sceneController.beaconNode, petObj);

			pet = petObj.GetComponent<Pet>();
			pet.petInfo = petInfo;
			pet.master = this;
			pet.moveNearTarget(gameObject, 2f, null, false);
		}

		UserData.sharedData().currentPet = petInfo;
		broadcastChangePet(petInfo);
	}

	public void cancelPet()
	{
		if (null != pet)
		{
			Destroy(pet.gameObject);
		}

		UserData.sharedData().currentPet = null;
		// PetInfo(0, 0) stands for "no pet", matching summonPet's petId 0 check.
		broadcastChangePet(new PetInfo(0, 0));
	}

	public bool checkPosOutMoveRange(Vector3 pos)
	{
		float distance = Vector3.Distance(pos, sceneController.beaconNode.transform.position);

		if(distance > getMoveDistance())
		{
			showMoveRange();

			// 提示移动范围
			string flagKey = string.Format("guideMoveRange_{0}", UserData.getId());
			// A per-user PlayerPrefs flag makes the full tip appear once; later out-of-range moves
			// only show a 1.5 s hud message.
			int flag = PlayerPrefs.GetInt(flagKey, 0);
			if(0 == flag){
				UIStrongTipPanel tipPanel = CommonUI.createUI<UIStrongTipPanel>();
				tipPanel.tipType = UIStrongTipPanel.kType.moveRange;
				
				PlayerPrefs.SetInt(flagKey, 1);
			}
			else{
				ScreenHud.show(Localization.Get("outOfMoveRange"), 1.5f);
			}
			return true;
		}
		return false;
	}

	private void broadcastMove(LBSCoordinate dstLola, bool animated = true)
	{
		PlayerMoveBroadcast msg = new PlayerMoveBroadcast();
		msg.actor = UserData.getId();
		msg.actorLola = lola;

		msg.dstLola = dstLola;
		msg.animated = animated;

		msg.commit();
	}

	public void broadcastAttack(List<Skill.HitTargetInfo> hurtList, int skillId)
	{
		PlayerAttackBroadcast msg = new PlayerAttackBroadcast();
		
		msg.actor = UserData.getId();
		msg.actorLola = lola;

		msg.skillId = skillId;
		if(null != hurtList)
		{
			for(int idx = 0;
				idx < hurtList.Count;
				++idx)
			{
				Skill.HitTargetInfo info = hurtList[idx];

				// NPC targets are left out; with no targets left nothing is committed.
				if(info.targetType == (int)Player.kType.NpcPlayer)
				{
					continue;
				}

				PlayerAttackBroadcast.TargetInfo target = new PlayerAttackBroadcast.TargetInfo();
				target.targetId = info.targetId;
				target.targetType = info.targetType;
				target.damage = info.damage;

				msg.targetList.Add(target);
			}
		}
		msg.targetNum = msg.targetList.Count;

		if(msg.targetList.Count > 0){
			msg.commit();
		}
	}

	private void broadcastDying(bool val)
	{
		PlayerDyingBroadcast msg = new PlayerDyingBroadcast();
		
		msg.actor = UserData.getId();
		msg.actorLola = lola;
		msg.val = val;

		msg.commit();
	}

	private void broadcastSummonMount(MountInfo mount)
	{
		PlayerSummonMountBroadcast msg = new PlayerSummonMountBroadcast();

		msg.actor = UserData.getId();
		msg.actorLola = lola;

		msg.mount = mount;

		msg.commit();
	}

	private void broadcastCancelMount()
	{
		PlayerCancelMountBroadcast msg = new PlayerCancelMountBroadcast();
		
		msg.actor = UserData.getId();
		msg.actorLola = lola;
		
		msg.commit();
	}

	private void broadcastChangePet(PetInfo pet)
	{
		PlayerChangePetBroadcast msg = new PlayerChangePetBroadcast();

		msg.actor = UserData.getId();
		msg.actorLola = lola;

		msg.pet = pet;

		msg.commit();
	}

	public void broadcastTransmit(bool animated = true)
	{
		PlayerTransmitBroadcast msg = new PlayerTransmitBroadcast();

		msg.actor = UserData.getId();
		msg.actorLola = lola;
		msg.animated = animated;

		msg.commit();
	}

	public void broadcastChangeCareer(CareerInfo career)
	{
		PlayerChangeCareerBroadcast msg = new PlayerChangeCareerBroadcast();
		
		msg.actor = UserData.getId();
		msg.actorLola = lola;
		
		msg.career = career;
		
		msg.commit();
	}

	public void broadcastCreateSelf()
	{
		PlayerCreateSelfBroadcast msg = new PlayerCreateSelfBroadcast();
		
		msg.actor = UserData.getId();
		msg.actorLola = lola;

		msg.commit();
	}

	public void broadcastSay(string context)
	{
		PlayerSayBroadcast msg = new PlayerSayBroadcast();
		
		msg.actor = UserData.getId();
		msg.actorLola = lola;

		msg.context = context;

		msg.commit();
	}

	public void broadcastEmotion(int emotionId)
	{
		PlayerEmotionBroadcast msg = new PlayerEmotionBroadcast();

		msg.actor = UserData.getId();
		msg.actorLola = lola;

		msg.emotionId = emotionId;

		msg.commit();
	}

	protected override bool isDying()
	{
		return UserData.sharedData().resilience.dying;
	}

	public override void afterHurt(Skill.HitTargetInfo hurtInfo)
	{
		if(hurtInfo.attackerType == (int)Player.kType.NpcPlayer ||
		   hurtInfo.attackerType == (int)Player.kType.BossPlayer)
		{
			UserData.Resilience res = UserData.sharedData().resilience;
			// Damage to a character already at 0 hp or lower is ignored.
			if(res.hp <= 0){
				// 已经死了
				return;
			}

			// 减少生命值
			if(res.hurt(hurtInfo.damage))
			{
				// commit dying
				SocketManager.sharedManager().commitDying((Hashtable successInfo) =>{
					long reviveDueTime = successInfo.valueForKey<long>("reviveDueTime");
                    // A reviveDueTime of 0 from the server becomes one day after NetworkTime.Now.
                    if (reviveDueTime == 0)
                    {
						reviveDueTime = Utils.dateToTimestamp(NetworkTime.Now.AddDays(1));
                    }
					res.reviveDueTime = reviveDueTime;

					Utils.runAfterDelay(()=>{
						// 检查状态
						if(this != null && gameObject != null){
							stopMove(false);
							
							enterDyingMode();

                            AudioPlayer.current.playSound("userDie", 1f);
						}
					}, 0.5f);
				},
				(Hashtable failureInfo) =>{
				});
                
				return;
			}
			
			// afterHurt
			base.afterHurt(hurtInfo);

			// 如果有反弹
			for(int idx = 0;
				idx < buffList.Count;
				++idx){
				Buff buff = buffList[idx];
				
				if(buff.counterAttack > 0){
                    Skill_NormalAttack skill = Skill_NormalAttack.create(this);
					if (hurtInfo.attackerType == (int)Player.kType.NpcPlayer)
                    {
						skill.castTarget = sceneController.findEnemy(hurtInfo.attackerId);
                    }
                    else if (hurtInfo.attackerType == (int)Player.kType.BossPlayer)
                    {
						skill.castTarget = sceneController.findBoss(hurtInfo.attackerId);
                    }
					skill.totalCoin = 0;
					
					if(null != skill.castTarget){
						shootMoney(skill);
					}
					break;
				}
			}
			
		}
		else{
			// Other attackers use base handling; if the character is dying afterwards, revival
			// moves 30 × 60 × 1000 = 1,800,000 ms earlier and the revive timer restarts.
			base.afterHurt(hurtInfo);
            if (isDying())
			{
				UserData.sharedData().resilience.reviveDueTime -= 30 * 60 * 1000;     // 暴击直接减少30分钟
				sceneController.reviveNode.startRevive();
			}
		}
	}

	private void enterDyingMode()
	{
		string str = Localization.Get("deadGuide");
		// Shows the dead-state guide with 15 as the duration argument, hides the attack button and
		// removes the attack range ring.
		GuideHud.show(str, 15);

		model.setDying(true);

		broadcastDying(true);

		sceneController.reviveNode.startRevive();
		sceneController.attackBtn.SetActive(false);

		destroyAttackRange();
	}

	public void exitDyingMode()
	{
		UserData.Resilience res = UserData.sharedData().resilience;

		// At 0 hp or lower the character is revived and the change broadcast; otherwise only the
		// model leaves dying mode.
		if(res.hp <= 0){
			res.revive();

			model.setDying(false);

			broadcastDying(false);

			showReviveEffect();
		}
		else{
			model.setDying(false);
		}

		// The attack button appears only from level 5.
		if(UserData.sharedData().basic.level >= 5){
			sceneController.attackBtn.SetActive(true);
		}
	}

	private void showReviveEffect()
	{
		GameObject asset = CommonUI.loadPrefabFromAssetBundle("Effects", "guitai");
		GameObject snow = (GameObject)Instantiate(asset);
		CommonUI.addChild(gameObject, snow);
		// Revive effect removes itself after 3 s.
		Destroy(snow, 3);
	}
}
