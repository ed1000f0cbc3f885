/*
 * Shows the sprite "Emotion_{emotionId}" over overlord for period seconds, then destroys itself.
 */
using UnityEngine;



public class EmotionBubble : MonoBehaviour {

    public UISprite emotionSp;

    public int emotionId;

    /// <summary>
    /// 显示时间（秒）
    /// </summary>
    public float period;

    /// <summary>
    /// 父物体
    /// </summary>
    public GameObject overlord;

    void Start()
    {
        // Without a target the bubble is destroyed at once and the sprite is never set.
        if(null != this.overlord)
        {
            this.emotionSp.spriteName = string.Format("Emotion_{0}", this.emotionId);
            CommonUI.uiFollowObj(this.gameObject, this.overlord);

            GameObject.Destroy(this.gameObject, this.period);
        }
        else
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    void Update()
    {

    }

    protected void OnDestroy()
    {
        this.CancelInvoke();
    }
}
