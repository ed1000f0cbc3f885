/*
 * Asks the player to confirm spending money. The "Dynamic Load" fields are copied into the labels
 * and currency icon at Start, so they must be set before then. Pressing confirm runs confirmAction
 * and closes the dialog.
 */
using UnityEngine;
using System;

public class UseMoneyConfirm : MonoBehaviour
{
    [Header("Dynamic Load")]
    public string content;
    public string confirmText;
    public long price;
    public kMoneyType priceType;
    public System.Action confirmAction;
    //----------------------------------
    public UILabel contentLabel;
    public UILabel priceLabel;
    public UILabel confirmLabel;
    public UISprite priceTypeIcon;
    public GameObject confirmBtn;

    protected void Awake()
    {
        // Bound in Awake, so the button works regardless of when the fields are filled.
        UIEventListener.Get(confirmBtn).onClick = didPressConfirmBtn;
    }

	// Use this for initialization
	void Start()
    {
        // The currency icon name comes from IconName for the given priceType.
        priceTypeIcon.spriteName = IconName.getMoneyIconName(priceType);
        priceLabel.text = price.ToString();

        contentLabel.text = content;
        confirmLabel.text = confirmText;
	}

    // Update is called once per frame
    void Update()
    {
    }

    private void didPressConfirmBtn(GameObject btn)
    {
        if (confirmAction != null)
        {
            confirmAction();
        }
        // Destroyed after the action runs, including when confirmAction is null.
        Destroy(gameObject);
    }
}
