using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// Cache of other players' profiles by user id: in memory for the session and on disk (one
/// BinaryFormatter file per player). A cached profile is used for kExpireMinutes after it was
/// saved; after that, or when the caller asks for fresh data, the profile is fetched from the
/// server and saved again.
/// </summary>
public class PlayerCache
{
    public const double kExpireMinutes = 10;

    private class Entry
    {
        public PlayerInfo info;
        public DateTime saveTime;
    }

    private static PlayerCache _instance = new PlayerCache();

    private Dictionary<string, Entry> _memory = new Dictionary<string, Entry>();

    public static PlayerCache sharedCache()
    {
        return _instance;
    }

    private static string getFolderPath()
    {
        return Application.persistentDataPath + "/playerCache/";
    }

    /// <summary>
    /// With useCache, a fresh cached profile answers at once, before this returns. Otherwise the
    /// server is asked, and the answer is cached before success runs.
    /// </summary>
    public void fetchPlayerInfo(string userId, Action<PlayerInfo> success, Action<Hashtable> failure = null, bool useCache = true)
    {
        if (useCache)
        {
            PlayerInfo cached = findInCache(userId);
            if (cached != null)
            {
                if (success != null)
                    success(cached);
                return;
            }
        }

        SocketManager.sharedManager().fetchPlayerInfo(userId, (Hashtable successInfo) =>
        {
            PlayerInfo info = successInfo.valueForKey<PlayerInfo>("playerInfo", null);
            if (info == null)
            {
                // The reply held no profile: reported like any other server error.
                if (failure != null)
                {
                    Hashtable failureInfo = new Hashtable();
                    failureInfo["errCode"] = 1;
                    failureInfo["errMsg"] = Localization.Get("serverError");
                    failure(failureInfo);
                }
                return;
            }

            saveIntoMemory(info);
            saveIntoCache(info);
            if (success != null)
                success(info);
        }, failure);
    }

    /// <summary>
    /// Answers with the profiles in the order of playerIds; ids the server knows nothing of are
    /// left out. Only the ids without a fresh cached profile (all of them without useCache) are
    /// asked of the server, in one request. On failure success is not called.
    /// </summary>
    public void fetchPlayerInfoList(List<string> playerIds, Action<List<PlayerInfo>> success, bool useCache = true)
    {
        Dictionary<string, PlayerInfo> found = new Dictionary<string, PlayerInfo>();
        List<string> missing = new List<string>();
        foreach (string playerId in playerIds)
        {
            if (playerId == null || found.ContainsKey(playerId) || missing.Contains(playerId))
                continue;

            PlayerInfo cached = useCache ? findInCache(playerId) : null;
            if (cached != null)
                found[playerId] = cached;
            else
                missing.Add(playerId);
        }

        if (missing.Count == 0)
        {
            if (success != null)
                success(orderedList(playerIds, found));
            return;
        }

        SocketManager.sharedManager().fetchPlayerInfoList(missing, (Hashtable successInfo) =>
        {
            List<PlayerInfo> playerList = successInfo.valueForKey<List<PlayerInfo>>("playerList", null);
            if (playerList != null)
            {
                foreach (PlayerInfo info in playerList)
                {
                    saveIntoMemory(info);
                    saveIntoCache(info);
                    if (info.id != null)
                        found[info.id] = info;
                }
            }
            if (success != null)
                success(orderedList(playerIds, found));
        }, (Hashtable failureInfo) =>
        {
            Debug.LogFormat("PlayerCache=> Fail to fetch {0} players", missing.Count);
        });
    }

    private List<PlayerInfo> orderedList(List<string> playerIds, Dictionary<string, PlayerInfo> found)
    {
        List<PlayerInfo> result = new List<PlayerInfo>();
        HashSet<string> added = new HashSet<string>();
        foreach (string playerId in playerIds)
        {
            PlayerInfo info;
            if (playerId != null && added.Add(playerId) && found.TryGetValue(playerId, out info))
                result.Add(info);
        }
        return result;
    }

    /// <summary>
    /// Memory first, then disk. A profile loaded from disk goes into memory with the file's time,
    /// so it expires when the file would.
    /// </summary>
    private PlayerInfo findInCache(string userId)
    {
        if (!PlayerInfo.isValidPlayerId(userId))
            return null;

        Entry entry;
        if (_memory.TryGetValue(userId, out entry))
        {
            if ((DateTime.Now - entry.saveTime).TotalMinutes < kExpireMinutes)
                return entry.info;
            _memory.Remove(userId);
        }

        string filePath = getFolderPath() + userId;
        if (!File.Exists(filePath))
            return null;

        DateTime saveTime = File.GetLastWriteTime(filePath);
        if ((DateTime.Now - saveTime).TotalMinutes >= kExpireMinutes)
            return null;

        PlayerInfo info = null;
        FileStream fs = null;
        try
        {
            fs = new FileStream(filePath, FileMode.Open);
            BinaryFormatter bf = new BinaryFormatter();
            info = bf.Deserialize(fs) as PlayerInfo;
        }
        catch (SystemException e)
        {
            Debug.LogError("PlayerCache=> Fail to deserialize, reason:" + e.Message);
            info = null;
        }
        finally
        {
            if (fs != null)
                fs.Close();
        }

        if (info == null || info.id != userId)
            return null;

        Entry loaded = new Entry();
        loaded.info = info;
        loaded.saveTime = saveTime;
        _memory[userId] = loaded;
        return info;
    }

    public void saveIntoMemory(PlayerInfo playerInfo)
    {
        if (!PlayerInfo.isValidPlayerInfo(playerInfo))
            return;

        Entry entry = new Entry();
        entry.info = playerInfo;
        entry.saveTime = DateTime.Now;
        _memory[playerInfo.id] = entry;
    }

    public void saveIntoCache(PlayerInfo playerInfo)
    {
        if (!PlayerInfo.isValidPlayerInfo(playerInfo))
            return;

        string folderPath = getFolderPath();
        FileStream fs = null;
        try
        {
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);
            // FileMode.Create truncates the older copy of this player.
            fs = new FileStream(folderPath + playerInfo.id, FileMode.Create);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(fs, playerInfo);
        }
        catch (SystemException e)
        {
            Debug.LogError("PlayerCache=> Fail to serialize, reason:" + e.Message);
        }
        finally
        {
            if (fs != null)
                fs.Close();
        }
    }

    /// <summary>
    /// Forgets every cached profile, in memory and on disk.
    /// </summary>
    public static void cleanAllCache()
    {
        _instance._memory.Clear();

        string folderPath = getFolderPath();
        if (Directory.Exists(folderPath))
        {
            DirectoryInfo dir = new DirectoryInfo(folderPath);
            dir.Delete(true);
        }
    }
}
