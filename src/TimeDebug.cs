/*
 * Shows NetworkTime.Now in timeLabel, refreshed once a second by an endless coroutine hosted on
 * CoroutineHelper.current.
 */
using System.Collections;
using UnityEngine;

public class TimeDebug : MonoBehaviour
{
    public UILabel timeLabel;

    void Start ()
    {
        CoroutineHelper.current.StartCoroutine (updateTime ());
    }
    
    void Update ()
    {
    
    }

    IEnumerator updateTime () {
        while (true) {
            yield return new WaitForSeconds (1);
            timeLabel.text = NetworkTime.Now.ToString();
        }
    }
}
