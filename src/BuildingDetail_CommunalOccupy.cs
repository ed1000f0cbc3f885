/*
 * Shows the guild contest over a communal building. Start runs the base setup, then
 * reloadOccupyInfo requests the contest state for the building's uniquePos, copies each reply
 * field into the serialized members and calls refreshDisplay. While `occupying` is true, the
 * ongoing node shows the leading guild, a progress bar, a countdown and a three-stage timeline.
 * Otherwise the end node shows a winner or loser view. When the countdown completes, the state is
 * fetched again and the panel redrawn.
 */
using System;
using System.Collections;
using UnityEngine;
using LitJson;

public class BuildingDetail_CommunalOccupy : BuildingDetail_Communal {

	/// <summary>
	/// These are the sprite names for a stage that will start, is running, or has ended.
	/// refreshDisplay assigns one of them to each stage sprite according to occupyStage and
	/// canSendPower.
	/// </summary>
	private const string stageWillStartSpName = "ui_Fight_TimeYellow";
	private const string stageStartSpName = "ui_Fight_TimeGreen";
	private const string stageEndSpName = "ui_Fight_TimeGrey";

	/// <summary>
	/// These label colours pair with the will-start and running sprites. Labels for any other stage
	/// are reset to stageDefaultColor.
	/// </summary>
	private Color stageWillStartColor = NGUIText.ParseColor("ffe100", 0);
	private Color stageStartColor = NGUIText.ParseColor("22ff08", 0);
	private Color stageDefaultColor = Color.white;

	[Header("Occupy")]
	public UILabel guildNameLabel;
	public EndNode end;
	public OngoingNode ongoing;

	/// <summary>
	/// SerializeField exposes these in the Inspector. Every successful reload overwrites all of
	/// them from the server reply.
	/// </summary>
	[SerializeField]
	private bool occupying;
	[SerializeField]
	private bool canSendPower;
	[SerializeField]
	private long dueTime;
	/// <summary>
	/// powerThreshold is the progress-bar denominator whenever the leading guild's power does not
	/// exceed it.
	/// </summary>
	[SerializeField]
	private int powerThreshold;
	[SerializeField]
	private string highGuildId;
	[SerializeField]
	private string highGuildName;
	[SerializeField]
	private int highGuildPower;
	[SerializeField]
	private int myGuildPower;
	/// <summary>
	/// occupyStage is handled for 1 to 4. Any other value leaves the stage sprites, bars and labels
	/// as they were.
	/// </summary>
	[SerializeField]
	private int occupyStage;
	/// <summary>
	/// These are the start and end timestamps of the three stage windows; only their hour is shown.
	/// </summary>
	[SerializeField]
	private long startTime1;
	[SerializeField]
	private long startTime2;
	[SerializeField]
	private long startTime3;
	[SerializeField]
	private long endTime1;
	[SerializeField]
	private long endTime2;
	[SerializeField]
	private long endTime3;

	/// <summary>
	/// Both buttons get their handlers here, before Start, whichever node ends up visible. This
	/// requires `end` and `ongoing` to be assigned in the Inspector.
	/// </summary>
	protected override void Awake ()
	{
		base.Awake ();

		UIEventListener.Get(end.closeBtn).onClick = didPressCloseBtn;
		UIEventListener.Get(ongoing.occupyBtn).onClick = didPressOccupyBtn;
	}

	protected override void Start ()
	{
		base.Start ();

		// The fetch starts after the base name and description setup. Both nodes keep their scene
		// state until the reply arrives.
		reloadOccupyInfo();
	}

