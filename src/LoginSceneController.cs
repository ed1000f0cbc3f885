/*
 * Runs the login scene's startup chain, with each step started from the previous step's callback.
 * Start fetches the server's app version. A changed local version clears all caches and resets the
 * saved declaration flag, and a newer server version stops the chain at an update prompt.
 * Otherwise asset bundles load while progressTask animates the bar. The declaration board (until
 * agreed once), the notice board and auto-login then follow in that order. Login errors show a
 * dialog that brings back the login panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class LoginSceneController : MonoBehaviour 
{
    public LoginPanel loginPanel;
    public UILabel versionLabel;
    public UIProgressBar progressBar;
    public GameObject noticeBoard;
    public GameObject declareBoard;
    public GameObject progressNode;
    public UILabel noticeLabel;
    public GameObject noticeCloseBtn;
    public GameObject declareAgreeBtn;
    public UITextList textList;

    #region MonoBehaviour callback
    protected void Awake()
    {
    }

    private void Start()
    {
        fetchVersion();
    }

    private void Update()
    {
    }

    protected void OnDestroy()
    {
        NotificationCenter.DefaultCenter().removeObserver(this);
        Resources.UnloadUnusedAssets();
    }
    #endregion

    #region Show UI
    /// <summary>
    /// Codes 1, 2, 7 and 99 get specific messages; any other code keeps the unknown-error text.
    /// Closing the dialog destroys it and shows the login panel again.
    /// </summary>
    public void showLoginError(int errCode)
    {
        string title = Localization.Get("loginFailed");
        string content = Localization.Get("unknownError");
        string btnTitle = Localization.Get("ok");

        switch (errCode)
        {
            case 1:
                content = Localization.Get("wrongPw");
                break;

            case 2:
                content = Localization.Get("accountNotExist");
                break;

            case 7:
                content = Localization.Get("serverFull");
                break;

            case 99:
                content = Localization.Get("hostDown");
                break;
        }
        
        OSD osd = OSD.ShowOsd(title, content, btnTitle, null);
        osd.btn1Block = (btn) =>
        {
            GameObject.Destroy(osd.gameObject);
            loginPanel.gameObject.SetActive(true);
        };
    }

    /// <summary>
    /// On a network failure, the retry button destroys the dialog and calls this method again, so
    /// retries go on for as long as the user presses retry.
    /// </summary>
    private void fetchVersion()
    {
        string cachedVer = CommonInfo.getCachedVersion();
        string currentVer = Application.version;
        versionLabel.text = currentVer;
        Debug.LogFormat("LaunchSceneController=> Local app ver = {0}, cached ver = {1}", currentVer, cachedVer);

        HttpManager.sharedManager().fetchAppVersion(
            (result) =>
            {
                string serverVer = result["version"].ValueAsString();
                string appStoreUrl = result["appstoreUrl"].ValueAsString();
                Debug.LogFormat("LaunchSceneController=> Latest app ver = {0}, store url = {1}", serverVer, appStoreUrl);

                // This check runs before the server comparison, so caches are cleared and the
                // declaration flag is reset even when an update is then demanded. The reset flag
                // makes progressTask show the declaration again.
                if (currentVer != cachedVer)
                {
                    AppDelegate.cleanAllCache();
                    Debug.Log("LaunchSceneController=> 本地版本号发生变更，清除所有缓存");

                    PlayerPrefs.SetString("app version", currentVer);
                    PlayerPrefs.SetInt("declare", 0);
                    PlayerPrefs.Save();
                } 
                else
                {
                    Debug.Log("LaunchSceneController=> app local version match success");
                }

                // Dot-separated parts are compared as numbers, so a server version of "1.10" is
                // seen as newer than a local "1.9".
                if (compareVersions(serverVer, currentVer) > 0)
                {
                    string title = Localization.Get("versionChangeTitle");
                    string content = Localization.Get("versionChangeContent");
                    string btnTitle = Localization.Get("versionChangeBtnTitle");

                    // This button only opens the store link and never closes the dialog, so
                    // startup goes no further from here. With an empty link, the button does
                    // nothing.
                    OSD osd = OSD.ShowOsd(title, content, btnTitle, null);
                    osd.btn1Block = (btn) =>
                    {
                        if (!string.IsNullOrEmpty(appStoreUrl))
                        {
                            Application.OpenURL(appStoreUrl);
                        }
                    };
                }
                else
                {
                    AssetBundleLoader.sharedLoader().startLoading();
                    progressNode.SetActive(true);
                    StartCoroutine(progressTask());
                }
            }, 
            (failureWWW) =>
            {
                string title = Localization.Get("hint");
                string content = Localization.Get("socketConnectFailed");
                string btnTitle = Localization.Get("retry");
                
                OSD osd = OSD.ShowOsd(title, content, btnTitle, null);
                osd.btn1Block = (btn1) =>
                {
                    GameObject.Destroy(osd.gameObject);
                    fetchVersion();
                };
            });
    }

    /// <summary>
    /// While the bar trails the loader's progress, it moves at most 0.01 per fixed step, so it lags
    /// behind and never jumps. Once loading succeeds, it climbs to 1 the same way; from 0.6 that
    /// takes about 40 steps.
    /// </summary>
    private IEnumerator progressTask()
    {
        AssetBundleLoader bundleLoader = AssetBundleLoader.sharedLoader();
        while (!bundleLoader.loadSuccess)
        {
            float currentProgress = bundleLoader.currentProgress;
            if (progressBar.value < currentProgress)
            {
                progressBar.value += 0.01f;
            }
            yield return new WaitForFixedUpdate();
        }

        while (progressBar.value < 1f)
        {
            progressBar.value += 0.01f;
            yield return new WaitForFixedUpdate();
        }

        progressNode.SetActive(false);

        // A stored value of 0 means the declaration has not been agreed, and only the agree button
        // sets it to 1. A missing Declare text asset still shows the board, just without text.
        if (PlayerPrefs.GetInt("declare", 0) == 0)
        {
            declareBoard.SetActive(true);
            TextAsset declare = Resources.Load<TextAsset>("CommonData/Declare");
            if (declare != null)
            {
                textList.textLabel.text = string.Empty;
                textList.Add(declare.text);
            }

            UIEventListener.Get(declareAgreeBtn).onClick = (btn) =>
            {
                declareBoard.SetActive(false);
                PlayerPrefs.SetInt("declare", 1);
                PlayerPrefs.Save();
                FetchNoticeBoard();
            };
        }
        else
        {
            FetchNoticeBoard();
        }
    }
    #endregion

    /// <summary>
    /// With forceStop set, the maintenance text is shown and the method returns before
    /// appLoadingDone is set, so startup stops there. Only a null notice skips the board.
    /// appLoadingDone is set once the board is shown or login is started, not after login finishes.
    /// </summary>
    private void FetchNoticeBoard()
    {
        HttpManager.sharedManager().fetchNoticeBoard((result) =>
            {
                bool forceStop = result["forceStop"].ValueAsBoolean();
                string notice = result["notice"].ValueAsString();
                
                if (forceStop)
                {
                    Debug.Log("force stop is true");
                    string content = result["maintenance"].ValueAsString();
                    OSD.showHintOsd(content);
                    return;
                }
                else
                {
                    if (notice != null)
                    {
                        Debug.Log("LaunchSceneController=> 公告板: " + notice);
                        noticeBoard.SetActive(true);
                        noticeLabel.text = notice;
                        UIEventListener.Get(noticeCloseBtn).onClick = (btn) =>
                        {
                            noticeBoard.SetActive(false);
                            startLogin();
                        };
                    }
                    else
                    {
                        startLogin();
                    }
                }
        
                //是否完整进入应用
                AppDelegate.current.appLoadingDone = true;
            });
    }

    /// <summary>
    /// Compares part by part and treats a missing part as "0", so "1.2" equals "1.2.0". Parts are
    /// compared as numbers only when both parse; otherwise the two strings are compared ordinally.
    /// Only the sign of the result is meaningful.
    /// </summary>
    private static int compareVersions(string a, string b)
    {
        string[] pa = a.Split('.');
        string[] pb = b.Split('.');
        int n = Mathf.Max(pa.Length, pb.Length);
        for (int i = 0; i < n; i++)
        {
            string sa = i < pa.Length ? pa[i] : "0";
            string sb = i < pb.Length ? pb[i] : "0";
            int na, nb;
            int c = (int.TryParse(sa, out na) && int.TryParse(sb, out nb)) ? na.CompareTo(nb) : string.CompareOrdinal(sa, sb);
            if (c != 0)
            {
                return c;
            }
        }
        return 0;
    }

    /// <summary>
    /// A positive error code shows the matching dialog; zero or below just reveals the login panel
    /// for manual login.
    /// </summary>
    private void startLogin()
    {
        AudioPlayer.current.playMusic("hmmBgm", 1.0f);

        LoginManager.current.autoLogin(() =>
        {
            LoginManager.current.fetchMyInfoAndEnterGame();
        }, 
        (errCode) =>
        {
            if (errCode > 0)
            {
                showLoginError(errCode);
            }
            else
            {
                this.loginPanel.gameObject.SetActive(true);
            }
        });
    }
}
