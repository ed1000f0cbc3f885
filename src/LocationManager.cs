/*
 * Keeps two coordinates: deviceLola, read once from the device's location service, and gameLola,
 * the position the game uses. fetchLolaTask waits for a device reading, then asks SocketManager
 * for the user's stored position. It uses the server position while the transport due time has not
 * arrived and the device position otherwise. Finally it posts didUpdateLocation. Cheat mode stands
 * in for one device reading by shifting the current game position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class LocationManager : MonoBehaviour
{
    public static LocationManager current;

	public LBSCoordinate gameLola = new LBSCoordinate();		// 谍影追踪使用的gameLola
	public LBSCoordinate deviceLola = new LBSCoordinate();		// GPS定位获取的deviceLola
	/// <summary>
	/// Copied into gameLola.mapLayer each time fetchLolaTask sets the game position.
	/// </summary>
	public int mapLayer = 2;

	public long transmitDueTime;		// 寻人传送的到期时间

	public int regionId;
	public int regionIdBuf;

    // 作弊器，用于DEBUG地理定位位置移动
    public bool cheatMode = false;
    public enum kCheatDirection{ up, down, left, right }
    public kCheatDirection cheatDirection;
    
    protected void Awake( )
    {
		// Awake sets the static current instance, so other code can reach it only after this
		// component has woken.
		current = this;
		gameLola.reset ();
		deviceLola.reset ();
	}

    // Use this for initialization
    void Start()
    { }

	void OnDestroy()
	{
		Debug.Log ("LocationManager=> 本类即将销毁，GPS停止");
		// Stops the location service in case the component is destroyed while FetchLolaFromDevice
		// still has it running.
		Input.location.Stop();
	}

	// Update is called once per frame
	void Update ()
    { }
    
    /// <summary>
    /// 获取用户的惊喜之地及经纬度信息
    /// </summary>
    public IEnumerator fetchLolaTask()
    {
		// The device reading must finish first, because the server callbacks may copy deviceLola
		// into gameLola.
		yield return StartCoroutine (FetchLolaFromDevice());

        bool done = false;
		SocketManager.sharedManager().fetchUserLola(UserData.getId(), (successInfo) => {
				Debug.Log ("获取用户lola成功");
                // A missing dueTime reads as 0; if Utils.isTimeArrived treats 0 as past, the
                // device position is used.
                transmitDueTime = successInfo.valueForKey("dueTime", (long)0);
				if (Utils.isTimeArrived (transmitDueTime)) {
                    gameLola.lo = deviceLola.lo;
                    gameLola.la = deviceLola.la;
				} else {
                    // Falls back to 90,90 when the server omits lo or la. isLolaValid rejects
                    // exactly that pair.
                    gameLola.lo = successInfo.valueForKey("lo", (double)90);
                    gameLola.la = successInfo.valueForKey("la", (double)90);
				}
                gameLola.mapLayer = this.mapLayer;
                done = true;

			}, (failureInfo) => {
				Debug.LogError ("获取用户lola失败");
                gameLola.lo = deviceLola.lo;
                gameLola.la = deviceLola.la;
                gameLola.mapLayer = this.mapLayer;
                done = true;
		});

        // Waits until one of the two callbacks has set done, so didUpdateLocation is posted only
        // after gameLola is set.
        yield return new WaitUntil(() =>
        {
            return done == true;
        });
        NotificationCenter.DefaultCenter().postNotification(NotificationName.didUpdateLocation);
    }
    
    /// <summary>
    /// 从设备获取经纬度
    /// </summary>
    private IEnumerator FetchLolaFromDevice()
    {
        // 调试模式
        if (cheatMode)
        {
            // Each direction moves one fixed step from gameLola: latitude by 0.0039 for up or
            // down, longitude by 0.0045 for left or right.
            switch (cheatDirection) {
                case kCheatDirection.up:
                    deviceLola.lo = gameLola.lo;
                    deviceLola.la = gameLola.la + 0.0039;
                    break;
                case kCheatDirection.down:
                    deviceLola.lo = gameLola.lo;
                    deviceLola.la = gameLola.la - 0.0039;
                    break;
                case kCheatDirection.left:
                    deviceLola.lo = gameLola.lo - 0.0045;
                    deviceLola.la = gameLola.la;
                    break;
                case kCheatDirection.right:
                    deviceLola.lo = gameLola.lo + 0.0045;
                    deviceLola.la = gameLola.la;
                    break;
            }
            // Cheat mode applies to a single fetch and then turns itself off.
            cheatMode = false;
            yield break;
        }
        
		if (!Input.location.isEnabledByUser)
		{
			Debug.Log ("定位服务没有开启");
			OSD.showHintOsd(Localization.Get ("enableGpsHint"));

			// With location disabled by the user, deviceLola is reset, so fetchLolaTask may copy a
			// reset position into gameLola.
			deviceLola.reset();
		}
		else
        {
			// Asks Unity's location service for 10 m accuracy and 25 m update distance.
			Input.location.Start(10f, 25f);
			
			// Polls once per second for up to 5 seconds while the service is still initializing.
			int maxWait = 5;
			while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0) {
				yield return new WaitForSeconds (1f);
				maxWait--;
			}
			
			if (maxWait < 1) {
				Debug.Log ("LocationManager=> GPS初始化超时");
			} else if (Input.location.status == LocationServiceStatus.Failed) {
				Debug.Log ("LocationManager=> 定位失败");
				OSD.showHintOsd(Localization.Get ("enableGpsHint"));
            } else if (Input.location.status == LocationServiceStatus.Running)
            {
				// Each axis is copied only when it is not NaN, so a NaN reading keeps the previous
				// value for that axis.
				if(!Double.IsNaN (Input.location.lastData.longitude))
					deviceLola.lo = Input.location.lastData.longitude;
				else
					Debug.LogError ("Input.location.lastData.longitude is NAN");
				if(!Double.IsNaN (Input.location.lastData.latitude))
					deviceLola.la = Input.location.lastData.latitude;
				else
					Debug.LogError ("Input.location.lastData.latitude is NAN");
				Debug.Log ("LocationManager=> 更新了GPS信息\nN:" + deviceLola.la + "\nE:" + deviceLola.lo);
				
				// show weak gps hint
				float accuracy = Input.location.lastData.horizontalAccuracy;
				// horizontalAccuracy is a radius in metres, so a reading worse than 2000 m shows
				// the weak-GPS hint for 5 seconds.
				if (accuracy > 2000)
					ScreenHud.show(Localization.Get ("weakGpsHint"), 5.0f, 0);
			}
			// The service is stopped after a single reading; each fetch starts it again.
			Input.location.Stop();
        }
    }

	/// <summary>
	/// 判断是否处于传送状态
	/// </summary>
	public bool isTransmitState()
	{
		// True until transmitDueTime has arrived. After onLogout sets it to 0, the result depends
		// on how Utils.isTimeArrived treats 0.
		bool yesOrNot = true;
		if (Utils.isTimeArrived (transmitDueTime))
			yesOrNot = false;

		return yesOrNot;
	}

    public void onLogout()
    {
        // Resets region ids, both coordinates and the transport due time, so the next user starts
        // from no stored position.
        regionId = 0;
        regionIdBuf = 0;
        gameLola.reset();
        deviceLola.reset();
        transmitDueTime = 0L;
    }

	public static bool isLolaValid(LBSCoordinate lola)
	{
		// Rejects null, coordinates outside ±180 longitude or ±90 latitude, and the exact pair
		// (90, 90) that fetchLolaTask uses when the server omits lo or la.
		if (lola == null || lola.lo > 180 || lola.lo < -180 || lola.la > 90 || lola.la < -90 || 
		    (lola.lo == 90 && lola.la == 90))
		{
			return false;
		}
		else
			return true;
	}
}