	private void reloadOccupyInfo() {
		// The loading overlay stays up until either the success or the failure callback removes
		// it.
		LoadingPanel.show(30, 1);
		SocketManager.sharedManager().fetchCommunalOccupyInfo(building.buildingInfo.uniquePos, delegate (Hashtable successInfo) {
			LoadingPanel.remove();

			// Missing keys fall back to the given defaults: false, 0 or null, and stage 1 for
			// occupyStage.
			occupying = successInfo.valueForKey<bool>("occupying", false);
			canSendPower = successInfo.valueForKey<bool>("canSendPower", false);
			dueTime = successInfo.valueForKey<long>("dueTime", 0L);
			powerThreshold = successInfo.valueForKey<int>("powerThreshold", 0);
			highGuildId = successInfo.valueForKey<string>("highGuildId", null);
			highGuildName = successInfo.valueForKey<string>("highGuildName", null);
			highGuildPower = successInfo.valueForKey<int>("highGuildPower", 0);
			myGuildPower = successInfo.valueForKey<int>("myGuildPower", 0);
			occupyStage = successInfo.valueForKey<int>("occupyStage", 1);
			startTime1 = successInfo.valueForKey<long>("startTime1", 0L);
			startTime2 = successInfo.valueForKey<long>("startTime2", 0L);
			startTime3 = successInfo.valueForKey<long>("startTime3", 0L);
			endTime1 = successInfo.valueForKey<long>("endTime1", 0L);
			endTime2 = successInfo.valueForKey<long>("endTime2", 0L);
			endTime3 = successInfo.valueForKey<long>("endTime3", 0L);

			refreshDisplay();
		}, delegate (Hashtable failureInfo) {
			// On failure the fields keep their previous values and refreshDisplay is not called,
			// so the panel is not redrawn.
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});
	}

