/*
 * A clickable bubble over interactive furniture. Its sprite animation is chosen from the
 * furniture's classify value, and clicks are forwarded to InteractiveFurniture.OnClick.
 */
using UnityEngine;

public class InteractionBubble : MonoBehaviour {
    public UISprite bubbleSp;

    public InteractiveFurniture interaction;
    public Furniture furniture;
    // Use this for initialization
    void Start () {
        showBubbleSp();
        UIEventListener.Get(bubbleSp.gameObject).onClick = delegate(GameObject go) {
            interaction.OnClick();
        };
    }
    
    // Update is called once per frame
    void Update () {

    }

    void showBubbleSp()
    {
        // A classify of X gives sprite "X_01" and animation frames prefixed "X_". Both interaction
        // and furniture must be set before Start.
        bubbleSp.spriteName = string.Format("{0}_01", furniture.classify);
        bubbleSp.GetComponent<UISpriteAnimation>().namePrefix = string.Format("{0}_", furniture.classify);
    }
}
