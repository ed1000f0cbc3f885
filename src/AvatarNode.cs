/*
 * Shows the player's avatar, level, reputation, experience and segmented health bar, and plays an
 * effect when health segments drop. The instance publishes itself as current so asynchronous
 * callbacks can reach it, and it refreshes level and experience whenever the didChangeMyInfo
 * notification arrives. Health is drawn by comparing the stored segment count with the user data
 * on each refreshHp call.
 */
using UnityEngine;

public class AvatarNode : MonoBehaviour {
  /// <summary>
  /// Set in Awake and cleared in OnDestroy, so it is null once this node is gone.
  /// </summary>
  public static AvatarNode current;

  public UITexture avatar;
  public UISprite hpBar;
  public UISprite hpMaxBar;
  public UISprite reputationSp;
  public UILabel levelLabel;
  public UILabel reputationLabel;
  public UIProgressBar expBar;

  [SerializeField]
  private int _hpSegNum;

  protected void Awake()
  {
    current = this;
  }

  void Start()
  {
    refreshDisplay();
    refreshAvatar();
    refreshHp();
    // The observer added here is removed in OnDestroy.
    NotificationCenter.DefaultCenter().addObserver(this, "didChangeMyInfo", didChangeMyInfo);
  }

  void Update()
  {
  }

  void OnDestroy()
  {
    NotificationCenter.DefaultCenter().removeObserver(this, "didChangeMyInfo");
    AvatarNode.current = null;
  }

  void refreshDisplay()
  {
    string nickname = UserData.getNickname();
    int reputation = UserData.getReputation();
    int level = UserData.getLevel();
    int exp = UserData.getExp();
    int totalNumRequireToLevelUp = ExpManager.sharedManager().getExpTotalToLevelUp(level);
    reputationLabel.text = reputation.ToString();
    levelLabel.text = level.ToString();
    // The bar is the fraction of experience toward the next level. For example, 30 of 120 gives
    // 0.25.
    expBar.value = (float)exp / totalNumRequireToLevelUp;
  }

  private void refreshAvatar()
  {
    UserData userData = UserData.sharedData();

    string url = null;
    if (userData.basic.userResourse.ContainsKey(UserResourseType.HeadIcon))
    {
      url = userData.basic.userResourse[UserResourseType.HeadIcon];
    }

    if (!string.IsNullOrEmpty(url))
    {
      ImageLoader.sharedLoader().startLoading(url, (response) =>
      {
        // The image load finishes later, and the check skips the texture assignment if the node
        // was destroyed meanwhile.
        if (current != null)
        {
          current.avatar.mainTexture = response.texture;
        }
      }, () =>
      {
      }, true);
    }
    else
    {
      // Without a head icon URL, a built-in default texture is chosen by the player's sex.
      if (userData.basic.sex == kSex.male)
      {
        current.avatar.mainTexture = Resources.Load("PlayerTexture/PlayerHeadDefault_male") as Texture2D;
      }
      else
      {
        current.avatar.mainTexture = Resources.Load("PlayerTexture/PlayerHeadDefault_female") as Texture2D;
      }
    }
  }

  public void refreshHp()
  {
    UserData.Resilience res = UserData.sharedData().resilience;

    hpMaxBar.spriteName = "UIMainScene_hpMaxBar_" + res.hpMaxSegNum;

    // An unchanged count only hides the bar when it is zero, and returns without touching the
    // stored value.
    if (_hpSegNum == res.hpSegNum)
    {
      if (_hpSegNum == 0)
      {
        hpBar.enabled = false;
      }
      return;
    }
    else if (res.hpSegNum > _hpSegNum)
    {
      hpBar.enabled = true;
      hpBar.spriteName = "UIMainScene_hpBar_" + res.hpSegNum;
    }
    else
    {
      if (res.hpSegNum > 0)
      {
        hpBar.enabled = true;
        hpBar.spriteName = "UIMainScene_hpBar_" + res.hpSegNum;
      }
      else
      {
        hpBar.enabled = false;
      }
      // The effect receives the count before the drop.
      showHpReduceEffect(_hpSegNum);
    }

    // Storing the new count makes the next call compare against it.
    _hpSegNum = res.hpSegNum;
  }

  private void showHpReduceEffect(int segNumBeforeReduce)
  {
    // No effect plays when there were no segments before. Otherwise the rotation is (n - 1) * -60
    // degrees, so 3 segments gives -120 about z.
    if (segNumBeforeReduce <= 0)
    {
      return;
    }
    // 计算角度
    int rotateAngle = (segNumBeforeReduce - 1) * -60;

    GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "blood_lose_1");
    if (null == prefab)
    {
      return;
    }
    GameObject effect = Instantiate(prefab) as GameObject;
    CommonUI.addChild(hpBar.gameObject, effect);
    // The effect is parented to the health bar and turned to the angle computed above.
    effect.transform.localEulerAngles = new Vector3(0, 0, rotateAngle);

    // 两秒后，移除
    Destroy(effect, 2f);
  }

  // 通知

  private void didChangeMyInfo(Notification noti)
  {
    // Only the text and experience bar are refreshed here, not the avatar or health.
    refreshDisplay();
  }
}
