using System.IO;
using UnityEngine;

/// <summary>
/// App-wide paths and text helpers.
/// </summary>
public static class CommonInfo
{
    /// <summary>
    /// Set by AppDelegate.Awake from Application.persistentDataPath.
    /// </summary>
    public static string appPersistentDataPath;

    /// <summary>
    /// Folder of the downloaded image cache, ending in '/'; it is created when missing.
    /// </summary>
    public static string imageCachePath()
    {
        string root = appPersistentDataPath;
        if (string.IsNullOrEmpty(root))
        {
            root = Application.persistentDataPath;
        }
        string path = root + "/imageCache/";
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        return path;
    }

    /// <summary>
    /// The app version saved when the caches were last checked ("app version", written by
    /// LoginSceneController); empty on the first launch.
    /// </summary>
    public static string getCachedVersion()
    {
        return PlayerPrefs.GetString("app version", string.Empty);
    }

    /// <summary>
    /// Fills the placeholders of a table or localized text: "[name]" becomes the player's nickname.
    /// Texts without placeholders come back unchanged, so applying it twice does no harm.
    /// </summary>
    public static string modifyText(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        string nickName = UserData.getNickname();
        if (nickName == null)
        {
            nickName = string.Empty;
        }
        return text.Replace("[name]", nickName);
    }

    /// <summary>
    /// Localized weekday name, 0 = Sunday as DayOfWeek counts (key "weekDay0" .. "weekDay6").
    /// </summary>
    public static string getWeekDayStr(int dayOfWeek)
    {
        return Localization.Get(string.Format("weekDay{0}", dayOfWeek));
    }

    /// <summary>
    /// Localized name of a map region (key "region" + region id).
    /// </summary>
    public static string getRegionName(int regionId)
    {
        return Localization.Get(string.Format("region{0}", regionId));
    }
}
