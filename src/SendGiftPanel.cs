/*
 * Lets the player mail one unit of a stored prop to another player as a gift. Start wires the
 * buttons and fills the grid from the inventory storage. It also selects the first stored prop by
 * calling onClickItem. Each grid item calls onClickItem as well, which sets sendProp to a single
 * unit of the chosen prop. A send needs a selection, at least 100 diamonds and a formal account.
 * The gift goes out as a gift-type mail, and on success the local prop count and diamond total are
 * lowered.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class SendGiftPanel : MonoBehaviour
{
    public UISprite propIcon;
    public UISprite qualitySp;
    public UILabel propName;
    public GameObject btnSendGift;
    public GameObject btnClose;
    public GameObject objItem;
    public UIGrid uigrid;
    /// <summary>
    /// The id of the player who receives the gift, used as the mail's recipient.
    /// </summary>
    public string playerid;
    public PropInfo sendProp;
    public GameObject tipNull;

    public FriendPanel friendPanel;
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(btnSendGift).onClick = didSendGiftToFriend;
        UIEventListener.Get(btnClose).onClick = didClose;
        initWarehouseItemList();
    }
    private void didSendGiftToFriend(GameObject obj)
    {
        // No mail is sent when nothing is selected or the selection has a zero id or count.
        if (sendProp == null || sendProp.propId == 0 || sendProp.number == 0)
        {
            return;
        }
        if (UserData.sharedData().basic.diamond < 100)
        {
            OSD.showHintOsd(Localization.Get("notEnoughDiamond"));     
            return;
        }
        if (!LoginManager.current.isFormalAccount)
        {
            OSD.showHintOsd(Localization.Get("pleaseBindMobile"));
            return;
        }
        Mail mail = new Mail();
        mail.mailId = 0;
        mail.from = UserData.getId();
        mail.to = playerid;
        List<PropInfo> attachments = new List<PropInfo>();
        attachments.Add(sendProp);
        mail.attachments = attachments;
        mail.type = Mail.kType.gift;
        MailBox.current.sendMail(mail, () =>
        {
            // After the server accepts the mail, the sender's own copy of the prop is reduced by
            // one.
            PropInfo info = UserData.sharedData().inventory.getPropInfo(sendProp.propId);    // 更小玩家拥有的数据
            info.number--;

            System.Collections.Hashtable data = new System.Collections.Hashtable();
            // The fee is applied locally by writing back the current diamond total minus 100. For
            // example, 250 becomes 150.
            data["diamond"] = UserData.sharedData().basic.diamond - 100;
            UserData.sharedData().updateMyInfo(data);

            OSD.showHintOsd(Localization.Get("giftSent"));
            didClose(gameObject);
        });   
    }
    private void didClose(GameObject obj)
    {
        // When the panel was opened from the friend panel, it is closed through that panel's UI
        // stack. Otherwise the panel destroys itself.
        if (friendPanel != null)
        {
            // 展开好友列表界面
            friendPanel.uistack.CloseUI();
        }

        else
            Destroy(gameObject);
            
    }

    // 从背包里面取物品列表
    private void initWarehouseItemList()
    {
        // With empty storage, the empty-tip node is shown, the quality frame is cleared and no
        // grid items are built.
        if (UserData.sharedData().inventory.storage.Count == 0)
        {
            tipNull.SetActive(true);
            qualitySp.spriteName = string.Empty;
            return;
        }

        for (int i = 0; i < UserData.sharedData().inventory.storage.Count; i++)
        {
            if (i == 0)
            {
                // The first prop is selected before the loop builds any items, so the preview and
                // sendProp are filled as soon as the panel opens.
                onClickItem(UserData.sharedData().inventory.storage[i].propId);
            }
            GameObject objPropItem = NGUITools.AddChild(uigrid.gameObject, objItem);
            objPropItem.SetActive(true);
            objPropItem.name = PropManager.sharedManager().getPropName(UserData.sharedData().inventory.storage[i].propId);
            PropProduceItem propProduceItem = objPropItem.GetComponent<PropProduceItem>();
            if (propProduceItem != null)
            {
                propProduceItem.InitPropItem(UserData.sharedData().inventory.storage[i].propId, i, onClickItem);
            }
        }
        uigrid.Reposition();
        // After the grid lays out its children, the parent scroll view is moved back to its start
        // position.
        uigrid.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);


    }

    private void onClickItem(int propID)
    {
        propIcon.spriteName = PropManager.sharedManager().getPropIconName(propID);
        propName.text = PropManager.sharedManager().getPropName(propID);
        // The gift always holds exactly one unit of the chosen prop.
        sendProp = new PropInfo(propID, 1);
        propName.color = sendProp.getNameColor();
        // The quality frame's sprite name is built from the prop's quality, using the pattern
        // PropQuality_ followed by the quality value.
        qualitySp.spriteName = string.Format("PropQuality_{0}", sendProp.quality.ToString ());
    }

    void Update()
    {

    }
}
