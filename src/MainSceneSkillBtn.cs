/*
 * Drives one skill button in the main scene. The serialized skillType decides which skill id the
 * button uses; a tap casts that skill through PlayerSkill and starts takeEffectTask, whose cding
 * flag blocks further taps until highlight and cooldown have run out. Holding the button shows the
 * skill description and a range marker on the character, both removed on release.
 */
using UnityEngine;
using System;
using System.Collections;

public class MainSceneSkillBtn : MonoBehaviour {

	private	bool			cding	= false; // 是否正在CD

	public	GameObject		tipBoard;
	public	GameObject		skillRange;
	public UILabel 			descriptionLabel;
	public UISprite			highlight;

	public UISprite			cdProgress;
	enum kSkillType
	{
		career,
		mount,
		pet
	}
	[SerializeField]
	private kSkillType		skillType		= kSkillType.career;

	public int				skillId {
		get {
			// 0 means no skill: pets always, and mounts while no valid mount is ridden; OnClick
			// then does nothing.
			if (kSkillType.career == skillType) {
				return UserData.sharedData().currentCareer.skillId;
			}
			else if (kSkillType.mount == skillType && MountInfo.isValidMount(UserData.sharedData().currentMount))
			{
				return UserData.sharedData().currentMount.skillId;
			}
			// 宠物的暂时无
			else {
				return 0;
			}
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	// 确实要发射出去
	private void OnClick()
	{
		// Checks run in order: cooldown, no skill id, dying, coma; only the dying case shows a
		// warning and removes the character's attack range.
		if (cding) 
		{ // in cd time, return
			return;
		}

		MyCharacter		myCharacter		= MainSceneController.sharedController().myCharacter;
		
		// 使用技能
		if (skillId == 0) {
			return;
		}
		if (UserData.sharedData().resilience.dying)
		{
            OSD.showWarningOsd(Localization.Get("cannotAttackWhenDead"));
            myCharacter.destroyAttackRange();
			return;
		}
		else if (myCharacter.isComa())
		{ // 自己处于昏迷状态
			return;
		}
		PlayerSkill		skill			= PlayerSkill.create(skillId, myCharacter);

		// A skill that fails canCast leaves the button out of cooldown, so it can be tapped again
		// at once.
		if (null != skill && skill.canCast())
		{
			myCharacter.stopMove();
			myCharacter.shootMoney (skill);
			CoroutineHelper.current.StartCoroutine(takeEffectTask(skill));
		}
	}

	// 描述技能的时候，显示技能范围
	// 长按事件
	private void OnPress(bool isPressed)
	{
        
        if (isPressed)
		{ // 按下的时候，弹出
			tipBoard.SetActive(true);
            string description = string.Empty;
			if (kSkillType.mount == skillType && !MountInfo.isValidMount(UserData.sharedData().currentMount))
			{ // 如果还没骑上
				description = Localization.Get("mountSkillHint");
			}
			else {
				description = PlayerSkillManager.sharedManager().getSkillDescription(skillId);
			}
            description = CommonInfo.modifyText(description);
			descriptionLabel.text = description;

			createSkillRange();
		}
		else {
			tipBoard.SetActive(false);
			destroySkillRange();
		}
	}

	IEnumerator takeEffectTask(Skill skill)
	{
		cding = true;

		// highlight Image
		highlight.gameObject.SetActive(true);
		yield return new WaitForSeconds(skill.period);

		// highlight dismiss
		highlight.gameObject.SetActive(false);

		// cd Image
		if (skill.cd > 0)
		{ // 需要弹出CD时间
			DateTime timeCdStart = NetworkTime.Now;
            float elapsedTime = 0.0f;
			// The fill falls from 1 to 0 over frame time: with cd 10, 2.5 seconds in it shows
			// 0.75.
			while (elapsedTime < skill.cd)
			{ // 正常CD区间
				yield return null;
				elapsedTime += Time.deltaTime;
				cdProgress.fillAmount = 1- elapsedTime/skill.cd;
			}
			// Frame time and NetworkTime are measured separately, so this holds the button until
			// NetworkTime also shows cd seconds since timeCdStart.
			while (true)
			{ // 直到真实CD结束
				DateTime timeCdEnd = NetworkTime.Now;
				TimeSpan ts = timeCdEnd - timeCdStart;
				if (ts.TotalSeconds >= skill.cd)
				{ // cd 结束
					break;
				}
				else {
					yield return null;
				}
			}
		}
		// Also reached straight after the highlight when cd is 0 or less, which skips the progress
		// display.
		cdProgress.fillAmount = 0;
		cding = false;
	}

	public void createSkillRange() {
		// Only one marker exists at a time; it is parented to the character and scaled by the
		// career skill's range, while other skill types get scale 0.
		if (null == skillRange)
		{
			MyCharacter myCharacter = MainSceneController.sharedController().myCharacter;
			int careerId = UserData.sharedData().currentCareer.careerId;
			GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "attack range");
			skillRange = GameObject.Instantiate(prefab) as GameObject;
			CommonUI.addChild(myCharacter.gameObject, skillRange);
			// 范围要重新调整
			float range = 0;
			if (kSkillType.career == skillType) {
				range = PlayerSkillManager.sharedManager().getSkillRange(skillId);
			}
			else {
				range = 0;
			}
			skillRange.transform.localScale = new Vector3(range, 1, range);
		}
	}
	public void destroySkillRange() {
		if (null != skillRange) {
			// The field is not cleared; the check in createSkillRange relies on Unity's ==
			// treating a destroyed object as null once the deferred Destroy has completed.
			GameObject.Destroy(skillRange);
		}
	}
}
