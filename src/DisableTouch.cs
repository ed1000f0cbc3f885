/*
 * Keeps one touch-blocking overlay in the static current. begin creates it on demand, and end or a
 * timer removes it.
 */
using UnityEngine;



/// <summary>
/// 
/// 禁用触碰屏幕。
/// 
/// 一般用于播放对话动画前，提前几秒禁用游戏控制，
/// 防止对话刚▓开始，玩家操作人物移到对话范围外面。
/// 
/// </summary>
public class DisableTouch : MonoBehaviour {
    public static DisableTouch current;

    public static void begin(float period = -1)
    {
        if(null == current)
        {
            current = CommonUI.createUI<DisableTouch>();
        }

        // Any pending removal is cancelled. So begin(3) followed by begin(5) one second later
        // removes the overlay at 6 s, and a later begin() with no period keeps it until end.
        current.CancelInvoke("removeSelf");

        if(period > 0)
        {
            current.Invoke("removeSelf", period);
        }
    }

    /// <summary>
    /// must end
    /// </summary>
    public static void end()
    {
        if(null != current)
        {
            current.removeSelf();
        }
    }

	void Start()
	{
        
	}

	void Update () {
	
	}

    protected void OnDestroy()
    {
        this.CancelInvoke();
    }



    void removeSelf()
    {
        GameObject.Destroy(this.gameObject);
        // current is cleared at once, so a begin in the same frame creates a fresh overlay instead
        // of reusing this one.
        current = null;
    }
}
