using System;
using System.Collections;
using LitJson;
using UnityEngine;

/// <summary>
/// Keeps who is signed in and on which server, and leads from sign-in into the game. Lives on the
/// AppDelegate object.
/// The last sign-in and server are saved in PlayerPrefs, so the next launch signs in again by
/// itself (autoLogin). The game server's HTTP replies carry "code" (0 = success, otherwise the
/// error LoginSceneController.showLoginError names) and, on sign-in, "userId".
/// </summary>
public class LoginManager : MonoBehaviour
{
    public static LoginManager current;

    // autoLogin's failure code when nothing is saved: the login panel opens without an error.
    private const int kErrNoSavedLogin = 0;
    // The HTTP request itself failed.
    private const int kErrHostDown = 99;
    // A reply without the fields a success needs.
    private const int kErrUnknown = 100;

    private const string kKeyAccount = "account";
    private const string kKeyPassword = "password";
    private const string kKeyUserId = "userId";
    private const string kKeyFormal = "formalAccount";
    private const string kKeyServerIdx = "serverIdx";
    private const string kKeyServerHost = "serverHost";
    private const string kKeyServerPort = "serverPort";
    private const string kKeyMapUrl = "mapUrl";
    private const string kKeySignUrl = "signUrl";

    /// <summary>
    /// The signed-in user's id; the socket binds to it.
    /// </summary>
    public string currentUser;
    /// <summary>
    /// Signed in with a phone account rather than an anonymous one.
    /// </summary>
    public bool isFormalAccount;

    // Set from the chosen server of the server list.
    public int serverIdx;
    public string httpMapRequestRootUrl;
    public string signUrl;

    protected void Awake()
    {
        current = this;
    }

    void Start()
    {
    }

    void Update()
    {
    }

    #region Sign-in
    /// <summary>
    /// Signs in with a phone account; pw is already md5-encrypted. On success the account is saved
    /// for the next launch. failure gets the server's error code, or 99 when the host is not
    /// reached.
    /// </summary>
    public void login(string account, string pw, Action success, Action<int> failure)
    {
        HttpManager.sharedManager().commitLogin(account, pw, serverIdx,
            (JsonData result) => didSignIn(result, account, pw, true, success, failure),
            (WWW response) => hostDown(failure));
    }

    /// <summary>
    /// Creates an anonymous account; its user id is saved and is all that signs it in again.
    /// </summary>
    public void anonymousLogin(Action success, Action<int> failure)
    {
        HttpManager.sharedManager().commitAnonymousLogin(
            (JsonData result) => didSignIn(result, string.Empty, string.Empty, false, success, failure),
            (WWW response) => hostDown(failure));
    }

    // A sign-in reply: a success carries the user id; the account (empty for an anonymous one) is
    // saved for the next launch.
    private void didSignIn(JsonData result, string account, string pw, bool formal, Action success, Action<int> failure)
    {
        int errCode = getErrCode(result);
        string userId = getString(result, "userId");
        if (errCode == 0 && string.IsNullOrEmpty(userId))
        {
            errCode = kErrUnknown;
        }
        if (errCode != 0)
        {
            Debug.LogFormat("LoginManager=> {0} failed, code = {1}", formal ? "login" : "anonymous login", errCode);
            if (failure != null)
                failure(errCode);
            return;
        }

        PlayerPrefs.SetString(kKeyAccount, account);
        PlayerPrefs.SetString(kKeyPassword, pw);
        signIn(userId, formal);

        if (success != null)
            success();
    }

    private static void hostDown(Action<int> failure)
    {
        if (failure != null)
            failure(kErrHostDown);
    }

    /// <summary>
    /// Signs in again as the saved user and connects to the saved server. failure gets 0 when there
    /// is nothing saved (or no server chosen yet), else the error of the sign-in or 99 when the
    /// server is not reached.
    /// </summary>
    public void autoLogin(Action success, Action<int> failure)
    {
        string account = PlayerPrefs.GetString(kKeyAccount, string.Empty);
        string pw = PlayerPrefs.GetString(kKeyPassword, string.Empty);
        string userId = PlayerPrefs.GetString(kKeyUserId, string.Empty);
        bool formal = PlayerPrefs.GetInt(kKeyFormal, 0) == 1;
        string host = PlayerPrefs.GetString(kKeyServerHost, string.Empty);
        int port = PlayerPrefs.GetInt(kKeyServerPort, 0);

        if (string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(host) || port <= 0 ||
            (formal && (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(pw))))
        {
            Debug.Log("LoginManager=> no saved login");
            if (failure != null)
                failure(kErrNoSavedLogin);
            return;
        }

        serverIdx = PlayerPrefs.GetInt(kKeyServerIdx, 0);
        httpMapRequestRootUrl = PlayerPrefs.GetString(kKeyMapUrl, string.Empty);
        signUrl = PlayerPrefs.GetString(kKeySignUrl, string.Empty);

        Action connect = () =>
        {
            SocketManager.sharedManager().gameChannel.connectToServer(host, port, () =>
            {
                if (success != null)
                    success();
            }, () => hostDown(failure));
        };

        if (formal)
        {
            // A phone account checks its password again; an anonymous one has only its id.
            login(account, pw, connect, failure);
        }
        else
        {
            signIn(userId, false);
            connect();
        }
    }

