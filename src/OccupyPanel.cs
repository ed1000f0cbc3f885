/*
 * Builds a panel that lists the player's followers and adds each clicked follower's power to a
 * running total with a fly-in animation. It then sends the selection to the server to occupy a
 * building. initPartnerList creates one item per inventory follower and routes its click to
 * onClickPartner. onClickPartner animates the icon, adds the power when the flight ends and counts
 * the follower in occupyedPartnerList. onClickBtnOccupy submits that list with buildingInfo, and
 * both success and give-up destroy the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OccupyPanel : MonoBehaviour
{
	public GameObject partnerItem;
	public UIScrollView scrollView;
	public UIGrid grid;
	public GameObject partnerTween;
	/// <summary>
	/// Per-prop count of committed followers, with one entry per propId; this list is what
	/// onClickBtnOccupy sends.
	/// </summary>
	public List<PropInfo> occupyedPartnerList = new List<PropInfo>();

	public UILabel occupyValue;
	public UISprite buildingSp;
	public TweenScale tweenBuildingSp;
	public UILabel occupyValueTween;

	public GameObject btnGiveUp;
	public GameObject btnOccupy;

	public BuildingInfo buildingInfo;
	/// <summary>
	/// Running total shown in occupyValue; it grows only inside the flight tween's finish callback
	/// in onClickPartner.
	/// </summary>
	public int partnerPower;

	// Use this for initialization
	void Start()
	{
		this.initPartnerList();
		// Puts the building sprite back to scale 1 after each pulse so the next pulse starts from
		// normal size.
		this.tweenBuildingSp.onFinished.Add(new EventDelegate(() =>
		{
			this.tweenBuildingSp.transform.localScale = new Vector3(1f, 1f, 1f);
		}));

		this.occupyValue.text = this.partnerPower.ToString();
		UIEventListener.Get(this.btnGiveUp).onClick = this.onClickBtnGiveUp;
		UIEventListener.Get(this.btnOccupy).onClick = this.onClickBtnOccupy;

		if (this.buildingInfo != null)
		{
			this.buildingSp.spriteName = string.Format("ui_estate_{0}", this.buildingInfo.estateType);
		}
	}

	void initPartnerList()
	{
		foreach (var item in UserData.sharedData().inventory.follower)
		{
			// Each clone of the partnerItem template gets its prop and click handler; a clone
			// without OccupyPanelItem stays as instantiated.
			GameObject go = NGUITools.AddChild(this.grid.gameObject, this.partnerItem);
			OccupyPanelItem panelItem = go.GetComponent<OccupyPanelItem>();
			if (panelItem != null)
			{
				panelItem.prop = item;
				panelItem.refresh();
				panelItem.onClick = this.onClickPartner;
				go.SetActive(true);
			}
		}
		this.grid.Reposition();
	}

	void onClickPartner(PropInfo prop)
	{
		// A character in coma closes the panel instead of committing a follower.
		if (MainSceneController.sharedController().myCharacter.isComa())
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}

		AudioPlayer.current.playSound("selectFollower");

		// The flying icon is a clone of partnerTween under the same parent; its 1.0 s flight ends
		// before the 1.2 s destroy below.
		GameObject go = NGUITools.AddChild(this.partnerTween.transform.parent.gameObject, this.partnerTween);

		UISprite sp = go.GetComponent<UISprite>();
		sp.spriteName = prop.iconName;

		TweenPosition tp = go.GetComponent<TweenPosition>();
		if (tp != null)
		{
			tp.duration = 1.0f;
			tp.onFinished.Add(new EventDelegate(() =>
			{
				this.tweenBuildingSp.from = new Vector3(1f, 1f, 1f);
				this.tweenBuildingSp.to = new Vector3(1.15f, 1.15f, 1.15f);
				this.tweenBuildingSp.ResetToBeginning();
				this.tweenBuildingSp.PlayForward();

				UILabel valueLbl = NGUITools.AddChild(this.occupyValueTween.transform.parent.gameObject, this.occupyValueTween.gameObject).GetComponent<UILabel>();
				valueLbl.text = string.Format("+{0}", PropManager.sharedManager().getPower(prop.propId));
				valueLbl.gameObject.SetActive(true);
				UnityEngine.Object.Destroy(valueLbl.gameObject, 1.2f);

				this.partnerPower += PropManager.sharedManager().getPower(prop.propId);
				this.occupyValue.text = this.partnerPower.ToString();
			}));
			go.SetActive(true);
		}
		UnityEngine.Object.Destroy(go, 1.2f);

		// Repeated clicks merge: clicking prop 7 twice yields one entry (7, 2), not two entries of
		// 1.
		foreach (var item in this.occupyedPartnerList)
		{
			if (item.propId == prop.propId)
			{
				item.number++;
				return;
			}
		}
		this.occupyedPartnerList.Add(new PropInfo(prop.propId, 1));
	}

	void onClickBtnGiveUp(GameObject btn)
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	void onClickBtnOccupy(GameObject btn)
	{
		// Nothing is sent until some follower's power has been added.
		if (this.partnerPower == 0)
		{
			return;
		}

		if (MainSceneController.sharedController().myCharacter.isComa())
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}

		LoadingPanel.show();

		// The loading overlay stays until a callback removes it; success refreshes user data and
		// closes the panel, failure shows the error and leaves the panel open.
		SocketManager.sharedManager().sendCommunalOccupyPower(this.occupyedPartnerList, this.buildingInfo, (info) =>
		{
			LoadingPanel.remove();
			UserData.sharedData().updateMyInfo(info);

			AudioPlayer.current.playSound("sendFollower");
			UnityEngine.Object.Destroy(base.gameObject);
		}, (failureInfo) =>
		{
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});
	}

	// Update is called once per frame
	void Update()
	{

	}
}
