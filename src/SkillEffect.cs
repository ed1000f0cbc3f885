/*
 * Drives the three visual stages of a skill effect (charge, flying and hit) as child objects of
 * one GameObject. configEffect finds or creates the children named Charge, Flying and Hit and
 * hides them. startCharge, startFlying and startHit then each show exactly one stage, and startHit
 * also schedules the whole object for destruction.
 */
using UnityEngine;

public class SkillEffect : MonoBehaviour {
    public GameObject chargeEffect;
    public GameObject flyingEffect;
    public GameObject hitEffect;
    /// <summary>
    /// Seconds between startHit and the destruction of the effect object.
    /// </summary>
    public float lateDelay = 5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Call this after instantiating. A missing child is replaced with an empty object of that
    /// name, so all three stage fields are set afterwards.
    /// </summary>
    public void configEffect()
    {
        // Init effect after instantiate
        Transform trans = transform.FindChild("Charge");
        if (null != trans)
        {
            chargeEffect = trans.gameObject;
        }
        else
        {
            chargeEffect = new GameObject("Charge");
            CommonUI.addChild(gameObject, chargeEffect);
        }
        chargeEffect.SetActive(false);
        
        trans = transform.FindChild("Flying");
        if (null != trans)
        {
            flyingEffect = trans.gameObject;
        }
        else
        {
            flyingEffect = new GameObject("Flying");
            CommonUI.addChild(gameObject, flyingEffect);
        }
        flyingEffect.SetActive(false);

        trans = transform.FindChild("Hit");
        if (null != trans)
        {
            hitEffect = trans.gameObject;
        }
        else
        {
            hitEffect = new GameObject("Hit");
            CommonUI.addChild(gameObject, hitEffect);
        }
        hitEffect.SetActive(false);
    }

    /// <summary>
    /// The null checks let these methods run before configEffect or after a child has been
    /// destroyed.
    /// </summary>
    public void startCharge()
    {
        if (null != chargeEffect)
        {
            chargeEffect.SetActive(true);
        }
        
        if (null != flyingEffect)
        {
            flyingEffect.SetActive(false);
        }

        if (null != hitEffect)
        {
            hitEffect.SetActive(false);
        }
    }

    public void startFlying()
    {
        if (null != chargeEffect)
        {
            chargeEffect.SetActive(false);
        }
        
        if (null != flyingEffect)
        {
            flyingEffect.SetActive(true);
        }

        if (null != hitEffect)
        {
            hitEffect.SetActive(false);
        }
    }

    public void startHit()
    {
        if (null != chargeEffect)
        {
            chargeEffect.SetActive(false);
        }

        if (null != flyingEffect)
        {
            flyingEffect.SetActive(false);
        }

        if (null != hitEffect)
        {
            hitEffect.SetActive(true);
        }
        
        // With the default lateDelay of 5, the hit visual stays for five seconds before the object
        // is destroyed.
        if (null != this && null != gameObject)
        {
            Destroy(gameObject, lateDelay);
        }
    }
}
