/*
 * Detail popup for a boss pin. It shows the pin's boss and CBD names, and its fly button closes
 * the popup and transmits to the pin.
 */
using UnityEngine;

public class MapPinDetail_Boss : MonoBehaviour
{
    public const int price = 10;
    public UILabel bossLabel;
    public UILabel CBDLabel;
    public GameObject flyBtn;

    public MapPin_Boss pin;

	// Use this for initialization
	void Start ()
    {
	    if (pin != null)
        {
            bossLabel.text = pin.bossName;
            CBDLabel.text = pin.cbdName;
        }
        UIEventListener.Get(flyBtn).onClick = didPressTransmitBtn;
	}

    private void didPressTransmitBtn(GameObject obj)
    {
        // Unity defers Destroy to the end of the frame, so pin.transmit still runs after it.
        Destroy(gameObject);
        pin.transmit();
    }

    private void sharePos(string to, LBSCoordinate lola, string from = "00000000-0000-0000-0000-000000000001")
    {
        Mail mail = new Mail();
        mail.mailId = 0;
        mail.from = from;
        mail.to = to;
        mail.lola = lola;
        mail.type = Mail.kType.locationShare;
        MailBox.current.sendMail(mail, null);
    }

	// Update is called once per frame
	void Update ()
    {
	
	}
}
