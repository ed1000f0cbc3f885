/*
 * Shows chatText above overlord and destroys itself after period seconds.
 */
using UnityEngine;

public class ChatBubble : MonoBehaviour {

    public UILabel chatLabel;

    /// <summary>
    /// 父物体
    /// </summary>
    public GameObject overlord;

    public string chatText;

    /// <summary>
    /// 显示时间
    /// </summary>
    public float period = 5;

    void Start()
	{
		// Both a target and valid text are needed, or the bubble is destroyed at once. These
		// fields must therefore be set before Start runs.
		if(null != this.overlord && Utils.isValidString(this.chatText))
        {
            CommonUI.uiFollowObj(this.gameObject, this.overlord);
            this.chatLabel.text = this.chatText;

            GameObject.Destroy(this.gameObject, period);
        }
        else
        {
            GameObject.Destroy(this.gameObject);
        }
	}

	void Update ()
    {
	
	}
}
