/*
 * Fills a scroll view with five fund items when the panel starts and counts the panel in the
 * shared menuNest while it exists. The tab handlers only log the toggle's value.
 */
using UnityEngine;

public class BankPanel : MonoBehaviour
{

    public GameObject scroller;
    public GameObject fundItemPrefab;

    void Start()
    {
        // OnDestroy decrements this, pairing each panel's lifetime with one count.
        VariableBridge.sharedBridge().menuNest++;

        NGUITools.DestroyChildren(scroller.transform);
        for (int c = 0; c < 5; c++)
        {
            GameObject go = NGUITools.AddChild(scroller, fundItemPrefab);
            // Each title is the loop index followed by the fixed text, so the first title starts
            // with "0".
            go.GetComponent<FundItem>().title.text = c + "爷爷的遗产";
        }
    }

    void Update()
    {
    }

    protected void OnDestroy()
    {
        VariableBridge.sharedBridge().menuNest--;
    }

    // 标签切换
    public void onFundTabChange()
    {
        Debug.Log("BankPanel=> Fund Tab Changed, value = " + UIToggle.current.value);
    }

    public void onCofferTabChange()
    {
        Debug.Log("BankPanel=> Coffer Tab Changed, value = " + UIToggle.current.value);
    }

    public void onHistoryTabChange()
    {
        Debug.Log("BankPanel=> History Tab Changed, value = " + UIToggle.current.value);
    }
}
