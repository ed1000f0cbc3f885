/*
 * Inspector-serialized references for a model skin, grouped into nested serializable classes:
 * body-part objects, a mount hang point and per-action effect objects. It only holds data; Start
 * and Update are empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class ModelSkeleton_bak : MonoBehaviour {

	public Animal animal;
	public Mount mount;
	public Effect effect;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	[System.Serializable]
	public class Animal{
		public GameObject head;
		public GameObject body;
		public GameObject leftArm;
		public GameObject rightArm;
		public GameObject leftHand;
		public GameObject rightHand;
		public GameObject leftFoot;
		public GameObject rightFoot;
		public GameObject leftLeg;
		public GameObject rightLeg;
	}

	[System.Serializable]
	public class Mount{
		public GameObject hangPoint;
	}

	[System.Serializable]
	public class Effect{
		public GameObject always;
		public GameObject idle;
		public GameObject attack;
		/// <summary>
		/// A list of effect objects for the attack action, kept alongside the single attack object.
		/// </summary>
		public List<GameObject> attackList;
		public GameObject hurt;
		public GameObject walk;
		public GameObject die;
	}
}
