/*
 * Shows one of the player's uploaded photo slots. It looks up the slot's URL in the user's
 * resources by photoId and loads the image, or shows the empty node if there is no URL. Slot 1 is
 * the avatar: its texture is copied to the avatar node, and a default avatar based on the player's
 * sex is used when it is empty. Tapping a loaded photo asks the owning SettingPanel to show it
 * enlarged. Tapping an empty slot starts an upload. A successful upload stores the returned URL,
 * caches the image locally and reloads the slot.
 */
using UnityEngine;

// 使用相册
public class SettingPanelPhotoItem : MonoBehaviour
{
    public UITexture photo;
    public GameObject emptyNode;
    public GameObject loadingNode;

    public SettingPanel panel;

    public int photoId;
    public int uploadReward;

    protected void Awake()
    {
        UIEventListener.Get(emptyNode).onClick = didPressEmptyNode;
        UIEventListener.Get(photo.gameObject).onClick = didPressPhoto;

        // Everything starts hidden, and loadPhoto decides which node to show once Start runs.
        photo.enabled = false;
        emptyNode.SetActive(false);
        loadingNode.SetActive(false);
    }

    void Start()
    {
        loadPhoto();
    }

    void Update()
    {

    }

    void loadPhoto()
    {
        string url = string.Empty;
        // The integer photoId is cast to the resource type to use it as the key. When the slot is
        // missing, url stays empty and the empty node is shown.
        UserData.sharedData().basic.userResourse.TryGetValue((UserResourseType)photoId, out url);
        if (!string.IsNullOrEmpty(url))
        {
            emptyNode.SetActive(false);
            loadingNode.SetActive(true);
            ImageLoader.sharedLoader().startLoading(url, response =>
            {
                loadingNode.SetActive(false);
                photo.enabled = true;
                photo.mainTexture = response.texture;

                // Slot 1 also updates the avatar shown on the avatar node.
                if (photoId == 1)
                {
                    AvatarNode.current.avatar.mainTexture = photo.mainTexture;
                }
            }, () =>
            {
                loadingNode.SetActive(false);
                // If the load fails, the photo is still enabled but keeps whatever texture it
                // already had.
                photo.enabled = true;
            }

            , true);
        }
        else
        {
            emptyNode.SetActive(true);

            // 如果是头像，就显示默认头像
            if (photoId == 1)
            {
                photo.enabled = true;
                photo.mainTexture = CommonUI.getDefaultAvatar(UserData.sharedData().basic.sex);
            }
        }
    }

    void didPressPhoto(GameObject obj)
    {
        panel.showBigPhoto(this);
    }

    void didPressEmptyNode(GameObject obj)
    {
        uploadPhoto(true);
    }

    public void uploadPhoto(bool isNew)
    {
        var infoPanel = CommonUI.createUI<UploadPhotoPanel>();
        // The upload starts only after the upload panel returns an image, which is sent as JPG
        // bytes.
        infoPanel.successAction = image =>
        {
            LoadingPanel.show();
            SocketManager.sharedManager().uploadResourse(photoId, image.EncodeToJPG(), successInfo =>
            {
                LoadingPanel.remove();
                // Only a first upload into an empty slot applies the response to user info and
                // plays the diamond collection effect.
                if (isNew)
                {
                    UserData.sharedData().updateMyInfo(successInfo);
                    showCollectDiamondEffect();
                }
                string url = successInfo.valueForKey("url", string.Empty);
                if (!string.IsNullOrEmpty(url))
                {
                    UserData.sharedData().basic.userResourse[(UserResourseType)photoId] = url;
                    // The image is saved locally under the returned URL before loadPhoto runs, so
                    // the reload uses the new URL.
                    ImageLoader.sharedLoader().saveImageToLocal(image, url);
                    loadPhoto();
                }
            }, failureInfo =>
            {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });
        };
    }

    private void showCollectDiamondEffect()
    {
        // If the fly-effect prefab cannot be loaded, no effect is shown and nothing else changes.
        var flyPrefab = Resources.Load("Prefab/Component/MoneyFlyEffect") as GameObject;
        if (null == flyPrefab)
        {
            return;
        }
        GameObject flyEffect = NGUITools.AddChild(UICamera.mainCamera.gameObject, flyPrefab);
        flyEffect.transform.position = transform.position;
        var moneyFlyEffect = flyEffect.GetComponent<MoneyFlyEffect>();
        if (null != moneyFlyEffect)
        {
            moneyFlyEffect.emitterType = MoneyFlyEffect.kEmitterType.diamond;
            // Diamonds fly from this item's position toward the diamond icon in the money bar.
            moneyFlyEffect.attractor.transform.position = MainSceneController.sharedController().moneyNode.diamondIcon.transform.position;
        }
    }
}