	private void refreshDisplay() {
		if (occupying) {	// 公用资源争夺过程中
			ongoing.node.SetActive(true);
			end.node.SetActive(false);

			// An empty or missing leader name shows the "none" text, while the power label still
			// shows highGuildPower, which defaults to 0.
			if (string.IsNullOrEmpty(highGuildName)) {
				ongoing.highGuildNameLabel.text = Localization.Get("none");
			} else {
				ongoing.highGuildNameLabel.text = highGuildName;
			}
			ongoing.highGuildPowerLabel.text = highGuildPower.ToString();

			// 显示势力值进度条
			if (highGuildPower > powerThreshold && highGuildPower > 0) {
				ongoing.progressBar.value = (float)myGuildPower / (float)highGuildPower;
				ongoing.progressLabel.text = string.Format("{0}/{1}", myGuildPower, highGuildPower);
			} else if (powerThreshold > 0) {
				ongoing.progressBar.value = (float)myGuildPower / (float)powerThreshold;
				ongoing.progressLabel.text = string.Format("{0}/{1}", myGuildPower, powerThreshold);
			} else {
				ongoing.progressBar.value = 0;
				ongoing.progressLabel.text = "0/0";
			}

			// 显示剩余时间/开始时间
			if (canSendPower) {
				ongoing.timeTitleLabel.text = Localization.Get("leftTime");
			} else {
				ongoing.timeTitleLabel.text = Localization.Get("willStart");
			}
			// The timer runs only while dueTime is still ahead. Its completion action is replaced
			// on each redraw and fetches and redraws again, so the panel moves to the next state
			// without being reopened.
			if (!Utils.isTimeArrived(dueTime)) {
					ongoing.timebar.onComplete.action = delegate () {
						reloadOccupyInfo();
					};
					ongoing.timebar.startProgress(dueTime);
			}
			
			// Without a guild the occupy button is always hidden and a hint asks the player to
			// join one. With a guild, the button follows canSendPower.
			if (UserData.sharedData().hasGuild()) {
				ongoing.hint.SetActive(false);
				ongoing.occupyBtn.SetActive(canSendPower);
				ongoing.myGuildNameLabel.text = UserData.sharedData().guild.name;
			} else {
				ongoing.hint.SetActive(true);
				ongoing.occupyBtn.SetActive(false);
				ongoing.myGuildNameLabel.text = Localization.Get("pleaseJoinGuild");
			}

			// Only the hour of each timestamp is shown and minutes are dropped, so a window from
			// 9:30 to 11:00 reads "09:00-11:00".
			DateTime d1 = Utils.timestampToDate(startTime1);
			DateTime d2 = Utils.timestampToDate(endTime1);
			DateTime d3 = Utils.timestampToDate(startTime2);
			DateTime d4 = Utils.timestampToDate(endTime2);
			DateTime d5 = Utils.timestampToDate(startTime3);
			DateTime d6 = Utils.timestampToDate(endTime3);

			ongoing.time1Label.text = string.Format("{0:d2}:00-{1:d2}:00", d1.Hour, d2.Hour);
			ongoing.time2Label.text = string.Format("{0:d2}:00-{1:d2}:00", d3.Hour, d4.Hour);
			ongoing.time3Label.text = string.Format("{0:d2}:00-{1:d2}:00", d5.Hour, d6.Hour);

			// Stage N turns earlier stages to the ended sprite with "isEnd", shows stage N as
			// running or about to start, and leaves later stages at "notStart". Connector bars
			// appear once stages 2 and 3 are reached, and time labels of finished stages are
			// hidden.
			switch (occupyStage) {
			case 1:
				ongoing.stage1Sp.enabled = true;
				ongoing.stage2Sp.enabled = false;
				ongoing.stage3Sp.enabled = false;
				ongoing.bar1Sp.enabled = false;
				ongoing.bar2Sp.enabled = false;
				ongoing.time1Label.enabled = true;
				ongoing.time2Label.enabled = true;
				ongoing.time3Label.enabled = true;

				if (canSendPower) {
					ongoing.stage1Sp.spriteName = stageStartSpName;
					ongoing.time1Label.color = stageStartColor;
					ongoing.stage1Label.color = stageStartColor;
					ongoing.stage1Label.text = Localization.Get("occupying");
				} else {
					ongoing.stage1Sp.spriteName = stageWillStartSpName;
					ongoing.time1Label.color = stageWillStartColor;
					ongoing.stage1Label.color = stageWillStartColor;
					ongoing.stage1Label.text = Localization.Get("willStart");
				}
				ongoing.stage2Label.color = stageDefaultColor;
				ongoing.stage3Label.color = stageDefaultColor;
				ongoing.stage2Label.text = Localization.Get("notStart");
				ongoing.stage3Label.text = Localization.Get("notStart");
				break;

			case 2:
				ongoing.stage1Sp.enabled = true;
				ongoing.stage2Sp.enabled = true;
				ongoing.stage3Sp.enabled = false;
				ongoing.bar1Sp.enabled = true;
				ongoing.bar2Sp.enabled = false;
				ongoing.time1Label.enabled = false;
				ongoing.time2Label.enabled = true;
				ongoing.time3Label.enabled = true;

				ongoing.stage1Sp.spriteName = stageEndSpName;
				if (canSendPower) {
					ongoing.stage2Sp.spriteName = stageStartSpName;
					ongoing.time2Label.color = stageStartColor;
					ongoing.stage2Label.color = stageStartColor;
					ongoing.stage2Label.text = Localization.Get("occupying");
				} else {
					ongoing.stage2Sp.spriteName = stageWillStartSpName;
					ongoing.time2Label.color = stageWillStartColor;
					ongoing.stage2Label.color = stageWillStartColor;
					ongoing.stage2Label.text = Localization.Get("willStart");
				}
				ongoing.stage1Label.color = stageDefaultColor;
				ongoing.stage3Label.color = stageDefaultColor;
				ongoing.stage1Label.text = Localization.Get("isEnd");
				ongoing.stage3Label.text = Localization.Get("notStart");
				break;

			case 3:
				ongoing.stage1Sp.enabled = true;
				ongoing.stage2Sp.enabled = true;
				ongoing.stage3Sp.enabled = true;
				ongoing.bar1Sp.enabled = true;
				ongoing.bar2Sp.enabled = true;
				ongoing.time1Label.enabled = false;
				ongoing.time2Label.enabled = false;
				ongoing.time3Label.enabled = true;

				ongoing.stage1Sp.spriteName = stageEndSpName;
				ongoing.stage2Sp.spriteName = stageEndSpName;
				if (canSendPower) {
					ongoing.stage3Sp.spriteName = stageStartSpName;
					ongoing.time3Label.color = stageStartColor;
					ongoing.stage3Label.color = stageStartColor;
					ongoing.stage3Label.text = Localization.Get("occupying");
				} else {
					ongoing.stage3Sp.spriteName = stageWillStartSpName;
					ongoing.time3Label.color = stageWillStartColor;
					ongoing.stage3Label.color = stageWillStartColor;
					ongoing.stage3Label.text = Localization.Get("willStart");
				}
				ongoing.stage1Label.color = stageDefaultColor;
				ongoing.stage2Label.color = stageDefaultColor;
				ongoing.stage1Label.text = Localization.Get("isEnd");
				ongoing.stage2Label.text = Localization.Get("isEnd");
				break;

			// Stage 4 marks all three stages ended. It hides the countdown title and time label,
			// replaces the leader name with the "judge" text and hides the power. Cases 1 to 3
			// never re-enable these labels, so a later redraw in an earlier stage leaves them
			// hidden.
			case 4:
				ongoing.stage1Sp.enabled = true;
				ongoing.stage2Sp.enabled = true;
				ongoing.stage3Sp.enabled = true;
				ongoing.bar1Sp.enabled = true;
				ongoing.bar2Sp.enabled = true;
				ongoing.time1Label.enabled = false;
				ongoing.time2Label.enabled = false;
				ongoing.time3Label.enabled = false;

				ongoing.stage1Sp.spriteName = stageEndSpName;
				ongoing.stage2Sp.spriteName = stageEndSpName;
				ongoing.stage3Sp.spriteName = stageEndSpName;
				ongoing.stage1Label.color = stageDefaultColor;
				ongoing.stage2Label.color = stageDefaultColor;
				ongoing.stage3Label.color = stageDefaultColor;
				ongoing.stage1Label.text = Localization.Get("isEnd");
				ongoing.stage2Label.text = Localization.Get("isEnd");
				ongoing.stage3Label.text = Localization.Get("isEnd");

				ongoing.timeTitleLabel.enabled = false;
				ongoing.timeLabel.enabled = false;
				ongoing.highGuildNameLabel.text = Localization.Get("judge");
				ongoing.highGuildPowerLabel.enabled = false;
				break;
			}
		} else {			// 公用资源争夺已经结束
			ongoing.node.SetActive(false);
			end.node.SetActive(true);

			// The win view and enter button appear only when the player has a guild whose id
			// equals highGuildId. A player without a guild always sees the lose view with the
			// close button.
			if (UserData.sharedData().hasGuild() && UserData.sharedData().guild.id == highGuildId) {
				end.winNode.SetActive(true);
				end.loseNode.SetActive(false);
				end.enterBtn.SetActive(true);
				end.closeBtn.SetActive(false);
			} else {
				end.winNode.SetActive(false);
				end.loseNode.SetActive(true);
				end.enterBtn.SetActive(false);
				end.closeBtn.SetActive(true);
			}

			if (string.IsNullOrEmpty(highGuildName)) {
				end.guildNameLabel.text = Localization.Get("noOccupier");
			} else {
				end.guildNameLabel.text = highGuildName;
			}
			end.finalPowerLabel.text = highGuildPower.ToString();
			// Only the weekday of dueTime is shown: DayOfWeek is passed as an int, where Sunday is
			// 0.
			DateTime d = Utils.timestampToDate(dueTime);
			string dueD = CommonInfo.getWeekDayStr((int)d.DayOfWeek);
			end.timeLabel.text = dueD;
		}
	}

