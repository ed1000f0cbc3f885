/*
 * Lets the player choose two buildings and submit them together to the server's moveBuilding
 * request for a fixed diamond price. Each select button opens a MiniMapPanel in moveHouse mode and
 * records which slot is being filled, and selectBuilding then fills that slot. The confirm button
 * only works once both slots are shown. On success the panel swaps to its complete button, blocks
 * further selection and reloads both map buildings.
 */
using UnityEngine;

public class MoveHousePanel : MonoBehaviour
{
	/// <summary>
	/// Cost in diamonds: shown in priceLabel and checked against basic.diamond before any request
	/// is sent.
	/// </summary>
	private const int movePrice = 100;

	public GameObject selectBtn1;
	public GameObject selectBtn2;

	public BuildingItem buildingItem1;
	public BuildingItem buildingItem2;

	public GameObject confirmBtn;
	public GameObject completeBtn;

	public UILabel priceLabel;

	public GameObject hintNode1;
	public GameObject hintNode2;


	/// <summary>
	/// Slot that selectBuilding fills: 1 means the first slot, and any other value, including the
	/// initial 0, means the second.
	/// </summary>
	private int selectingIdx;

	
	protected void Awake()
	{
		UIEventListener.Get(selectBtn1).onClick = didPressSelectBtn1;
		UIEventListener.Get(selectBtn2).onClick = didPressSelectBtn2;

		// Slots start hidden because checkConfirmBtn reads their active state as "slot filled".
		buildingItem1.gameObject.SetActive(false);
		buildingItem2.gameObject.SetActive(false);

		completeBtn.SetActive(false);
	}

	private void Start()
	{
		priceLabel.text = movePrice.ToString();

		checkConfirmBtn();
	}

	private void Update()
	{
	}

	private void didPressSelectBtn1(GameObject obj)
	{
		MiniMapPanel miniMapPanel = CommonUI.createUI<MiniMapPanel>();
		miniMapPanel.entrance = MiniMapPanel.kEntrance.moveHouse;

		selectingIdx = 1;
	}

	private void didPressSelectBtn2(GameObject obj)
	{
		MiniMapPanel miniMapPanel = CommonUI.createUI<MiniMapPanel>();
		miniMapPanel.entrance = MiniMapPanel.kEntrance.moveHouse;

		selectingIdx = 2;
	}

	public void selectBuilding(BuildingInfo buildingInfo)
	{
		if(1 == selectingIdx){
			buildingItem1.buildingInfo = buildingInfo;
			buildingItem1.refresh();
			buildingItem1.gameObject.SetActive(true);
			hintNode1.SetActive(false);

			// Picking the same building for both slots clears the other slot, so the two never
			// hold one building; e.g. building A is in slot 2 and is then picked for slot 1: slot
			// 2 is emptied, hint 2 returns and confirm is disabled again.
			if(buildingInfo.isSameBuilding(buildingItem2.buildingInfo)){
				buildingItem2.buildingInfo = null;
				buildingItem2.gameObject.SetActive(false);
				hintNode2.SetActive(true);
			}
		}
		else{
			buildingItem2.buildingInfo = buildingInfo;
			buildingItem2.refresh();
			buildingItem2.gameObject.SetActive(true);
			hintNode2.SetActive(false);

			if(buildingInfo.isSameBuilding(buildingItem1.buildingInfo)){
				buildingItem1.buildingInfo = null;
				buildingItem1.gameObject.SetActive(false);
				hintNode1.SetActive(true);
			}
		}

		checkConfirmBtn();
	}

	private void checkConfirmBtn()
	{
		// Both items active means both slots hold a building; the click handler is attached only
		// in that case and removed otherwise.
		if(buildingItem1.gameObject.active && buildingItem2.gameObject.active){
			CommonUI.enableButton(confirmBtn, true, true);
			UIEventListener.Get(confirmBtn).onClick = didPressConfirmBtn;
		}
		else{
			CommonUI.enableButton(confirmBtn, false, true);
			UIEventListener.Get(confirmBtn).onClick = null;
		}
	}

	private void didPressConfirmBtn(GameObject obj)
	{
        // Diamonds are checked locally first; if short, only the diamond warning opens and no
        // request is made.
        if (movePrice > UserData.sharedData().basic.diamond)
        {
			NotEnoughMoneyWarning notEnoughMoneyWarning = CommonUI.createUI<NotEnoughMoneyWarning>();
			notEnoughMoneyWarning.moneyType = kMoneyType.diamond;
			return;
        }

		LoadingPanel.show();

		SocketManager.sharedManager().moveBuilding(
			buildingItem1.buildingInfo, 
			buildingItem2.buildingInfo, 
			successInfo =>
			{
				LoadingPanel.remove();

				// ~0UL has every bit set, so every type bit in the mask is passed to updateMyInfo.
				UserData.sharedData().updateMyInfo(successInfo, ~0UL);

				UITweener tw1 = buildingItem1.GetComponent<UITweener>();
				if(tw1 != null){
					tw1.ResetToBeginning();
					tw1.PlayForward();
				}

				UITweener tw2 = buildingItem2.GetComponent<UITweener>();
				if(tw2 != null){
					tw2.ResetToBeginning();
					tw2.PlayForward();
				}

				confirmBtn.SetActive(false);
				completeBtn.SetActive(true);
				
				// After a successful move the slots can no longer be changed.
				UIEventListener.Get(selectBtn1).onClick = null;
				UIEventListener.Get(selectBtn2).onClick = null;

                // Each building is reloaded at its own uniquePos so the map shows the new
                // placement.
                MapBuilding.reload(buildingItem1.buildingInfo.uniquePos);
                MapBuilding.reload(buildingItem2.buildingInfo.uniquePos);
			},
			failureInfo =>
			{
				LoadingPanel.remove();
				
				SocketManager.showFailureOsd(failureInfo);
			}
		);
	}
	
}
