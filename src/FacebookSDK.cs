/*
 * Initializes the Facebook SDK on Awake and again on each resume. ActivateApp is called at once if
 * init is already done, or else from the Init callback.
 */
using UnityEngine;
using Facebook.Unity;

public class FacebookSDK : MonoBehaviour
{
    private void Awake()
    {
        initSDK();
    }

    private void Start()
    {

    }

    private void Update()
    {

    }
    private void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            initSDK();
        }
    }

    private void initSDK()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            FB.Init(delegate()
                    {
                        FB.ActivateApp();
                    });
        }
    }
 }