    /// <summary>
    /// Turns the anonymous account into a phone account (pw in plain text, sent md5-encrypted as
    /// login sends it). failure gets the server's code (1 account exists, 2 bad phone number,
    /// 5 bad verify code) or 99.
    /// </summary>
    public void upgradeAccount(string account, string pw, string verifyCode, Action success, Action<int> failure)
    {
        string md5Pw = Utils.md5Encrypt(pw);
        HttpManager.sharedManager().commitAnonymousToFormal(account, md5Pw, currentUser, verifyCode, (JsonData result) =>
        {
            int errCode = getErrCode(result);
            if (errCode != 0)
            {
                Debug.LogFormat("LoginManager=> upgrade account failed, code = {0}", errCode);
                if (failure != null)
                    failure(errCode);
                return;
            }

            PlayerPrefs.SetString(kKeyAccount, account);
            PlayerPrefs.SetString(kKeyPassword, md5Pw);
            isFormalAccount = true;
            PlayerPrefs.SetInt(kKeyFormal, 1);
            PlayerPrefs.Save();

            if (success != null)
                success();
        }, (WWW response) => hostDown(failure));
    }

    private void signIn(string userId, bool formal)
    {
        currentUser = userId;
        isFormalAccount = formal;

        UserData userData = UserData.sharedData();
        userData.userId = userId;
        userData.deserialize();

        PlayerPrefs.SetString(kKeyUserId, userId);
        PlayerPrefs.SetInt(kKeyFormal, formal ? 1 : 0);
        PlayerPrefs.Save();
    }
    #endregion

    #region Enter game
    /// <summary>
    /// With the socket connected: saves the chosen server for the next launch, fetches the
    /// profile and the inventory, then opens character creation when the user has no character (no
    /// nickname) yet, else the main scene.
    /// </summary>
    public void fetchMyInfoAndEnterGame()
    {
        saveServer();

        LoadingPanel.show(30f, 1f);
        SocketManager.sharedManager().fetchMyInfo((successInfo) =>
        {
            LoadingPanel.remove();
            UserData.sharedData().fetchInventory();
            if (string.IsNullOrEmpty(UserData.getNickname()))
            {
                Director.replaceScene(SceneName.createCharacter);
            }
            else
            {
                Director.replaceScene(SceneName.main);
            }
        }, (failureInfo) =>
        {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    private void saveServer()
    {
        SocketChannel channel = SocketManager.sharedManager().gameChannel;
        PlayerPrefs.SetInt(kKeyServerIdx, serverIdx);
        PlayerPrefs.SetString(kKeyServerHost, channel.domain);
        PlayerPrefs.SetInt(kKeyServerPort, channel.port);
        PlayerPrefs.SetString(kKeyMapUrl, httpMapRequestRootUrl);
        PlayerPrefs.SetString(kKeySignUrl, signUrl);
        PlayerPrefs.Save();
    }
    #endregion

    #region Sign-out
    /// <summary>
    /// Signs out and forgets the saved login, then goes back to the login scene.
    /// </summary>
    public void logout()
    {
        PlayerPrefs.SetString(kKeyAccount, string.Empty);
        PlayerPrefs.SetString(kKeyPassword, string.Empty);
        PlayerPrefs.SetString(kKeyUserId, string.Empty);
        PlayerPrefs.SetInt(kKeyFormal, 0);
        PlayerPrefs.Save();

        relaunch();
    }

    /// <summary>
    /// Drops the session and starts again from the login scene, which signs in with the saved
    /// login.
    /// </summary>
    public void relaunch()
    {
        UserData.sharedData().serialize();
        UserData.sharedData().onLogout();
        SocketManager.sharedManager().onLogout();
        if (null != LocationManager.current)
        {
            LocationManager.current.onLogout();
        }
        if (null != GuideController.current)
        {
            GuideController.current.onLogout();
        }

        currentUser = null;
        isFormalAccount = false;
        serverIdx = 0;
        httpMapRequestRootUrl = null;
        signUrl = null;

        Director.replaceScene(SceneName.login);
    }
    #endregion

    #region Reply fields
    private static int getErrCode(JsonData result)
    {
        if (!hasKey(result, "code"))
        {
            return result != null && result.IsObject ? 0 : kErrUnknown;
        }
        return result["code"].ValueAsInt();
    }

    private static string getString(JsonData result, string key)
    {
        if (!hasKey(result, key))
        {
            return null;
        }
        return result[key].ValueAsString();
    }

    private static bool hasKey(JsonData result, string key)
    {
        return result != null && result.IsObject && ((IDictionary)result).Contains(key);
    }
    #endregion
}
