/*
 * Shows a list of reward props in a grid, cloned from a template item, and plays a reward sound.
 * The OK button runs okAction and closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardResultPanel : MonoBehaviour
{
    public UIGrid container;
    public GameObject itemPrefab;
    public GameObject okBtn;

    public List<PropInfo> rewards;

    public System.Action okAction;
	
	// Use this for initialization
	protected void Awake()
    {
        // Bound in Awake, so the button works even when rewards is empty and Start returns early.
        UIEventListener.Get(okBtn).onClick = didPressOkBtn;
	}
	
	void Start()
    {
        // A null or empty list shows no items and plays no sound.
        if (rewards == null || rewards.Count == 0)
        {
            return;
        }
        showRewards();
        AudioPlayer.current.playSound("reward", 1.0f);
	}

    void Update()
    {
        
    }

    private void showRewards()
    {
        // The template is switched on so its clones start active, then switched off again so the
        // template itself stays hidden.
        itemPrefab.SetActive(true);

        for (int i = 0; i < rewards.Count; ++i)
        {
            PropInfo prop = rewards[i];
            GameObject go = NGUITools.AddChild(container.gameObject, itemPrefab) as GameObject;

            // Clones without a PropItem are still added but left unfilled.
            PropItem item = go.GetComponent<PropItem>();
            if (item != null)
            {
                item.prop = prop;
                item.refresh();
            }
        }

        itemPrefab.SetActive(false);
        container.Reposition();
    }

    private void didPressOkBtn(GameObject btn)
    {
        if (okAction != null)
        {
            okAction();
        }
        // okAction runs before the panel is destroyed.
        Destroy(gameObject);
    }
}
