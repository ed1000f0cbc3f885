/*
 * Detail popup for a quest pin. It shows the quest's name and goal text and transmits to the pin
 * when its button is pressed.
 */
using UnityEngine;

public class MapPinDetail_Quest : MonoBehaviour
{
    public UILabel questNameLabel;
    public UILabel goalLabel;
    public GameObject transmitBtn;

    public MapPin_Quest pin;

    protected void Awake()
    {
        UIEventListener.Get(transmitBtn).onClick = didPressTransmitBtn;
    }

	// Use this for initialization
	void Start ()
    {
        Quest q = pin.quest;

        questNameLabel.text = q.questName;
        goalLabel.text = q.goalText;
        // The labels are filled before checkGoals runs, so they show the text as it was
        // beforehand.
        q.checkGoals();
	}

    // Update is called once per frame
    void Update ()
    {
	}

    private void didPressTransmitBtn(GameObject btn)
    {
        Destroy(gameObject);
        pin.transmit();
    }
}
