/*
 * Abstract base for character models. It loads a skin from an asset bundle, drives the skin's
 * Animator by state name and switches effect objects on its ModelSkeleton to match the current
 * action. initModel must run first, because the action methods return early while there is no
 * initialized animator. The isWalking and isDying flags keep the lasting state. recoverActState
 * uses them to return to walking, dying or idle after enabling, after kneel, or when walking
 * stops.
 */
using UnityEngine;

public abstract class Model : MonoBehaviour {
	protected const string keyStateWalking = "walking";

	protected const string keyActIdle = "Standby";
	protected const string keyActWalk = "Walk";
	protected const string keyActAttack = "Attack";
	protected const string keyActHurt = "Hit";
	/// <summary>
	/// Dying and kneeling share one state name, so both reach the same Animator state and, in
	/// playActEffect, the die effect.
	/// </summary>
	protected const string keyActDie = "Worship";
	protected const string keyActKneel = "Worship";

	public int modelId;
	public int skinColor;
	public GameObject skin;
	[SerializeField]protected ModelSkeleton _skeleton;
	protected Animator _animator;

	public bool isWalking;
	public bool isDying;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	protected void OnEnable() {
		recoverActState();
	}

	protected void initSkeleton() {
		// The always effect is switched on here, and cancelAllActEffect never turns it off.
		_skeleton = skin.GetComponent<ModelSkeleton>();
		if (null != _skeleton && null != _skeleton.effect.always) {
			_skeleton.effect.always.SetActive(true);
		}
	}

	public virtual void initModel(int modelId, int color = 1) {
		// Clears any previous skin so only the newly loaded one is a child. If the bundle load
		// fails, the method returns right after this clearing.
		NGUITools.DestroyChildren(transform);
		this.modelId = modelId;
		skinColor = color;
		GameObject modelObj = CommonUI.loadCharacterModelFromAssetBundle(modelId, skinColor);
		if (null == modelObj) return;
		skin = (GameObject)GameObject.Instantiate(modelObj);
		skin.name = "Skin";
		CommonUI.changeLayer(skin, LayerMask.NameToLayer("Player"));
		CommonUI.addChild(gameObject, skin);

		initSkeleton();

		// Turns off any effect the prefab had active, so only the effect of the next action shows.
		cancelAllActEffect();

		_animator = skin.GetComponent<Animator>();
		if(null != _animator)
		{
			// Restores the walking, dying or idle state that was recorded before the skin was
			// replaced.
			recoverActState();
		}
	}

	protected void playAct(string actName, bool immediately = true) {
		if(null == _animator || !_animator.isInitialized ) return;
		if (!Utils.isValidString(actName)) return;

		int hashName = Animator.StringToHash(actName);

		// Checked by hash on layer 0, so a skin without the state skips the animation, but its
		// effect is still switched.
		if(_animator.HasState(0, hashName) )
		{
			// immediately restarts the state at normalized time 0; otherwise Play is called with
			// its default time.
			if(immediately)
				_animator.Play(actName, 0, 0.0f);
			else
				_animator.Play(actName);
		}

		playActEffect(actName);
	}

	protected virtual void playActEffect (string actName) {
		if (null == _skeleton) return;
		// All action effects are switched off first, so at most the latest action's effect stays
		// on. A name not listed leaves them all off.
		cancelAllActEffect();

		switch (actName) {
		case keyActIdle:
			if (null != _skeleton.effect.idle) {
				_skeleton.effect.idle.SetActive(true);
			}
			break;
		case keyActWalk:
			if (null != _skeleton.effect.walk) {
				_skeleton.effect.walk.SetActive(true);
			}
			break;
		case keyActAttack:
			if (null != _skeleton.effect.attackList) {
				foreach (GameObject effect in _skeleton.effect.attackList) {
					effect.SetActive(true);
				}
			}
			break;
		case keyActHurt:
			if (null != _skeleton.effect.hurt) {
				_skeleton.effect.hurt.SetActive(true);
			}
			break;
		case keyActDie:
			if (null != _skeleton.effect.die) {
				_skeleton.effect.die.SetActive(true);
			}
			break;
		}
	}

	protected void playAloneEffect (string effectName, float duration) {
		// Unity's overloaded null check also catches a destroyed component. The instance takes the
		// model's layer and is destroyed after duration seconds.
		if (null == this || null == gameObject) return;
		GameObject eft = CommonUI.loadPrefabFromAssetBundle("Effects", effectName);
		if (null != eft) {
			GameObject eftInstance = GameObject.Instantiate(eft) as GameObject;
			eftInstance.name = effectName;
			CommonUI.addChild(gameObject, eftInstance);
			CommonUI.changeLayer(eftInstance, gameObject.layer);
			GameObject.Destroy(eftInstance, duration);
		}
	}

	protected void cancelAllActEffect() {
		if (null == _skeleton) return;
		if (null != _skeleton.effect.idle) {
			_skeleton.effect.idle.SetActive(false);
		}
		if (null != _skeleton.effect.walk) {
			_skeleton.effect.walk.SetActive(false);
		}
		if (null != _skeleton.effect.attackList) {
			foreach (GameObject effect in _skeleton.effect.attackList) {
				effect.SetActive(false);
			}
		}
		if (null != _skeleton.effect.hurt) {
			_skeleton.effect.hurt.SetActive(false);
		}
		if (null != _skeleton.effect.die) {
			_skeleton.effect.die.SetActive(false);
		}
	}

	public virtual void setIdle() {
		playAct(keyActIdle);
	}

	public virtual void setWalking(bool val) {
		isWalking = val;
		if(null == _animator || !_animator.isInitialized ) return;
		if (val) {
			// Skips the replay when layer 0 is already in the walk state, so repeated calls do not
			// restart the walk cycle.
			if (!_animator.GetCurrentAnimatorStateInfo(0).IsName(keyActWalk)) {
				_animator.SetBool(keyStateWalking, true);
				playAct(keyActWalk);
			}
		}else {
			_animator.SetBool(keyStateWalking, false);
			// Stopping a walk falls back to dying or idle, based on the stored flags.
			recoverActState();
		}
	}

	public virtual void attack() {
		playAct(keyActAttack);
	}

	public virtual void hurt() {
		playAct(keyActHurt);
	}

	public virtual void setDying(bool val) {
		isDying = val;

		if(null == _animator || !_animator.isInitialized ) return;
		if (val) {
			playAct (keyActDie);
		} else {
			setIdle();
		}
	}

	public virtual void kneel() {
		playAct(keyActKneel);
		// After the fixed delay of 3, the model returns to its stored state.
		Utils.runAfterDelay(delegate() { 
			recoverActState();
		}, 3);
	}

	public virtual void recoverActState() {
		if(null != _animator) {
			// Walking takes priority: a model flagged as both walking and dying resumes walking.
			if (isWalking) {
				setWalking(true);
			}else if (isDying) {
				setDying(true);
			}
			else{
				setIdle ();
			}
		}
	}

	public virtual bool isAttacking() {
		// True only while layer 0 is in the Attack state.
		if(null == _animator) return false;
		if (_animator.GetCurrentAnimatorStateInfo (0).IsName (keyActAttack)) 
        {
            return true;
        }
        return false;
    }
}
