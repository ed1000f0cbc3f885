/*
 * Holds one photo slot on a player card. refresh loads the image named by photoId from the card's
 * player resources and, for non-friends, locks it behind its unlock price. The card can later
 * unlock it, and a tap asks the card to show it large.
 */
using UnityEngine;

public class PlayerCardPhotoItem : MonoBehaviour {
    public UITexture photo;
    public GameObject lockNode;
    public GameObject loadingNode;
    public UILabel coinLabel;
    public PlayerCard card;
    public int photoId;
    public int unlockPrice;

    protected void Awake() {
        UIEventListener.Get(this.photo.gameObject).onClick = this.didPressPhoto;
    }

    void Start() {
    }

    void Update() {
    }

    public void refresh() {
        // Does nothing until the card's player info has arrived and is valid.
        if (!PlayerInfo.isValidPlayerInfo(card.playerInfo)) {
            return;
        }
        this.loadPhoto();
        if (UserData.sharedData().findFriend(card.playerInfo.id) == null) {
            this.lockPhoto();
        } else {
            this.unlockPhoto();
        }
    }

    private void loadPhoto() {
        string uri = string.Empty;
        card.playerInfo.userResourse.TryGetValue((UserResourseType)this.photoId, out uri);
        // With no URI for this photo id, the texture is left unchanged.
        if (!string.IsNullOrEmpty(uri)) {
            ImageLoader.sharedLoader().startLoading(uri, (WWW response) => {
                this.photo.mainTexture = response.texture;
            });
        }
    }

    private void lockPhoto() {
        this.lockNode.SetActive(true);
        // Locking hides the texture, but the photo still loads behind the lock.
        this.photo.enabled = false;
        this.coinLabel.text = this.unlockPrice.ToString();
    }

    public void unlockPhoto() {
        this.lockNode.SetActive(false);
        this.photo.enabled = true;
    }

    private void didPressPhoto(GameObject obj) {
        card.showBigPhoto(this);
    }
}
