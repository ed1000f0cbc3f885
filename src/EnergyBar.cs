/*
 * Shows the player's current energy as a number and as the fill of this object's UISprite. It
 * refreshes once in Start and then every second from a System.Timers timer, which OnDestroy stops
 * and disposes.
 */
using UnityEngine;
using System.Timers;

public class EnergyBar : MonoBehaviour {

	public UILabel energyLabel;
	public UILabel energyTimerLabel;

	private Timer 			_recoverySchedule;

	void Start () {

		refreshEnergyDisplay ();

		if (_recoverySchedule == null) {
			_recoverySchedule = new Timer (1000);
			_recoverySchedule.AutoReset = true;
			// The timer fires every 1000 ms and repeats because AutoReset is true.
			_recoverySchedule.Elapsed += new ElapsedEventHandler (update_1s);
			_recoverySchedule.Start ();
		}
	}

	void OnDestroy() {
		if (_recoverySchedule != null) {
			_recoverySchedule.Stop();
			_recoverySchedule.Dispose();
			_recoverySchedule = null;
		}
	}

	void Update () {
	
	}

	/// <summary>
	/// Elapsed runs on a thread-pool thread, not Unity's main thread. The refresh is therefore
	/// handed to Loom.QueueOnMainThread rather than touching labels here.
	/// </summary>
	private void update_1s(object obj, ElapsedEventArgs e) {
		Loom.QueueOnMainThread(() => {
			refreshEnergyDisplay();
		});
	}

	private void refreshEnergyDisplay() {
		// Unity's == reports a destroyed component as null, so a refresh queued after destruction
		// returns here.
		if (this == null) {
			return;
		}
		int currEnergy = UserData.sharedData().energy.currentEnergy;
		int leftTime = UserData.sharedData().energy.recoveryLeftTime;

		energyLabel.text = string.Format ("{0}", currEnergy);

		// Energy is shown out of 100. For example, 45 energy gives a fill of 0.45.
		GetComponent<UISprite> ().fillAmount = currEnergy / 100.0f;
	}
}
