/*
 * Shows a charge circle that fills on its own and turns the fill into a coin amount. Start fixes
 * charge level 1, sets the target to the maximum fill and starts startProgress. That coroutine
 * drives circle.fillAmount along the curve and then starts an endless camera shake, which
 * OnDestroy kills. getAttackCoin reads the current fill through getChargePower and the per-level
 * growth from getCoinGrowRate, so its result depends on how far the fill has got when it is
 * called.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using DG.Tweening;



public class AttackPowerCircle : MonoBehaviour {

    public UISprite circle;

    /// <summary>
    /// 充能等级
    /// </summary>
    public int chargeLevel;

    public AnimationCurve curve;

    /// <summary>
    /// The fill at which the animation stops. Start sets it to _maxPercent.
    /// </summary>
    float _dstPercent = 0.3f;

    float _minPercent = 0.1f;

    float _maxPercent = 0.9f;

    float _elaspedTime = 0.0f;

    /// <summary>
    /// Seconds that map onto the curve's x range from 0 to 1.
    /// </summary>
    float _duration = 3.0f;

    Tweener _shakeTweener;

    void Start()
    {
        this.gameObject.name = "AttackPowerCircle";

        this.chargeLevel = 1;
        this._dstPercent = this._maxPercent;

        // {0} follows a literal 0, so level 1 gives "ui_moneybar01".
        this.circle.spriteName = string.Format("ui_moneybar0{0}", this.chargeLevel);

        this.StartCoroutine(this.startProgress());
    }

	void Update () {
	
	}

    protected void OnDestroy()
    {
        if(null != this._shakeTweener)
        {
            this._shakeTweener.Kill();
        }
    }



    IEnumerator startProgress()
    {
        while(this.circle.fillAmount < this._dstPercent)
        {
            // Maps curve output 0..1 onto a fill of 0.1..0.9. For example, a curve value of 0.5
            // gives 0.1 + 0.5 * 0.8 = 0.5.
            float curveX = this._elaspedTime / this._duration;
            float curveY = this.curve.Evaluate(curveX);
            this.circle.fillAmount = this._minPercent + curveY * (this._maxPercent - this._minPercent);

            this._elaspedTime += Time.deltaTime;
            // Yielding 0 waits one frame before the next step.
            yield return 0;
        }

        // Snaps to the exact target so that a last step past 0.9 is not left on screen.
        this.circle.fillAmount = this._dstPercent;
        // A loop count of -1 repeats forever, so this shake runs until OnDestroy kills it.
        this._shakeTweener = Camera.main.DOShakePosition(0.1f, 0.1f, 5, 30).SetLoops(-1, LoopType.Yoyo);
    }



    /// <summary> 获取充能阈值 </summary>
    List<int> getThreshold()
    {
        List<int> threshold = new List<int>();

        int curCareerId = UserData.sharedData().currentCareer.careerId;

        Hashtable curCareerHash = CareerManager.sharedManager().getCareerInfo(curCareerId);
        if(null == curCareerHash)
        {
            // Without career info the list still has four entries, all zero.
            threshold.Add(0);
            threshold.Add(0);
            threshold.Add(0);
            threshold.Add(0);
        }
        else
        {
            for(int i = 0; i < 4; ++i)
            {
                string attackPowerKey = string.Format("attackPower{0}", i);
                int attackPower = curCareerHash.valueForKey(attackPowerKey, 0);
                threshold.Add(attackPower);
            }
        }

        return threshold;
    }

    /// <summary> 获取当前充满电能等级 </summary>
    float getChargePower()
    {
        // Normalises the fill back to 0..1 and scales it by the charge level. A fill of 0.5 at
        // level 1 gives 1 * 0.4 / 0.8 = 0.5.
        float chargePower = this.chargeLevel * (circle.fillAmount - this._minPercent) / (this._maxPercent - this._minPercent);
        return chargePower;
    }

    /// <summary> 获取闷头能产生的对象每级进度上涨率，共四级 </summary>
    List<float> getCoinGrowRate()
    {
        // The int overload excludes its upper bound, so k is 23 to 26.
        int k = UnityEngine.Random.Range(23, 27);

        int curCareerId = UserData.sharedData().currentCareer.careerId;
        CareerManager careerManager = CareerManager.sharedManager();
        int threshold1 = careerManager.getAttackPower(curCareerId, 1);
        int threshold2 = careerManager.getAttackPower(curCareerId, 2);
        int threshold3 = careerManager.getAttackPower(curCareerId, 3);
        int threshold4 = careerManager.getAttackPower(curCareerId, 4);

        int userlevel = UserData.getLevel();
        int tArr = 1;
        float alpha = k * Mathf.Pow(userlevel, 0.2f) * tArr;

        // Each level is alpha times the step in threshold^1.2, so levels 1 to n add up to alpha
        // times the nth threshold raised to 1.2.
        float level1 = alpha * Mathf.Pow(threshold1, 1.2f);
        float level2 = alpha * (Mathf.Pow(threshold2, 1.2f) - Mathf.Pow(threshold1, 1.2f));
        float level3 = alpha * (Mathf.Pow(threshold3, 1.2f) - Mathf.Pow(threshold2, 1.2f));
        float level4 = alpha * (Mathf.Pow(threshold4, 1.2f) - Mathf.Pow(threshold3, 1.2f));

        List<float> levelArray = new List<float>();
        levelArray.Add(level1);
        levelArray.Add(level2);
        levelArray.Add(level3);
        levelArray.Add(level4);

        return levelArray;
    }

    /// <summary> 闷头能得到的金币数 </summary>
    public int getAttackCoin()
    {
        List<float> levelArray = this.getCoinGrowRate();
        float attackPower = this.getChargePower();

        int income = 0;
        // Adds a base of 700, every full level below the current one, and a partial share of the
        // current level. A power of 2.5 gives level1 + level2 + 0.5 * level3 + 700, truncated to
        // int.
        if (attackPower > 3)
        {
            income = (int)(levelArray[3] * (attackPower - 3) + 700 + levelArray[0] + levelArray[1] + levelArray[2]);
        }
        else if (attackPower > 2)
        {
            income = (int)(levelArray[2] * (attackPower - 2) + 700 + levelArray[0] + levelArray[1]);
        }
        else if (attackPower > 1)
        {
            income = (int)(levelArray[1] * (attackPower - 1) + 700 + levelArray[0]);
        }
        else
        {   
            income = (int)(levelArray[0] * attackPower + 700);
        }

        return income;
    }
}
