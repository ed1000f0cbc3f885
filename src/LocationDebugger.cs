/*
 * Shows the game's current longitude and latitude, refreshed on each didUpdateLocation
 * notification.
 */
using UnityEngine;

public class LocationDebugger : MonoBehaviour
{
	public UILabel loLabel;
	public UILabel laLabel;
	public UILabel timestampLabel;

	void Start ()
	{
		NotificationCenter.DefaultCenter ().addObserver (this, "didUpdateLocation", didUpdateLocation);
	}

	void OnDestroy ()
	{
		// Unregisters so the notification center never calls a destroyed object.
		NotificationCenter.DefaultCenter ().removeObserver (this);
	}

	void Update ()
	{
	}

	void didUpdateLocation (Notification noti)
	{
		// The notification may arrive off the main thread, so label updates are queued to it.
		Loom.QueueOnMainThread (() => {

			LBSCoordinate gameLola = LocationManager.current.gameLola;
			loLabel.text = string.Format ("Lo:{0:F4}", gameLola.lo);
			laLabel.text = string.Format ("La:{0:F4}", gameLola.la);

		});
	}
}
