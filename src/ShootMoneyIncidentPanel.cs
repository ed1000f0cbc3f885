/*
 * Shows a reward popup with a prop icon, a count and a diamond effect loaded from an asset bundle.
 * Pressing OK plays diamonds flying to the money bar. It applies the static data_diamond to user
 * info after 1.2 seconds and fades the panel out over 0.8 seconds. The panel destroys itself after
 * 3 seconds, so the diamond update always runs before the panel is gone.
 */
using UnityEngine;
using System.Collections;

public class ShootMoneyIncidentPanel : MonoBehaviour
{
    public UISprite rewardIcon;
    public UILabel rewardCntLabel;

    public int propId;
    public int propCnt;
    GameObject obj_diamond;
    GameObject obj_diamond_fly;
    /// <summary>
    /// Static, so every instance shares it. AddDiamond reads it and applies only its diamond field.
    /// </summary>
    public static System.Collections.Hashtable data_diamond;
    public GameObject okBtn;
    void Start()
    {
        rewardIcon.spriteName = PropManager.sharedManager().getPropIconName(propId);
        rewardCntLabel.text = string.Format("{0}", propCnt);

        GameObject prefabBag = CommonUI.loadPrefabFromAssetBundle("Effects", "diamond");
        obj_diamond = Instantiate(prefabBag) as GameObject;
        // The effect is attached under the panel and reset to the panel's origin at unit scale.
        obj_diamond.transform.parent = transform;
        obj_diamond.transform.localPosition = new Vector3(0, 0, 0);
        obj_diamond.transform.localScale = new Vector3(1, 1, 1);
        UIEventListener.Get(okBtn).onClick = didPressOkBtn;
    }

    private void didPressOkBtn(GameObject btn)
    {
        showCollectDiamondEffect();
        // The delay lets the fly animation play before the money total changes.
        Invoke("AddDiamond", 1.2f);

        TweenAlpha alpha = this.gameObject.GetComponent<TweenAlpha>();
        alpha.from = 1;
        alpha.to = 0;
        alpha.duration = 0.8f;
        alpha.ResetToBeginning();
        alpha.PlayForward();
        // The OK collider is disabled so that a second press cannot schedule another diamond
        // update during the fade.
        okBtn.GetComponent<BoxCollider>().enabled = false;
        Destroy(this.gameObject, 3);
    }

    void AddDiamond()
    {
        UserData.sharedData().updateMyInfo(data_diamond, (ulong)kUserDataFlag.diamond);        
    }

    void Update()
    {

    }
    private void showCollectDiamondEffect()
    {
        var flyPrefab = Resources.Load("Prefab/Component/MoneyFlyEffect") as GameObject;
        if (null == flyPrefab)
        {
            return;
        }
        GameObject flyEffect = NGUITools.AddChild(UICamera.mainCamera.gameObject, flyPrefab);
        flyEffect.transform.position = rewardIcon.transform.position;
        var moneyFlyEffect = flyEffect.GetComponent<MoneyFlyEffect>();
        if (null != moneyFlyEffect)
        {
            moneyFlyEffect.emitterType = MoneyFlyEffect.kEmitterType.diamond;
            moneyFlyEffect.attractor.transform.position = MainSceneController.sharedController().moneyNode.diamondIcon.transform.position;
        }
    }
}
