/*
 * A pet that follows its owner. It copies the owner's move speed, moves near the owner at random
 * intervals when idle, and attaches to the owner a buff with no time limit that is removed when
 * the pet is destroyed.
 */
using System.Collections;
using UnityEngine;

public class Pet : Player {
	public const float kDistanceFromOwner = 2.0f;
	[Header("Pet")]
	public PetInfo petInfo;
	public Player master;
	public Buff buff;
	
	protected override void Start() {
		// Without a master, Start returns before base.Start, so none of the setup runs.
		if (null == master) {
			return;
		}
		showShadow = false;
		base.Start();

		model.initModel(petInfo.modelId, petInfo.modelColor);
		Destroy(nameBoard.gameObject);

		// The buff id is the pet id offset by 50000; for example, pet 3 gives 50003.
		int buffId = 50000 + petInfo.petId;
		GameObject buffPrefab = Resources.Load("Prefab/Skill/Buff") as GameObject;
		GameObject newBuff = Instantiate(buffPrefab);
		CommonUI.addChild(master.gameObject, newBuff);
		buff = newBuff.GetComponent<Buff>();
		buff.buffId = buffId;
		buff.buffName = "petBuff";
		buff.moveFast = 0;
		buff.moveFar = 0;
		// int.MaxValue keeps the buff running until OnDestroy removes it.
		buff.totalTime = int.MaxValue;
		buff.caster = this;
		buff.target = master;

		// The coroutine runs on CoroutineHelper rather than on this object, so idleTask has to
		// check for destruction itself.
		CoroutineHelper.current.StartCoroutine(idleTask());
	}
	
	protected override void Update() {
		base.Update();
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		if (buff != null) {
			buff.removeSelf();
		}
	}

	public override float getMoveSpeed() {
		if (master != null) {
			return master.getMoveSpeed();
		}
		return base.getMoveSpeed();
	}

	IEnumerator idleTask() {
		while (true) {
			// Integer Random.Range excludes the upper bound, giving 5 to 29 seconds.
			int delay = Random.Range(5, 30);
			yield return new WaitForSeconds(delay);
			// Unity's null comparison is true for a destroyed object, which ends the loop.
			if (null == this || null == master) {
				yield break;
			}
			if (!isMoving) {
				moveNearTarget(master.gameObject, kDistanceFromOwner);
			}
		}
	}
}
