/*
 * Sets up app-wide state on Awake: publishes itself through current, caps the asset cache, starts
 * the socket manager, parents Loom under itself and picks the localization language. Escape opens
 * one quit dialog at a time, and on quit the game channel is disconnected before user data is
 * saved.
 */
using UnityEngine;

public class AppDelegate : MonoBehaviour
{
    public enum kPublisher
    {
        iOSAppStore = 1,
        androidGooglePlay = 2,
    }

    public static AppDelegate current;
    public bool appLoadingDone = false;
    public bool isPause = false;

    // 如果检测到"退出事件"超过1次，不予处理。
    // 不用bool记录是为了方便扩展。
    private int enterEscCnt = 0;

    private void Awake()
    {
        current = this;

        // 209715200 bytes is 200 MB.
        Caching.maximumAvailableDiskSpace = 209715200L;
        CommonInfo.appPersistentDataPath = Application.persistentDataPath;

		SocketManager.sharedManager ();

        Loom _core = Loom.Current;
        // As a child of this object, Loom's object is destroyed along with it.
        _core.gameObject.transform.parent = gameObject.transform;

        SystemLanguage language = Utils.getSystemLanuage();
        // Only Simplified Chinese systems get "Simplified Chinese"; Traditional Chinese and every
        // other language get "Traditional Chinese".
        switch (language)
        {
            case SystemLanguage.ChineseSimplified:
            {
                Localization.language = "Simplified Chinese";
            }
            break;

            case SystemLanguage.ChineseTraditional:
            {
                Localization.language = "Traditional Chinese";
            }
            break;

            default:
            {
                Localization.language = "Traditional Chinese";
            }
            break;
        }
    }

    public kPublisher getPublisher()
    {
        // Returns androidGooglePlay on every call.
        kPublisher result = kPublisher.androidGooglePlay;

        return result;
    }

    void OnApplicationQuit()
    {
        Debug.Log("app will quit");

        SocketManager.sharedManager().gameChannel.disconnectFromServer(null);
        UserData.sharedData().serialize();
    }

    /// <summary>
    /// 应用中断事件
    /// </summary>
    protected void OnApplicationPause(bool pause)
    {
        isPause = pause;
    }

    private void Start() { }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            enterEscCnt++;

            // The count rises on each press, so from the second press on nothing happens until
            // Cancel resets it. For example, two presses give a count of 2 and still only one
            // dialog.
            if (enterEscCnt > 1)
            {
                return;
            }

            string title      = Localization.Get("hint");
            string content    = Localization.Get("quitGame");
            string okBtnName  = Localization.Get("ok");
            string cancelName = Localization.Get("cancel");

            OSD osd = OSD.ShowOsd(title, content, okBtnName, cancelName);

            if (null != osd)
            {
                osd.btn1Block = (GameObject obj) => {
                    Application.Quit();
                };

                // Cancel closes the dialog and resets the count, so the next Escape opens it
                // again.
                osd.btn2Block = (GameObject obj) => {
                    Destroy(osd.gameObject);
                    enterEscCnt = 0;
                };
            }
        }
    }

    public static void cleanAllCache()
    {
        UserData.cleanCache();
        BlockCache.cleanAllCache();
        PlayerCache.cleanAllCache();
        PayMentManager.current.cleanCache();
    }
}
