/*
 * Shows a floating board over a character, with its name and a brief HP bar, and pops up HUD texts
 * for damage, experience, heals and cube drops. Awake hides the bar, level, guild and rank
 * widgets. setHpPercent shows the bar, either sets or animates its fill, then hides it again after
 * a delay and calls the caller's completion. Each show method pushes one string or number onto a
 * chosen HUDText, and heal text shares the exp HUDText.
 */
using System;
using UnityEngine;

public class PlayerNameBoard : MonoBehaviour {
	public UILabel playerNameLabel;
	public UILabel guildNameLabel;
	public UILabel levelLabel;
	public UISprite bossRankIcon;
	public UISprite levelIcon;
	public UISprite hpBar;
	public UISprite hpBarBg;
	public HUDText normalHudText;
	public HUDText criticalHudText;
	public HUDText npcNormalHudText;
	public HUDText expHudText;
	public HUDText cubeHudText;
	
	protected void Awake() {
		hpBarBg.enabled = false;
		hpBar.enabled = false;
		bossRankIcon.enabled = false;
		levelLabel.enabled = false;
		guildNameLabel.enabled = false;
		levelIcon.enabled = false;
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// When animated, the fill runs from the current fillAmount to percent, and the one-second hide
	/// timer is started only inside startProgress's callback, so the bar stays up for the animation
	/// plus that second.
	/// </summary>
	public void setHpPercent(float percent,bool animated = true,Action completion = null) {
		hpBarBg.enabled = true;
		hpBar.enabled = true;
		if (animated)
		{
			RadialProgress rp = hpBar.GetComponent<RadialProgress>();
			rp.startProgress(hpBar.fillAmount, percent, 1.0f, () =>{
				Utils.runAfterDelay(()=>{
					// Unity's overloaded == makes a destroyed component compare equal to null, so
					// if the board is gone when the delay ends, both the hide and the completion
					// callback are skipped.
					if (null == this)
					{
						return;
					}
					hpBarBg.enabled = false;
					hpBar.enabled = false;
					if (completion != null)
					{
						completion();
					}
				},1.0f);
			});
		}
		else
		{
			hpBar.fillAmount = percent;
			Utils.runAfterDelay(()=>{
				if (null == this)
				{
					return;
				}
				hpBarBg.enabled = false;
				hpBar.enabled = false;
				if (completion != null)
				{
					completion();
				}
			},1.0f);
		}
	}

	public void showDamageByPlayer(long damage,bool miss,bool critical) {
		if (miss)
		{
			normalHudText.Add("miss",Color.white,0);
		}
		else if (critical)
		{
			// Critical hits go to their own HUDText with the word and the number two lines apart,
			// e.g. damage 250 gives "critical", a blank line, then "250".
			string text = string.Format("critical\n\n{0}",damage);
			criticalHudText.Add(text,Color.white,0);
		}
		else
		{
			normalHudText.Add(damage.ToString(),Color.white,0);
		}
	}
	/// <summary>
	/// The critical flag does not change the output here: misses still use normalHudText, and hits
	/// use npcNormalHudText.
	/// </summary>
	public void showDamageByNpc(long damage,bool miss,bool critical) {
		if (miss)
		{
			normalHudText.Add("miss",Color.white,0);
		}
		else
		{
			npcNormalHudText.Add(damage.ToString(),Color.white,0);
		}
	}
	public void showExpGain(int exp) {
		string text = string.Format("Exp +{0}",exp);
		expHudText.Add(text,Color.white,0);
	}
	public void showHeal(int healHp) {
		string text = string.Format("+{0}",healHp);
		expHudText.Add(text,Color.white,0);
	}
	public void showDropCube(int cube) {
		cubeHudText.Add(cube,Color.white,0);
	}
}
