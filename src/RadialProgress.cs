/*
 * Animates a UISprite's fillAmount from srcPercent to dstPercent over duration seconds, shaped by
 * an AnimationCurve. startProgress caches the sprite and the fill span, resets the clock and
 * switches animation on. Update then advances it each frame until the target is reached, and then
 * runs the completion callback once.
 */
using UnityEngine;

public class RadialProgress : MonoBehaviour 
{
    public float srcPercent;
    public float dstPercent = 1.0f;
    public float duration = 3.0f;
    public AnimationCurve curve;
    public bool isActing = true;
    public System.Action completion;

    private UISprite _sprite;
    private float _delta;
    /// <summary>
    /// Seconds since startProgress, advanced by Time.deltaTime after each frame's fill is set.
    /// </summary>
    private float _elaspedTime;

	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
	    if (isActing) 
        {
            // A zero or negative duration snaps straight to the target and finishes in the same
            // frame, which also avoids dividing by zero.
            if (duration <= 0.0f)
            {
                _sprite.fillAmount = dstPercent;
                isActing = false;
                if (completion != null)
                {
                    completion();
                }
                return;
            }

            // Example: src 0.2, dst 0.8, so _delta is 0.6. At half the duration per is 0.5. A
            // linear curve gives 0.5, so the fill is 0.2 + 0.5 × 0.6 = 0.5.
            float per = _elaspedTime / duration;
            if (per > 1.0f)
            {
                per = 1.0f;
            }

            // Only the upper end is clamped, so a curve that dips below 0 can push the fill below
            // srcPercent.
            float dper = curve.Evaluate(per);
            if (dper > 1.0f)
            {
                dper = 1.0f;
            }

            _sprite.fillAmount = srcPercent + dper * _delta;

            _elaspedTime += Time.deltaTime;

            // Finishing depends on the evaluated fill coming within Mathf.Approximately of
            // dstPercent. This means the curve has to reach 1 at its end for completion to run.
            if (Mathf.Approximately(_sprite.fillAmount, dstPercent))
            {
                _sprite.fillAmount = dstPercent;
                isActing = false;
                if (completion != null)
                {
                    completion();
                }
            }
        }
	}

	protected void OnEnable()
	{

	}

    /// <summary>
    /// Must be called before Update animates anything, since it is the only place _sprite and
    /// _delta are set.
    /// </summary>
    public void startProgress(float src, float dst, float duration, System.Action completion)
    {
        srcPercent = src;
        dstPercent = dst;
        this.duration = duration;
        this.completion = completion;

        _delta = dst - src;
        _sprite = this.GetComponent<UISprite>();
        _elaspedTime = 0.0f;

        isActing = true;
    }
}
