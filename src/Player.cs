/*
 * Drives a character in the scene: it builds a floating name board and an optional shadow, moves
 * the transform with DOTween at a speed derived from the mount, buffs and debuffs, and keeps the
 * map coordinate `lola` in step while walking outside a room. Movement requests from targets, map
 * coordinates or random offsets all funnel into moveToPos, which also moves the pet. Network
 * actions arrive through actAsBroadcast and go to virtual hooks that are empty here. Hit and heal
 * results are shown on the name board and played on the model, with a delayed follow-up in
 * afterHurt.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Player : MonoBehaviour {
    public const float kScaleInRoom = 0.6f;
    public const float kMoveRangeDefault = 10f;

    // Caster and target types of a hit, numbered as Skill's kCasterType/kTargetType constants.
    public enum kType {
        BossPlayer = Skill.kCasterTypeBoss,
        NpcPlayer = Skill.kCasterTypeEnemy
    }

    public MainSceneController sceneController;
    public RoomSceneController roomSceneController;
    /// <summary>
    /// Map coordinate of the player, recomputed on every tween update of an animated move outside a
    /// room; instant moves do not refresh it.
    /// </summary>
    public LBSCoordinate lola = new LBSCoordinate();
    public bool showShadow = true;
    public PlayerNameBoard nameBoard;
    public List<Debuff> debuffList = new List<Debuff>();
    public List<Buff> buffList = new List<Buff>();

    /// <summary>
    /// Current movement tween; it is killed before any new move starts, so only one runs at a time.
    /// </summary>
    protected Tween _moveTween;

    public PlayerModel model;

    public Pet pet;

    /// <summary>
    /// Broadcast actions are ignored until this is true.
    /// </summary>
    public bool modelLoadDone = false;
    public bool inRoom = false;
    public bool disableTouch = false;
    /// <summary>
    /// Set true when an animated move starts and cleared by the tween's OnKill callback, which
    /// DOTween also runs after a tween completes normally.
    /// </summary>
    public bool isMoving = false;
    protected ChatBubble chatBubble;
    protected EmotionBubble emotionBubble;
    protected GameObject uiCamera;
    private GameObject nameBoardPlaceholder;

    virtual protected void Awake() {
        this.uiCamera = UICamera.mainCamera.gameObject;
        // Created in Awake so that nameBoard exists before Start decides where to parent it.
        this.createNameBoard();
    }

    virtual protected void Start() {
        // Inside a room the name board is re-parented under the room's bubble node and no shadow
        // is made; outside a room, showShadow decides whether a shadow is made.
        if (this.inRoom) {
            if (this.roomSceneController != null && this.nameBoard != null) {
                CommonUI.addChild(this.roomSceneController.bubbleNode, this.nameBoard.gameObject);
            }
        } else if (this.showShadow) {
            this.initShadow();
        }
    }

    virtual protected void Update() {
    }

    virtual protected void OnEnable() {

    }

    virtual protected void OnDisable() {

    }

    virtual protected void OnDestroy() {
        // Destroys the name board and pet objects together with the player, then drops every
        // notification registration for this object.
        if (this.nameBoard != null) {
            Destroy(this.nameBoard.gameObject);
        }
        if (this.pet != null) {
            Destroy(this.pet.gameObject);
        }
        NotificationCenter.DefaultCenter().removeObserver(this);
    }

    private void createNameBoard() {
        // The placeholder is a child two units above the player and the board follows it, so
        // adjustNameBoardHeight only needs to move the placeholder.
        this.nameBoardPlaceholder = new GameObject("NameBoardPlaceholder");
        CommonUI.addChild(gameObject, this.nameBoardPlaceholder);
        this.nameBoardPlaceholder.transform.localPosition = new Vector3(0, 2, 0);
        this.nameBoard = CommonUI.createUI<PlayerNameBoard>(null, null);
        CommonUI.uiFollowObj(this.nameBoard.gameObject, this.nameBoardPlaceholder);
    }

    protected void adjustNameBoardHeight(float height) {
        if (this.nameBoardPlaceholder != null) {
            this.nameBoardPlaceholder.transform.localPosition = new Vector3(0, height, 0);
        }
    }

    protected void initShadow() {
        GameObject obj = CommonUI.loadPrefabFromAssetBundle("Others", "Shadow01");
        // A missing prefab leaves the player without a shadow instead of failing.
        if (null == obj) {
            return;
        }
        GameObject shadow = (GameObject)Instantiate(obj);
        CommonUI.addChild(gameObject, shadow);
        shadow.name = "shadow";
    }

    public void lookAt(Vector3 worldPos) {
        Vector3 temp = worldPos;
        // Flattening the target to the player's own height keeps the turn to a yaw only.
        temp.y = this.transform.position.y;
        this.transform.LookAt(temp);
        // LookAt points local +Z at the target; this -90 degree yaw then leaves local +X facing it
        // instead.
        this.transform.Rotate(new Vector3(0, -90, 0));
    }
        
    virtual protected CareerInfo getCareer() {
        return new CareerInfo(1, 1);
    }

    virtual protected MountInfo getMount() {
        // Base answer is no mount, so getMoveSpeed uses the plain 2.8 unless getMount is
        // overridden.
        return new MountInfo(MountInfo.kNoMount, 0);
    }

    virtual public float getMoveSpeed() {
        float speed = 2.8f;
        // In a room, speed scales with the transform: a scale of 0.6 gives 2.8 × 0.6 = 1.68.
        // Mounts, buffs and debuffs are ignored there.
        if (this.inRoom) {
            speed *= this.transform.localScale.x;
        } else {
            MountInfo mountInfo = this.getMount();
            // Outside a room the speed is 2.8 plus the mount speed, then each buff multiplies it
            // by (1 + moveFast) and each debuff by (1 - moveSlow). For example, a mount speed of
            // 1.2 gives 4.0, a 0.5 buff raises that to 6.0, and a 0.25 debuff lowers it to 4.5.
            if (MountInfo.isValidMount(mountInfo)) {
                speed = 2.8f + mountInfo.speed;
            } else {
                speed = 2.8f;
            }

            for (int i = 0; i < this.buffList.Count; ++i) {
                Buff buff = this.buffList[i];
                speed *= 1 + buff.moveFast;
            }

            for (int i = 0; i < this.debuffList.Count; ++i) {
                Debuff debuff = this.debuffList[i];
                speed *= 1 - debuff.moveSlow;
            }

            // A debuff with moveSlow above 1 can make the product negative, so it is floored at 0.
            if (speed < 0) {
                speed = 0;
            }
        }
        return speed;
    }

    virtual public int getAttackPower() {
		return 0;
	}

    virtual public float getAttackRange() {
        return 0;
    }

    public float getDodge() {
        // Dodge is the plain sum of every buff's dodge value, with no cap here; for example, 0.1
        // and 0.15 give 0.25.
        float miss = 0.0f;
        for (int i = 0; i < this.buffList.Count; ++i) {
            Buff buff = this.buffList[i];
            miss += buff.dodge;
        }
        return miss;
    }

    public bool isComa() {
        // A single coma debuff is enough to return true.
        for (int i = 0; i < this.debuffList.Count; ++i) {
            Debuff debuff = this.debuffList[i];
            if (debuff.coma) {
                return true;
            }
        }
        return false;
    }

    virtual public void stopMove(bool complete = false) {
        if (this._moveTween != null) {
            // Kill(true) first completes the tween, so its OnComplete and the caller's completion
            // run; the default false drops them. OnKill still clears isMoving in both cases.
            this._moveTween.Kill(complete);
        }
        this.model.setWalking(false);
        if (this.pet != null) {
            this.pet.stopMove();
        }
    }

    virtual public void moveToPos(Vector3 pos, System.Action completion = null, bool animated = true) {
        float lenDest = Vector3.Distance(this.transform.position, pos);
        // Already at the destination: completion runs at once and nothing else happens, not even
        // turning or moving the pet.
        if (Mathf.Approximately(lenDest, 0)) {
            if (null != completion) {
                completion();
            }
            return;
        }

        bool withTeleport = false;
        // Any buff with teleport overrides the caller's animated flag, making the move instant and
        // followed by an effect.
        for (int i = 0; i < this.buffList.Count; ++i) {
            Buff buff = this.buffList[i];
            if (buff.teleport) {
                animated = false;
                withTeleport = true;
                break;
            }
        }

        this.lookAt(pos);
        if (animated) {
            float moveSpeed = this.getMoveSpeed();
            // The duration is distance over speed, so the linear tween travels at exactly that
            // speed; for example, 7 units at 2.8 takes 2.5 seconds.
            float lastSeconds = lenDest / moveSpeed;

            if (this._moveTween != null) {
                // The old tween is killed before isMoving is set, because its OnKill clears the
                // flag; in the reverse order the flag would read false during the new move. The
                // kill does not complete the tween, so the old completion callback never runs.
                this._moveTween.Kill();
            }
            this.isMoving = true;
            this.model.setWalking(true);
            this._moveTween = this.transform.DOMove(pos, lastSeconds).SetEase(Ease.Linear);
            this._moveTween.OnUpdate(() => {
                if (!this.inRoom && this.sceneController != null) {
                    this.lola = this.sceneController.mapBuilder.globalPosToLola(this.transform.position);
                }
            });
            this._moveTween.OnComplete(() => {
                this.model.setWalking(false);
                if (null != completion) {
                    completion();
                }
            });
            this._moveTween.OnKill(() => {
                this.isMoving = false;
            });
        } else {
            if (this._moveTween != null) {
                // Instant move: any running walk is cancelled, the position is set at once, and
                // completion runs before the teleport effect is spawned.
                this._moveTween.Kill();
            }
            this.model.setWalking(false);
            this.transform.position = pos;
            if (null != completion) {
                completion();
            }

            if (withTeleport) {
                GameObject obj = CommonUI.loadPrefabFromAssetBundle("Effects", "BuyFurniture");
                if (null == obj) {
                    // A missing effect prefab skips the effect and also returns before the pet is
                    // moved.
                    return;
                }
                GameObject effect = (GameObject)Instantiate(obj);
                CommonUI.addChild(this.sceneController.scene, effect);
                AudioPlayer.current.playSound("teleport");
                effect.transform.position = this.transform.position;
                // The effect is placed at the new position and removed after two seconds.
                Destroy(effect, 2.0f);
            }
        }

        if (this.pet != null) {
            // The pet heads for a random point within 2 units of the destination, and moves
            // instantly whenever the player's move was instant.
            this.pet.moveNearTargetPos(pos, 2.0f, null, animated);
        }
    }

    protected void moveToLola(LBSCoordinate lola, bool animated = true) {
        // Map-coordinate moves are ignored inside a room and when no scene controller is set.
        if (this.inRoom) {
            return;
        }
        if (this.sceneController != null) {
            MainSceneMap map = this.sceneController.mapBuilder;
            Vector3 pos = map.lolaToGlobalPos(lola);
            // The position is clamped into the map bounds: with mapSizeX 200, an x of -3 becomes 0
            // and 250 becomes 199. Only x and z are clamped; y stays as lolaToGlobalPos returns
            // it.
            pos.x = Mathf.Clamp(pos.x, 0, map.mapSizeX-1);
            pos.z = Mathf.Clamp(pos.z, 0, map.mapSizeZ-1);
            this.moveToPos(pos, null, animated);
        }
    }

    public void moveToTargetSide(GameObject target, System.Action completion = null, bool animated = true) {
        Vector3 onTargetUnitVector = target.transform.position - this.transform.position;
        // Closer than 1.5 units counts as arrived, so walking stops and completion runs at once.
        if (onTargetUnitVector.magnitude < 1.5f) {
            this.stopMove();
            if (null != completion) {
                completion();
            }
            return;
        }
        onTargetUnitVector.Normalize();
        onTargetUnitVector = onTargetUnitVector * 1.5f;
        // The destination stops 1.5 units short on the line from the player to the target; a
        // target 5 units away gives a point 3.5 units ahead. Height is then forced to 1.
        Vector3 pos = target.transform.position - onTargetUnitVector;
        pos.y = 1;

        this.moveToPos(pos, completion, animated);
    }

    public void moveNearTarget(GameObject target, float farDistance, System.Action completion = null, bool animated = true) {
        Vector3 pos = target.transform.position;
        this.moveNearTargetPos(pos, farDistance, completion, animated);
    }

    public void moveNearTargetPos(Vector3 targetPos, float farDistance, System.Action completion = null, bool animated = true) {
        // Picks a uniformly random point within farDistance of the target on the ground plane,
        // then fixes y at 1.
        Vector2 offset = Random.insideUnitCircle * farDistance;
        Vector3 offsetVector3 = new Vector3(offset.x, 0, offset.y);
        Vector3 pos = targetPos + offsetVector3;
        pos.y = 1;

        this.moveToPos(pos, completion, animated);
    }

    public void showChatBubble(string text, float period = 5) {
        // Only one chat bubble exists per player: the old one is destroyed before a new one is
        // created and attached to this object.
        if (this.chatBubble != null) {
            Destroy(this.chatBubble.gameObject);
        }
        this.chatBubble = CommonUI.createUI<ChatBubble>("ChatBubble", this.uiCamera);
        this.chatBubble.overlord = this.gameObject;
        this.chatBubble.chatText = text;
        this.chatBubble.period = period;
    }

    public void showEmotionBubble(int emotionId, float period = 5) {
        // Uses the same replace-then-create pattern as the chat bubble.
        if (this.emotionBubble != null) {
            Destroy(this.emotionBubble.gameObject);
        }
        this.emotionBubble = CommonUI.createUI<EmotionBubble>("EmotionBubble", this.uiCamera);
        this.emotionBubble.overlord = this.gameObject;
        this.emotionBubble.emotionId = emotionId;
        this.emotionBubble.period = period;
    }

    public void playerAttack(GameObject target) {
        // The attack animation plays even without a target; only the turn needs one.
        this.model.attack();
        if (null == target) {
            return;
        }
        this.lookAt(target.transform.position);
    }

    public void actAsBroadcast(int actionType, byte[] paramBuffer) {
        // Actions that arrive before the model has loaded are dropped, not queued.
        if (false == this.modelLoadDone) {
            return;
        }

        // The int is cast to PlayerActionBroadcast.kType, and values that match no case have no
        // effect. The handlers below are empty in this class.
        switch ((PlayerActionBroadcast.kType)actionType) {
        case PlayerActionBroadcast.kType.move:
            this.actAsBroadcastMove(paramBuffer);
            break;
        case PlayerActionBroadcast.kType.attack:
            this.actAsBroadcastAttack(paramBuffer);
            break;
        case PlayerActionBroadcast.kType.summonMount:
            this.actAsBroadcastSummonMount(paramBuffer);
            break;
        case PlayerActionBroadcast.kType.cancelMount:
            this.actAsBroadcastCancelMount(paramBuffer);
            break;
        case PlayerActionBroadcast.kType.dying:
            this.actAsBroadcastDying(paramBuffer);
            break;
        case PlayerActionBroadcast.kType.transmit:
            this.actAsBroadcastTransmit(paramBuffer);
            break;
        case PlayerActionBroadcast.kType.changeCareer:
            this.actAsBroadcastChangeCareer(paramBuffer);
            break;
        case PlayerActionBroadcast.kType.say:
            this.actAsBroadcastSay(paramBuffer);
            break;
        case PlayerActionBroadcast.kType.emotion:
            this.actAsBroadcastEmotion(paramBuffer);
            break;
        case PlayerActionBroadcast.kType.changePet:
            this.actAsBroadcastChangePet(paramBuffer);
            break;
        }
    }

    virtual protected void actAsBroadcastMove(byte[] paramBuffer) {
        
    }

    virtual protected void actAsBroadcastAttack(byte[] paramBuffer) {

    }

    virtual protected void actAsBroadcastDying(byte[] paramBuffer) {

    }

    virtual protected void actAsBroadcastSummonMount(byte[] paramBuffer) {

    }

    virtual protected void actAsBroadcastCancelMount(byte[] paramBuffer) {

    }

    virtual protected void actAsBroadcastTransmit(byte[] paramBuffer) {

    }

    virtual protected void actAsBroadcastChangeCareer(byte[] paramBuffer) {

    }

    virtual protected void actAsBroadcastSay(byte[] paramBuffer) {

    }

    virtual protected void actAsBroadcastEmotion(byte[] paramBuffer) {
        
    }

    virtual protected void actAsBroadcastChangePet(byte[] paramBuffer) {

    }

    public void hurtOnce(Skill.HitTargetInfo hurtInfo, bool hurtAct = true) {
        if (hurtInfo.showDamage && this.nameBoard != null) {
            // Monster, npc and none attackers use the NPC damage style; every other attackerType
            // uses the player style.
            if (hurtInfo.attackerType == (int)IntelligentNpc.kType.monster || hurtInfo.attackerType == (int)IntelligentNpc.kType.npc || hurtInfo.attackerType == (int)IntelligentNpc.kType.none) {
                this.nameBoard.showDamageByNpc(hurtInfo.damage, hurtInfo.miss, hurtInfo.critical);
            } else {
                this.nameBoard.showDamageByPlayer(hurtInfo.damage, hurtInfo.miss, hurtInfo.critical);
            }
        }
        // The hurt animation is skipped on a miss or a resist, and when the caller turns it off.
        if (hurtAct && !hurtInfo.miss && !hurtInfo.resist) {
            this.model.hurt();
        }
    }

    public void healedOnce(int healHp) {
        if (this.nameBoard != null) {
            this.nameBoard.showHeal(healHp);
        }
        // Only an object that also carries MyCharacter passes the heal to the local user's
        // resilience; other players just show the number.
        if (this.GetComponent<MyCharacter>() != null) {
            UserData.sharedData().resilience.heal(healHp);
        }
    }

    virtual protected bool isDying() {
        return false;
    }

    virtual public void afterHurt(Skill.HitTargetInfo hurtInfo) {
        // Half a second after the hit, the model kneels if the hit was fatal and otherwise returns
        // to its action state. hurtInfo is captured for this delayed call.
        Utils.runAfterDelay(() => {
            if (hurtInfo.die) {
                this.model.kneel();
            } else {
                this.model.recoverActState();
            }
        }, 0.5f);
    }
}
