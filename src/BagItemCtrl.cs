using UnityEngine;
using System;

public class BagItemCtrl : MonoBehaviour
{
    //背景
    public UISprite sp_back;
    //图标
    public UISprite sp_icon;
    //不可使用的黑色遮罩
    public GameObject obj_black;
    //数量
    public UILabel lb_count;
    //物品信息
    public PropInfo itemInfo;

    //当前被选中回调
    public Action<bool,BagItemCtrl> m_OnPress;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// 初始化物品信息
    /// </summary>
    public void InitItemInfo()
    {
        sp_icon.spriteName = string.Empty;

        if (itemInfo == null)
        {
            sp_back.spriteName = "ui_bag_itembg01";
            lb_count.gameObject.SetActive(false);
        }
        else
        {
            // A count of 0 shows the black mask; any other count hides it.
            obj_black.SetActive(itemInfo.number == 0);
            // A count of exactly 99 gets the third background.
            if (itemInfo.number == UserData.Inventory.kPropNumMax)
            {
                sp_back.spriteName = "ui_bag_itembg03";
            }
            else
            {
                sp_back.spriteName = "ui_bag_itembg02";
            }

            lb_count.gameObject.SetActive(true);
            lb_count.text = itemInfo.number.ToString();
            sp_icon.spriteName = PropManager.sharedManager().getPropIconName(itemInfo.propId);
            sp_icon.MakePixelPerfect();
        }
    }

    /// <summary>
    /// 当前按下按钮的回调
    /// </summary>
    /// <param name="pressed"></param>
    private void OnPress(bool pressed)
    {
        // Empty cells never report presses.
        if (m_OnPress != null && itemInfo != null)
        {
            m_OnPress(pressed, this);
        }
    }
}
