/*
 * Detail popup for a communal pin with two sections: basic info and guild occupation. Start
 * decides what to show. A user in a guild looking at an occupiable type fetches occupation data
 * first and then sees both sections; everyone else sees only the basic one. The fetched values are
 * stored in the occupy fields and read by showOccupyInfo, which shows either an ongoing contest
 * with a progress bar or a finished one with the holder or a vacancy.
 */
using UnityEngine;
using System.Collections;

public class MapPinDetail_Communal : MonoBehaviour
{
    /// <summary>
    /// Serializable nested classes let the inspector group the UI references of each section.
    /// </summary>
    [System.Serializable]
    public class Basic
    {
        public GameObject node;
        public UILabel nameLabel;
        public UILabel descriptionLabel;
        public UISprite estateTypeSp;
        public GameObject transmitBtn;
        public GameObject freeTransmitBtn;
    }

    [System.Serializable]
    public class Occupy
    {
        [System.Serializable]
        public class End
        {
            [System.Serializable]
            public class Occupied
            {
                public GameObject node;
                public UILabel guildNameLabel;
            }

            public GameObject node;
            public Occupied occupied;
            public GameObject vacantNode;
        }

        [System.Serializable]
        public class Ongoing
        {
            public GameObject node;
            public UILabel highGuildNameLabel;
            public UILabel myGuildNameLabel;
            public UIProgressBar progressBar;
            public UILabel progressLabel;
        }

        public GameObject node;
        public End end;
        public Ongoing ongoing;

        /// <summary>
        /// Filled from the server response in reloadOccupyInfo; when a key is missing, the value
        /// falls back to false, 0 or null.
        /// </summary>
        public bool occupying;
        public string highGuildId;
        public string highGuildName;
        public int powerThreshold;
        public int highGuildPower;
        public int myGuildPower;
    }

    public MapPin_Communal pin;
    public Basic basic;
    public Occupy occupy;

    protected void Awake()
    {
        // Both sections start hidden until Start or the fetch result decides what to show.
        basic.node.SetActive(false);
        occupy.node.SetActive(false);

        // showBasicInfo binds this button or the free one again, depending on the communal type.
        UIEventListener.Get(basic.transmitBtn).onClick = didPressTransmitBtn;
    }

	// Use this for initialization
	void Start ()
    {
        if (UserData.sharedData().hasGuild() && EstateManager.sharedManager().canOccupy(pin.estateType))
        {
            reloadOccupyInfo();
        }
        else
        {
            showBasicInfo();
            occupy.node.SetActive(false);
        }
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

    private void didPressFreeTransmitBtn(GameObject btn)
    {
        Destroy(gameObject);
        pin.transmit(true);
    }

    private void showBasicInfo()
    {
        basic.node.SetActive(true);
        basic.nameLabel.text = pin.communalName;
        basic.descriptionLabel.text = EstateManager.sharedManager().getCategoryDescription(pin.estateType);
        basic.estateTypeSp.spriteName = string.Format ("ui_estate_{0}", pin.estateType);

        // Only a communal pin whose communal type is unique gets the free transmit button, which
        // calls transmit with freeWing set; all others get the normal button.
        if (pin.pinType == MapPin.kPinType.communal && pin.communalType == CommunalManager.kCommunalType.unique)
        {
            basic.transmitBtn.SetActive(false);
            basic.freeTransmitBtn.SetActive(true);
            UIEventListener.Get(basic.freeTransmitBtn).onClick = didPressFreeTransmitBtn;
        }
        else
        {
            basic.transmitBtn.SetActive(true);
            basic.freeTransmitBtn.SetActive(false);
            UIEventListener.Get(basic.transmitBtn).onClick = didPressTransmitBtn;
        }
    }

    private void reloadOccupyInfo()
    {
        // The position comes from the communal id and the map panel's region, so pin.mapPanel must
        // be set.
        UniquePos pos = CommunalManager.sharedManager().getUniquePos(pin.communalId, pin.mapPanel.regionId);
        LoadingPanel.show(30.0f, 1.0f);
        SocketManager.sharedManager().fetchCommunalOccupyInfo(pos, delegate(Hashtable successInfo)
        {
            LoadingPanel.remove();

            occupy.occupying = successInfo.valueForKey<bool>("occupying", false);
            occupy.powerThreshold = successInfo.valueForKey<int>("powerThreshold", 0);
            occupy.highGuildId = successInfo.valueForKey<string>("highGuildId", null);
            occupy.highGuildName = successInfo.valueForKey<string>("highGuildName", null);
            occupy.highGuildPower = successInfo.valueForKey<int>("highGuildPower", 0);
            occupy.myGuildPower = successInfo.valueForKey<int>("myGuildPower", 0);

            // Unity's overloaded equality makes this false once the popup has been destroyed while
            // waiting, so destroyed labels are not touched.
            if (this != null)
            {
                showBasicInfo();
                showOccupyInfo();
            }
        }, delegate(Hashtable failureInfo)
        {
            LoadingPanel.remove();
            // A failed fetch falls back to the basic view without an error message.
            showBasicInfo();
            occupy.node.SetActive(false);
        });
    }

    private void showOccupyInfo()
    {
        occupy.node.SetActive(true);

        if (occupy.occupying)
        {
            occupy.end.node.SetActive(false);
            occupy.ongoing.node.SetActive(true);

            if (string.IsNullOrEmpty(occupy.highGuildName))
            {
                occupy.ongoing.highGuildNameLabel.text = Localization.Get("none");
            }
            else
            {
                occupy.ongoing.highGuildNameLabel.text = occupy.highGuildName;
            }
            occupy.ongoing.myGuildNameLabel.text = UserData.sharedData().guild.name;

            // Progress is measured against the leading guild's power when it is positive and above
            // the threshold, and against the threshold otherwise. Example: threshold 100, leader
            // 150 and mine 60 give 0.4 and 60/150; with the leader at 80 they give 0.6 and 60/100;
            // with both at zero they give 0 and 0/0, avoiding a division by zero.
            if (occupy.highGuildPower > occupy.powerThreshold && occupy.highGuildPower > 0)
            {
                occupy.ongoing.progressBar.value = (float)occupy.myGuildPower / (float)occupy.highGuildPower;
                occupy.ongoing.progressLabel.text = string.Format("{0}/{1}", occupy.myGuildPower, occupy.highGuildPower);
            }
            else if (occupy.powerThreshold > 0)
            {
                occupy.ongoing.progressBar.value = (float)occupy.myGuildPower / (float)occupy.powerThreshold;
                occupy.ongoing.progressLabel.text = string.Format("{0}/{1}", occupy.myGuildPower, occupy.powerThreshold);
            }
            else
            {
                occupy.ongoing.progressBar.value = 0.0f;
                occupy.ongoing.progressLabel.text = "0/0";
            }
        }
        else
        {
            occupy.end.node.SetActive(true);
            occupy.ongoing.node.SetActive(false);

            // After occupation ends, a named leading guild is shown as the holder; with no name,
            // the vacant node is shown instead.
            if (!string.IsNullOrEmpty(occupy.highGuildName))
            {
                occupy.end.occupied.node.SetActive(true);
                occupy.end.vacantNode.SetActive(false);
                occupy.end.occupied.guildNameLabel.text = occupy.highGuildName;
            }
            else
            {
                occupy.end.occupied.node.SetActive(false);
                occupy.end.vacantNode.SetActive(true);
            }
        }
    }
}
