/*
 * Drives another player in the scene. On Start it fetches that player's info and builds the model
 * and name board. Outside a room it also places the player near their reported coordinates and
 * shows mount, dying state and pet. Server broadcasts (move, attack, dying, mount, pet, transmit,
 * career, chat, emotion) each deserialize their buffer and update the model. Most of them also
 * write the change into playerInfo and save it through PlayerCache to both memory and cache.
 * getCareer, getMount and isDying read playerInfo, so they need the fetch to have completed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OtherPlayer : Player
{
    public string userId;
    public PlayerInfo playerInfo;
    public GameObject dyingBubble;

    protected override void Start()
    {
        base.Start();

        // 角色数据请求完成回调
        PlayerCache.sharedCache().fetchPlayerInfo(
            this.userId,
            (successInfo) =>
            {
                // playerInfo is stored before the check; Unity's overloaded == makes a destroyed
                // component compare equal to null, so setup is skipped if the object died while
                // the request was pending.
                this.playerInfo = successInfo;
                if (null == this || null == this.gameObject)
                {
                    return;
                }

                this.gameObject.name = this.playerInfo.nickName;
                CareerInfo career = this.playerInfo.career;
                // Model id comes from career and sex, and the career color tints it.
                this.model.initModel(career.getModelId(this.playerInfo.sex), career.color);

                this.nameBoard.name = string.Format("Nameboard-{0}", this.playerInfo.nickName);
                this.nameBoard.playerNameLabel.text = this.playerInfo.nickName;

                // The guild label is shown only when both guild id and guild name are non-empty.
                if (!string.IsNullOrEmpty(this.playerInfo.guildId) && !string.IsNullOrEmpty(this.playerInfo.guildName))
                {
                    this.nameBoard.guildNameLabel.enabled = true;
                    this.nameBoard.guildNameLabel.text = string.Format("<{0}>", this.playerInfo.guildName);
                }

                this.afterLoad();

                // modelLoadDone is set last, after afterLoad has run.
                this.modelLoadDone = true;
            },
            null
        );
    }

    protected override void Update()
    {
        base.Update();
    }

    // 配置角色
    protected override CareerInfo getCareer()
    {
        return playerInfo.career;
    }

    // 配置坐骑
    protected override MountInfo getMount()
    {
        return playerInfo.mount;
    }

    protected virtual void afterLoad()
    {
        // Inside a room only touch is set up; mount, dying state, map position and random facing
        // are all skipped.
        if (!this.inRoom /* 不在房间中 */)
        {
            MountInfo mount = this.playerInfo.mount;
            if (MountInfo.isValidMount(mount))
            {
                this.model.summonMount(mount);
            }

            if (this.isDying())
            {
                this.model.setDying(true);
                this.showDyingBubble();
            }

            this.configGlobalPos();

            // Integer Random.Range excludes the maximum, so the yaw is a whole degree from 0 to
            // 359.
            transform.Rotate(0f, UnityEngine.Random.Range(0, 360), 0f);
        }
        this.initTouch();
    }

    void configGlobalPos(bool animated = false)
    {
        // Position is set asynchronously in this callback, so the player keeps its previous
        // position until the reply arrives.
        SocketManager.sharedManager().fetchUserLola(this.userId, (successInfo) =>
        {
            if (null == this)
            {
                return;
            }

            this.lola.lo = successInfo.valueForKey<double>("lo");
            this.lola.la = successInfo.valueForKey<double>("la");
            MainSceneMap mapBuilder = this.sceneController.mapBuilder;
            Vector3 pos = mapBuilder.lolaToGlobalPos(this.lola);

            // Scatters players around the same spot by up to 10 units. For example, a base of
            // (50,0,50) with jitter (3,-4) gives (53,0,46); x and z are then clamped to
            // 0..mapSize-1 so jitter near an edge stays on the map.
            Vector2 xoz = UnityEngine.Random.insideUnitCircle * 10.0f;
            Vector3 offset = new Vector3(
                xoz.x,
                0,
                xoz.y
            );
            pos += offset;
            pos.x = Mathf.Clamp(pos.x, 0, mapBuilder.mapSizeX - 1);
            pos.z = Mathf.Clamp(pos.z, 0, mapBuilder.mapSizeZ - 1);

            transform.position = pos;

            // The pet is summoned after positioning so it moves toward the player's final spot.
            this.summonPet(this.playerInfo.pet);

        }, null);
    }

    // 可交互程度
    void initTouch()
    {
        // The box is 1 wide and 1.5 tall, with its centre at 0.75 so its bottom sits at the
        // object's origin; it gives clicks something to hit so OnClick can fire.
        BoxCollider boxCollider = this.gameObject.AddComponent<BoxCollider>();
        boxCollider.center = new Vector3(0f, 0.75f, 0f);
        boxCollider.size = new Vector3(1f, 1.5f, 1f);

        // With disableTouch the collider still exists but is disabled, so the player cannot be
        // clicked.
        if (this.disableTouch)
        {
            boxCollider.enabled = false;
        }
    }

    void showPlayerCard()
    {
        PlayerCard card = CommonUI.createUI<PlayerCard>(null, null);
        card.userId = this.userId;
        // 加载玩家卡片时播放音效
        AudioPlayer.current.playSound("openPanel");
    }

    // 玩家上的点击事件
    void OnClick()
    {
        if (this.sceneController != null)
        {
            // Stops the local character's movement before opening the card.
            this.sceneController.myCharacter.stopMove(false);
        }
        this.showPlayerCard();
    }

    public void removeSelf()
    {
        // Unregisters from the scene controller's player list before destroying the object.
        MainSceneController.sharedController().players.Remove(this);
        GameObject.Destroy(this.gameObject);
    }


    void showDyingBubble()
    {
        // At most one bubble is created; repeated dying broadcasts reuse it.
        if (null == this.dyingBubble)
        {
            this.dyingBubble = CommonUI.createUI("DyingBubble", null);
            CommonUI.uiFollowObj(this.dyingBubble, this.gameObject);
        }
    }

    void cancelDyingBubble()
    {
        if (this.dyingBubble != null)
        {
            UnityEngine.Object.Destroy(this.dyingBubble);
            this.dyingBubble = null;
        }
    }

    void summonPet(PetInfo petInfo)
    {
        // Any current pet is removed first, so a null pet or petId 0 just leaves the player
        // without one.
        if (this.pet != null)
        {
            GameObject.Destroy(this.pet.gameObject);
        }
        if (petInfo != null && petInfo.petId != 0)
        {
            GameObject petPrefab  = Resources.Load("Prefab/Pet") as GameObject;
            if (petPrefab != null)
            {
                GameObject petObj = Instantiate(petPrefab);
                CommonUI.addChild(this.sceneController.playerNode, petObj);
                this.pet = petObj.GetComponent<Pet>();
                this.pet.petInfo = petInfo;
                this.pet.master = this;
                this.pet.moveNearTarget(this.gameObject, 2f);
            }
        }
    }
    //----------------------------------------------------广播处理-------------------------
    // 移动广播处理
    protected override void actAsBroadcastMove(byte[] paramBuffer)
    {
        PlayerMoveBroadcast moveBroadcast = new PlayerMoveBroadcast();
        moveBroadcast.deserializeParam(paramBuffer);

        this.moveToLola(moveBroadcast.dstLola, moveBroadcast.animated);
    }

    // 攻击广播处理
    protected override void actAsBroadcastAttack(byte[] paramBuffer)
    {
        PlayerAttackBroadcast attackBroadcast = new PlayerAttackBroadcast();
        attackBroadcast.deserializeParam(paramBuffer);

        // Any ongoing movement is stopped before the attack is cast.
        this.stopMove();

        if (null == this.sceneController)
        {
            return;
        }

        Skill skill = null;
        // A positive skillId selects a player skill; 0 or below means a normal attack.
        if (attackBroadcast.skillId > 0)
        {
            skill = PlayerSkill.create(attackBroadcast.skillId, this);
        }
        else
        {
            skill = Skill_NormalAttack.create(this);
        }

        List<Player> realHitTargets = new List<Player>();
        List<Skill.HitTargetInfo> realHitInfos = new List<Skill.HitTargetInfo>();

        for (int i = 0; i < attackBroadcast.targetList.Count; i++)
        {
            PlayerAttackBroadcast.TargetInfo tInfo = attackBroadcast.targetList[i];
            // Targets not found in the scene are dropped, and castTarget is set only when the
            // first listed target resolves.
            Player target = this.sceneController.findPlayer(tInfo.targetId, tInfo.targetType);
            if (target != null)
            {
                realHitTargets.Add(target);
                Skill.HitTargetInfo hitInfo = skill.configHitTarget(target, tInfo.damage);
                realHitInfos.Add(hitInfo);

                if (i == 0)
                {
                    skill.castTarget = target;
                }
            }
        }

        // For target spells the server's hit list replaces whatever targets the skill computes
        // itself; other skills keep their own targets.
        skill.onHitTargets = (targets, hitInfos) =>
        {
            if (skill.isTargetSpell)
            {
                targets = realHitTargets;
                hitInfos = realHitInfos;
            }
            skill.hitTargets(targets, hitInfos);
        };
        skill.cast();
    }

    // 濒死状态处理
    protected override void actAsBroadcastDying(byte[] paramBuffer)
    {
        PlayerDyingBroadcast dyingBroadcast = new PlayerDyingBroadcast();
        dyingBroadcast.deserializeParam(paramBuffer);

        // Same pattern as the mount, pet and career handlers: apply to the model, store in
        // playerInfo, then save to memory and to cache.
        this.model.setDying(dyingBroadcast.val);
        this.playerInfo.dying = dyingBroadcast.val;
        PlayerCache.sharedCache().saveIntoMemory(this.playerInfo);
        PlayerCache.sharedCache().saveIntoCache(this.playerInfo);

        if (dyingBroadcast.val)
        {
            this.showDyingBubble();
        }
        else
        {
            // On recovery the revive effect plays and the dying bubble is removed.
            this.showCreateSelfEffect();
            this.cancelDyingBubble();
        }
    }

    // 召唤坐骑处理
    protected override void actAsBroadcastSummonMount(byte[] paramBuffer)
    {
        PlayerSummonMountBroadcast summonBroadcast = new PlayerSummonMountBroadcast();
        summonBroadcast.deserializeParam(paramBuffer);

        this.model.summonMount(summonBroadcast.mount);
        this.playerInfo.mount = summonBroadcast.mount;
        PlayerCache.sharedCache().saveIntoMemory(this.playerInfo);
        PlayerCache.sharedCache().saveIntoCache(this.playerInfo);
    }

    // 取消坐骑广播处理
    protected override void actAsBroadcastCancelMount(byte[] paramBuffer)
    {
        this.model.cancelMount();
        // The existing mount object is reset in place to kNoMount with color 0 rather than
        // replaced.
        this.playerInfo.mount.mountId = MountInfo.kNoMount;
        this.playerInfo.mount.color = 0;
        PlayerCache.sharedCache().saveIntoMemory(this.playerInfo);
        PlayerCache.sharedCache().saveIntoCache(this.playerInfo);
    }

    // 改变宠物广播处理
    protected override void actAsBroadcastChangePet(byte[] paramBuffer)
    {
        PlayerChangePetBroadcast changePetBroadcast = new PlayerChangePetBroadcast();
        changePetBroadcast.deserializeParam(paramBuffer);
        this.summonPet(changePetBroadcast.pet);
        this.playerInfo.pet = changePetBroadcast.pet;
        PlayerCache.sharedCache().saveIntoMemory(this.playerInfo);
        PlayerCache.sharedCache().saveIntoCache(this.playerInfo);
    }

    // 传送
    protected override void actAsBroadcastTransmit(byte[] paramBuffer)
    {
        PlayerTransmitBroadcast transmitBroadcast = new PlayerTransmitBroadcast();
        transmitBroadcast.deserializeParam(paramBuffer);

        // The effect copies the player's position and rotation and is removed after 2 s; the
        // player itself is removed 0.75 s later.
        GameObject effectPrefab = CommonUI.loadPrefabFromAssetBundle("Effects", "cibangchuanshong_eff2");
        GameObject effectObj = Instantiate(effectPrefab);
        if (this.sceneController != null)
        {
            CommonUI.addChild(this.sceneController.scene, effectObj);
        }
        effectObj.transform.position = this.transform.position;
        effectObj.transform.eulerAngles = this.transform.eulerAngles;
        Destroy(effectObj, 2.0f);

        Utils.runAfterDelay(
            () =>
            {
                // Guards against the object having been destroyed during the delay.
                if (this != null && this.gameObject != null)
                {
                    this.removeSelf();
                }
            },
            0.75f
        );
    }

    // 切换职业
    protected override void actAsBroadcastChangeCareer(byte[] paramBuffer)
    {
        PlayerChangeCareerBroadcast changeCareerBroadcast = new PlayerChangeCareerBroadcast();
        changeCareerBroadcast.deserializeParam(paramBuffer);

        this.model.initModel(
            changeCareerBroadcast.career.getModelId(playerInfo.sex),
            changeCareerBroadcast.career.color
        );
        this.playerInfo.career = changeCareerBroadcast.career;
        PlayerCache.sharedCache().saveIntoMemory(this.playerInfo);
        PlayerCache.sharedCache().saveIntoCache(this.playerInfo);
    }

    // 说话广播
    protected override void actAsBroadcastSay(byte[] paramBuffer)
    {
        PlayerSayBroadcast sayBroadcast = new PlayerSayBroadcast();
        sayBroadcast.deserializeParam(paramBuffer);

        string content = sayBroadcast.context;
        // Only content passing isValidString produces a 5 s bubble and a nearby-chat entry.
        if (Utils.isValidString(content))
        {
            // 角色头上创建聊天气泡
            this.showChatBubble(content, 5f);

            // 在社交里记录聊天内容
            ChatMsg msg = new ChatMsg();
            msg.content = content;
            msg.nickName = this.playerInfo.nickName;
            msg.sender = this.playerInfo.id;
            SocialManager.current.didRecvNearChat(msg);
        }
    }

    // 表情广播处理
    protected override void actAsBroadcastEmotion(byte[] paramBuffer)
    {
        PlayerEmotionBroadcast emotionBroadcast = new PlayerEmotionBroadcast();
        emotionBroadcast.deserializeParam(paramBuffer);

        int emotionId = emotionBroadcast.emotionId;

        this.showEmotionBubble(emotionId, 5f);
    }

    public void showCreateSelfEffect()
    {
        GameObject effectPrefab = CommonUI.loadPrefabFromAssetBundle("Effects", "guitai");
        GameObject effectObj = Instantiate(effectPrefab);
        CommonUI.addChild(this.gameObject, effectObj);
        // The revive effect is parented to the player and removed after 3 s.
        GameObject.Destroy(effectObj, 3.0f);
    }

    // 是否是濒死状态
    protected override bool isDying()
    {
        return playerInfo.dying;
    }
    //----------------------------------------------------over
}
