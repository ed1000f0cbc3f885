/*
 * Switches the shared prop revealer between the backpack, follower and storage collections of the
 * user's inventory as tabs change. Each handler acts only on the tab being turned on, then assigns
 * the collection and calls refresh with 0.
 */
using UnityEngine;

public class BackPackPanel : MonoBehaviour
{
    public PropRevealer revealer;

    void Start()
    {

    }

    void Update()
    {

    }

    public void onMaterialTabChange()
    {
        // UIToggle.current is the toggle that fired. Its value is false when the tab is being
        // deselected.
        if (UIToggle.current.value)
        {
            revealer.props = UserData.sharedData().inventory.backPack;
            revealer.refresh(0);
        }
    }

    public void onFollowerTabChange()
    {
        if (UIToggle.current.value)
        {
            revealer.props = UserData.sharedData().inventory.follower;
            revealer.refresh(0);
        }
    }

    public void onFurnitureTabChange()
    {
        if (UIToggle.current.value)
        {
            revealer.props = UserData.sharedData().inventory.storage;
            revealer.refresh(0);
        }
    }
}
