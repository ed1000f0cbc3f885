/*
 * Serializable data holder with no runtime behaviour of its own. In the inspector it groups
 * references to limb objects, a mount hang point, and effect objects, including timing values for
 * the attack orb.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ModelSkeleton : MonoBehaviour
{
	[Serializable]
	public class Animal
	{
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
	};
	public Animal animal;

	[Serializable]
	public class Mount
	{
		public GameObject hangPoint;
	};
	public Mount mount;

	[Serializable]
	public class Effect
	{
		[Serializable]
		public class AttackOrb
		{
			public float jumpPower;
			public Vector3 dstOffset;
			public float preDelay;
			public float duration;
			public float lateDelay;

			public GameObject node;
			public GameObject charge;
			public GameObject flying;
			public GameObject hit;
		};	
		public AttackOrb attackOrb;
		
		public GameObject always;
		public GameObject idle;
		/// <summary>
		/// Several attack effects can be listed here, unlike the other effect slots, which each
		/// hold a single object.
		/// </summary>
		public List<GameObject> attackList;
		public GameObject hurt;
		public GameObject walk;
		public GameObject die;
	};
	public Effect effect;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
