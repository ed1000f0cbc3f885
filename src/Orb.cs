/*
 * Flies a projectile's flyingEffect toward a target GameObject one frame at a time, then switches
 * to the hit stage at the target and reports completion. cast stores the target and runs castTask
 * on CoroutineHelper.current.
 */
using System;
using UnityEngine;
using System.Collections;

public class Orb : SkillEffect {
    public float speed;
    public GameObject target;

	// Use this for initialization
	protected void Awake () {
	    
	}

    void Start()
    {

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void cast(GameObject target, Action completion)
    {
        this.target = target;
        var task = castTask(completion);
        CoroutineHelper.current.StartCoroutine(task);
    }

    private IEnumerator castTask(Action completion)
    {
        startFlying();
        while (true)
        {
            if (null == target || null == gameObject)
            {
                break;
            }
            var dstPos = target.transform.position + new Vector3(0, 1, 0);
            CommonUI.xlookAt(flyingEffect, dstPos);
            // Moves speed units per frame along the effect's local x axis after aiming it at a
            // point one unit above the target.
            flyingEffect.transform.Translate(speed, 0, 0);
            var distance = Vector3.Distance(flyingEffect.transform.position, dstPos);
            // Stops within one step of the destination, so the effect doesn't step past it; with
            // speed 0.5 it stops at 0.4 units away.
            if (distance < speed)
            {
                break;
            }
            yield return 0;
        }
        // This is also reached when the target or this object is gone, and completion still runs
        // then.
        startHit();
        if (null != target && null != gameObject)
        {
            hitEffect.transform.position = target.transform.position + new Vector3(0, 1, 0);
        }
        if (null != completion)
        {
            completion();
        }
    }
}
