/*
 * An animated character model that can ride a mount. summonMount creates a MountModel next to the
 * player, has it driven by the player and sets onMount. While onMount is set, idle, attack, hurt,
 * dying and kneel play the Drive-prefixed animation states, and walking is passed on to the mount.
 * cancelMount reverses this and returns to idle. playActEffect converts Drive act names back to
 * the base act names so that the normal effects play.
 */
using UnityEngine;

public class PlayerModel : Model 
{
	protected const string keyActDriveIdle = "Drive";
	protected const string keyActDriveAttack = "DriveAttack";
	protected const string keyActDriveHurt = "DriveHit";
	/// <summary>
	/// The die and kneel states share the same animation name.
	/// </summary>
	protected const string keyActDriveDie = "DriveWorship";
	protected const string keyActDriveKneel = "DriveWorship";
	
	protected const string keyStateOnMount = "onMount";

	private const string keyEffectHit = "attack_hit";
	
	public bool onMount = false;

	public MountModel mountModel;

	/// <summary>
	/// Returns the seconds between the start of the attack and the hit for a model id. Ids without
	/// a case, such as unknown values, get 0.5, and kModelId.none gets 0.
	/// </summary>
	public static float getAttackPreDelay(int modelId)
	{
		float delay = 0f;
		switch ((kModelId)modelId)
		{
		case kModelId.soldier_male:
		case kModelId.soldier_female:
			delay = 0.6f;
			break;
			
		case kModelId.bountyHunter_male:
		case kModelId.ninja_male:
		case kModelId.ninja_female:
		case kModelId.rockStar_male:
		case kModelId.rockStar_female:
		case kModelId.bountyHunter_female:
		case kModelId.dinosaur_male:
		case kModelId.dinosaur_female:
		case kModelId.mage_female:
			delay = 0.3f;
			break;
			
		case kModelId.mage_male:
			delay = 0.5f;
			break;

		case kModelId.knight_male:
		case kModelId.knight_female:
			delay = 0.4f;
			break;
			
		case kModelId.succubus:
		case kModelId.angel_male:
		case kModelId.angel_female:
			delay = 1f;
			break;

		case kModelId.none:
			delay = 0;
			break;
		case kModelId.werewolf:
			delay = 0.3f;
			break;
			
		default:
			delay = 0.5f;
			break;
		}
		return delay;
	}

	protected override void playActEffect(string actName)
	{
		if (null == _skeleton)
		{
			return;
		}
		// Earlier act effects are cancelled before the new one starts, so effects from different
		// acts never overlap.
		cancelAllActEffect();

		if (null != actName)
		{
			switch (actName)
			{
			case keyActDriveIdle:
				base.playActEffect(keyActIdle);
				break;
			case keyActDriveAttack:
				base.playActEffect(keyActAttack);
				break;
			case keyActDriveHurt:
				base.playActEffect(keyActHurt);
				break;
			case keyActDriveDie:
				// The dying state maps to the literal "Worship" effect rather than a base key.
				base.playActEffect("Worship");
				break;
			default:
				base.playActEffect(actName);
				break;
			}
		}
		else
		{
			base.playActEffect(actName);
		}
	}

	public void dropCube(int cube)
	{
		GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "mofang");
		if (null == prefab)
		{
			Debug.LogError("drop cube prefab is null");
			return;
		}

		if (null == UICamera.mainCamera)
		{
			return;
		}
		GameObject cubeUi = NGUITools.AddChild(UICamera.mainCamera.gameObject, prefab);
		CommonUI.uiLayOnObj(cubeUi, gameObject); 
		// The cube effect is attached under the UI camera, placed over this model, and destroyed
		// after 3 seconds.
		Destroy(cubeUi, 3f);
	}

	#region - override

	public void summonMount(MountInfo mount)
	{
		if (onMount)
		{
			// Any current mount is removed first, so only one mount exists at a time.
			cancelMount();
		}

		GameObject mountObj = new GameObject ("Mount");
		mountModel = mountObj.AddComponent<MountModel>();
		mountModel.initModel(mount.modelId, mount.color);
		CommonUI.addChild(transform.parent.gameObject, mountModel.gameObject); //model与player同坐标系
		mountModel.drivenBy(gameObject);
		onMount = true;
		setIdle();
	}

	public void cancelMount()
	{
		if (onMount)
		{
			// The player is reparented to the mount's parent before the mount is destroyed, so the
			// player is not removed together with the mount if it sits under the mount.
			CommonUI.addChild(mountModel.transform.parent.gameObject, gameObject);
			Destroy(mountModel.gameObject);
			mountModel = null;
			setIdle();
		}
		onMount = false;
	}

	public override void setIdle()
	{
		if (onMount)
		{
			playAct(keyActDriveIdle, true);
		}
		else
		{
			base.setIdle();
		}
	}

	public override void setWalking(bool val)
	{
		if (onMount)
		{
			// While riding, walking is passed to the mount, which is assumed to be non-null
			// whenever onMount is true.
			mountModel.setWalking(val);
		}
		else
		{
			base.setWalking(val);
		}
	}

	public override void attack()
	{
		if (onMount)
		{
			playAct(keyActDriveAttack, true);
		}
		else
		{
			base.attack();
		}
	}

	public override bool isAttacking()
	{
		if (null == _animator)
		{
			return false;
		}
		AnimatorStateInfo info = _animator.GetCurrentAnimatorStateInfo(0);
		// Both the normal attack state and the mounted attack state on layer 0 count as attacking.
		if (info.IsName(keyActAttack)
		    || _animator.GetCurrentAnimatorStateInfo(0).IsName(keyActDriveAttack))
		{
			return true;
		}
		
		return false;
	}

	public override void hurt()
	{
		if (onMount)
		{
			playAct(keyActDriveHurt, true);
			// The hit effect plays for 2 seconds whether or not the player is mounted. When
			// mounted, the mount also plays its own hurt reaction.
			playAloneEffect(keyEffectHit, 2f);
			mountModel.hurt();
		}
		else
		{
			base.hurt();
			playAloneEffect(keyEffectHit, 2f);
		}
	}

	public override void setDying(bool val)
	{
		if (onMount)
		{
			// isDying is set directly here, because the base method is bypassed while the player
			// is mounted.
			isDying = val;
			if (val)
			{
				playAct(keyActDriveDie, true);
			}
			else
			{
				setIdle();
			}
		}
		else
		{
			base.setDying(val);
		}
	}

	public override void kneel()
	{
		if (onMount)
		{
			playAct(keyActDriveDie, true);
		}
		else
		{
			playAct("Worship", true);
		}

		// After 3 seconds, recoverActState runs whatever the state is then, ending the kneel.
		Utils.runAfterDelay(() => {
			recoverActState();
		}, 3f);
	}

	#endregion
}