	private void didPressOccupyBtn(GameObject btn) {
		// The panel is destroyed first, so a character in coma just closes it without opening the
		// occupy panel.
		Destroy(base.gameObject);

		MyCharacter mc = MainSceneController.sharedController().myCharacter;
		if (mc.isComa()) {
			return;
		}
	
		// The occupy panel receives this building's info only if it was created successfully.
		OccupyPanel panel = CommonUI.createUI<OccupyPanel>(null, null);
		if (panel != null) {
			panel.buildingInfo = building.buildingInfo;
		}
	}

	private void didPressCloseBtn(GameObject btn) {
		Destroy(gameObject);
	}

	/// <summary>
	/// Serializable lets each nested group of widget references be filled in the Inspector as one
	/// field.
	/// </summary>
	[Serializable]
	public class EndNode {
		public GameObject node;
		public GameObject closeBtn;
		public GameObject enterBtn;
		public GameObject winNode;	// 胜利
		public GameObject loseNode;	// 失败
		public UILabel guildNameLabel;	// 占领公会
		public UILabel finalPowerLabel;	// 最终势力值
		public UILabel timeLabel;	// 占领时间
	}

	[Serializable]
	public class OngoingNode {
		public GameObject node;
		public GameObject occupyBtn;
		public GameObject hint;
		public UILabel highGuildNameLabel;
		public UILabel highGuildPowerLabel;
		public UILabel myGuildNameLabel;
		public UILabel progressLabel;
		public UILabel timeTitleLabel;
		public UILabel timeLabel;
		public UIProgressBar progressBar;
		public UISprite stage1Sp;
		public UISprite stage2Sp;
		public UISprite stage3Sp;
		public UISprite bar1Sp;
		public UISprite bar2Sp;
		public UILabel stage1Label;
		public UILabel stage2Label;
		public UILabel stage3Label;
		public UILabel time1Label;
		public UILabel time2Label;
		public UILabel time3Label;
		public TimeBar timebar;
	}
}
