using UnityEngine;

/// <summary>
/// An effect with no behaviour of its own beyond SkillEffect.
/// </summary>
public class SelfRound : SkillEffect {
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
