/*
 * Keeps a single tip panel in the static current. show creates it under the first UIRoot only if
 * none exists, and remove destroys it.
 */
using UnityEngine;




/// <summary>
/// 随机提示面板，小游戏专用
/// </summary>
public class GameTipPanel : MonoBehaviour {

    public UILabel tipLabel;

    public static GameTipPanel current;

    public static void show()
    {
        if(null == current)
        {
            current = CommonUI.createUI<GameTipPanel>("GameTipPanel", UIRoot.list[0].gameObject);
        }
    }

    public static void remove()
    {
        if(null != current)
        {
            current.removeSelf();
        }
    }

	void Start()
    {
        // The tip is picked once, so it stays fixed while the panel is open.
        this.tipLabel.text = GameTipManager.sharedManager().getRandomTip();
	}

	void Update () {
	
	}



    void removeSelf()
    {
        GameObject.Destroy(this.gameObject);
        current = null;
    }
}
