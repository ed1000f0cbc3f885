/*
 * Marks an object until it is clicked. Start subscribes to the target's click event, and the first
 * click unsubscribes and destroys the mark. With no target, the mark destroys itself at once.
 */
using UnityEngine;

public class UIMark : MonoBehaviour
{
    public GameObject overload;

    void Start()
    {
        if (null == overload)
        {
            GameObject.Destroy(gameObject);
            return;
        }

        // Ensures the target has a listener before the handler is added with +=, so any existing
        // click handlers are kept.
        overload.AddMissingComponent<UIEventListener>();
        UIEventListener.Get(overload).onClick += didPressOverload;
    }

    void Update()
    {

    }

    void didPressOverload(GameObject obj)
    {
        UIEventListener.Get(overload).onClick -= didPressOverload;
        Destroy(gameObject);
    }
}
