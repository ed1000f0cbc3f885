/*
 * Holds the logged-in player's state in one process-wide instance: currencies, energy, estate,
 * inventory, friends, quests, guild, career, mount, pet and hp. Server replies arrive as
 * Hashtables and are applied by updateMyInfo, which filters fields through a bit mask and posts
 * notifications. Socket callbacks replace the inventory and estate lists wholesale. Only the
 * Resilience part is written to and read back from a per-user JSON file, which needs userId to be
 * set first. onLogout resets the per-player fields in place, and Energy runs its own one-second
 * countdown timer.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Facebook.Unity;

/// <summary>
/// 玩家个人数据
/// </summary>
[Serializable]
public class UserData
{
    /// <summary>
    /// Bit flags for updateMyInfo's mask. Each value is a single bit, so callers combine them with
    /// |. A field is applied only when its bit is set: coin | level = 0x9 applies just those two.
    /// </summary>
    public class ProfileUpdateMask
    {
        public const ulong none = 0x0;
        public const ulong coin = 0x1;
        public const ulong cube = 0x2;
        public const ulong diamond = 0x4;
        public const ulong level = 0x8;
        public const ulong exp = 0x10;
        public const ulong coinMax = 0x20;
        public const ulong cubeMax = 0x40;
        public const ulong careerList = 0x80;
        public const ulong currentCareer = 0x100;
        public const ulong skillList = 0x200;
        public const ulong inventory = 0x400;
        public const ulong reputation = 0x800;
        public const ulong guildDonation = 0x1000;
        public const ulong heart = 0x2000;
        /// <summary>
        /// Every bit set. This is the default mask, so every masked key present in the table is
        /// applied.
        /// </summary>
        public const ulong all = 0xFFFFFFFFFFFFFFFF;
    }
    #region 数据基础部分
    public const int kCompletedQuestCntMax = 30;
    /// <summary>
    /// 单例
    /// </summary>
    private static UserData _instance = new UserData();

    /// <summary>
    /// An explicit static constructor, even an empty one, keeps the type from being marked
    /// beforefieldinit. As a result _instance is initialized when the type is first used.
    /// </summary>
    static UserData()
    {
    }

    /// <summary>
    /// Returns the same instance on every call. There is no replacement path, so logout clears
    /// fields in place instead of swapping instances.
    /// </summary>
    public static UserData sharedData()
    {
        return _instance;
    }
    #endregion

    #region 基本属性方法
    /// <summary>
    /// sharedMemory stays null until this runs. Calling it again replaces the table and drops
    /// everything stored in it.
    /// </summary>
    public void initBasicProperty()
    {
        sharedMemory = new Hashtable();
    }

    /// <summary>
    /// 存储玩家ID
    /// </summary>
    public string userId;
    /// <summary>
    /// 存储玩家基本数据
    /// </summary>
    public Basic basic = new Basic();
    /// <summary>
    /// 存储玩家体力
    /// </summary>
    public Energy energy = new Energy();
    /// <summary>
    /// 存储玩家房产信息
    /// </summary>
    [Header("Estate")]
    public Estate estate = new Estate();
    /// <summary>
    /// 玩家好友列表
    /// </summary>
    public List<string> friendList = new List<string>();
    /// <summary>
    /// 存储玩家的道具信息
    /// </summary>
    public Inventory inventory = new Inventory();
    /// <summary>
    /// 存储共享的数据
    /// </summary>
    public Hashtable sharedMemory;
    /// <summary>
    /// 存储已经采集过的资源点
    /// </summary>
    public List<string> collectedResourcePointList = new List<string>();
    /// <summary>
    /// 存储已经打过的敌人点
    /// </summary>
    public List<string> farmedEnemyPointList = new List<string>();
    /// <summary>
    /// 存储任务信息
    /// </summary>
    [Header("Quest")]
    public List<Quest> onGoingQuests = new List<Quest>(); //正在进行的任务
    /// <summary>
    /// getQuests and hasCompletableDailyQuest search this list, while acceptQuest, completeQuest
    /// and giveUpQuest only touch onGoingQuests.
    /// </summary>
    public List<Quest> dailyQuests = new List<Quest>(); //日常任务[每天刷新]
    /// <summary>
    /// 正在活动状态?
    /// </summary>
    public bool isInteracting = false;
    /// <summary>
    /// 是不是GM
    /// </summary>
    public bool isSuper = false;
    /// <summary>
    /// 当前职业
    /// </summary>
    [Header("CareerInfo")]
    public CareerInfo currentCareer;
    /// <summary>
    /// 职业列表
    /// </summary>
    public List<CareerInfo> careerList;
    /// <summary>
    /// 存储玩家工会信息
    /// </summary>
    [Header("Guild")]
    public GuildInfo guild;      //工会信息(玩家是否有工会认为guild是否为空)
    public int guildDonation;    //工会建设的贡献值
    public GuildInfo.kOfficial guildOfficial;    //工会职位
    /// <summary>
    /// 玩家是否能领取工会福利
    /// </summary>
    public bool guildCanGetDailyReward;
    /// <summary>
    /// 当前坐骑
    /// </summary>
    [Header("Mount")]
    public MountInfo currentMount;
    /// <summary>
    /// 坐骑列表
    /// </summary>
    public List<MountInfo> mountList;
    /// <summary>
    /// 当前宠物
    /// </summary>
    [Header("Pet")]
    public PetInfo currentPet;
    /// <summary>
    /// 已完成的任务数
    /// </summary>
    public int completedQuestCnt = 0;
    /// <summary>
    /// 玩家生命值
    /// </summary>
    [Header("Resilience")]
    [SerializeField]
    private Resilience _resilience;
    #endregion

    #region 缓存操作 [未测试]
    /// <summary>
    /// Creates the userCache directory on every call, even with no user logged in. It then returns
    /// null when userId is unset, so callers skip disk access. Otherwise the path is the directory
    /// plus the raw userId as the file name.
    /// </summary>
    private string getFilePath()
    {
        string filePath = CommonInfo.appPersistentDataPath + "/userCache/";
        if (!Directory.Exists(filePath))
        {
            Directory.CreateDirectory(filePath);
        }
        if (userId == null)
            return null;
        filePath = filePath + userId;
        return filePath;
    }

    /// <summary>
    /// 将数据序列化到磁盘上
    /// </summary>
    public void serialize()
    {
        //生命体保存必须到这里
        string json = _resilience != null ? JsonUtility.ToJson(_resilience) : string.Empty;

        // The JSON is built before the path check, so a null _resilience still produces an empty
        // file. deserialize later reads that empty file back as null.
        string filepath = getFilePath();
        if (filepath == null)
            return;
        Debug.LogFormat("UserData=> 正在序列化数据到本地文件:{0}", filepath);
        // FileMode.Create truncates an existing cache file, so each call replaces the previous
        // snapshot rather than appending to it.
        FileStream fs = new FileStream(filepath, FileMode.Create);

        //将对象序列化后存储到文件流
        try
        {
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            fs.Write(bytes, 0, bytes.Length);
        }
        catch (SystemException e)
        {
            Debug.LogError("UserData=> Fail to serialize, reason:" + e.Message);
        }
        finally
        {
            // Runs whether the write succeeded or threw, releasing the file handle. A failed write
            // can leave a truncated file behind.
            fs.Close();
        }
    }

    /// <summary>
    /// 反序列化本地已经保存的数据
    /// </summary>
    public void deserialize()
    {
        // loaded gates the final assignment, so a read that throws leaves the in-memory
        // _resilience untouched.
        bool loaded = false;
        Resilience cachedResilience = null;
        string filepath = getFilePath();
        if (filepath == null)
            return;
        // Having no cache file for this user is the first-run case and keeps the current state.
        if (!File.Exists(filepath))
            return;

        FileStream fs = new FileStream(filepath, FileMode.Open);
        try
        {
            StreamReader reader = new StreamReader(fs, Encoding.UTF8);
            //将文件流数据反序列化到对象
            string json = reader.ReadToEnd();
            // An empty file means nothing was saved and maps to null. The resilience getter then
            // builds a fresh instance with full hp on its next access.
            cachedResilience = string.IsNullOrEmpty(json) ? null : JsonUtility.FromJson<Resilience>(json);
            loaded = true;
        }
        catch (SystemException e)
        {
            Debug.LogError("UserData=> Fail to deserialize, reason:" + e.Message);
            // An unreadable or malformed file makes cleanCache delete the whole userCache
            // directory, including files for other user ids, not only this one.
            cleanCache();
            loaded = false;
        }
        finally
        {
            fs.Close();
        }

        //复制数据
        if (loaded)
        {
            // Replacing the instance restores hp, reviveDueTime and configSuccess together. With
            // configSuccess true, the getter keeps the saved hp instead of refilling it.
            _resilience = cachedResilience;
        }
    }
    #endregion

    #region IMPORTANT Method
    /// <summary>
    /// 登出操作,用于删除与玩家相关数据
    /// </summary>
    public void onLogout()
    {
        // Clearing userId makes getFilePath return null, so serialize and deserialize do nothing
        // until a new id is set. careerList, mountList, energy, completedQuestCnt, isSuper and
        // sharedMemory are not touched here and keep their values.
        userId = null;
        currentCareer = null;
        currentMount = null;
        currentPet = null;

        // The nested objects are cleared in place rather than replaced, so code already holding
        // basic, estate or inventory sees the reset values.
        basic.clear();
        estate.clear();
        inventory.clear();
        friendList.Clear();
        onGoingQuests.Clear();
        dailyQuests.Clear();
        //以下代码将会重置缓存生命体
        _resilience = null;
        collectedResourcePointList.Clear();
        farmedEnemyPointList.Clear();
        // These reset values are the no-guild state, which makes hasGuild and isGuildCaptain
        // return false.
        guild = null;
        guildDonation = 0;
        guildOfficial = GuildInfo.kOfficial.noGuild;
        guildCanGetDailyReward = false;
    }

    /// <summary>
    /// 清理缓存
    /// </summary>
    public static void cleanCache()
    {
        // Builds the path from Application.persistentDataPath and deletes the directory
        // recursively with every file in it. A missing directory is a no-op.
        string filePath = Application.persistentDataPath + "/userCache/";
        if (Directory.Exists(filePath))
        {
            DirectoryInfo dir = new DirectoryInfo(filePath);
            dir.Delete(true);
        }
    }
    #endregion

    #region 基础操作
    /// <summary>
    /// 根据hashtable更新个人信息
    /// </summary>
    /// <param name="info">Info.</param>
    public void updateMyInfo(Hashtable info, ulong mask = ProfileUpdateMask.all)
    {
        // A null table changes nothing and posts no didChangeMyInfo notification.
        if (info == null)
            return;

        // Values go into the shared instance's basic and energy, while the inventory branch below
        // uses this instance's inventory. Both are the same object when the method is called on
        // sharedData().
        UserData myData = UserData.sharedData();
        Basic md = myData.basic;
        Energy me = myData.energy;

        //赋值
        if ((mask & ProfileUpdateMask.coin) > 0 && info.ContainsKey("coin"))
        {
            // A masked field changes only when its bit is set and its key is present, so a partial
            // reply leaves other fields as they were. For example, mask coin with info {coin,
            // cube} changes only coin.
            md.coin = info.valueForKey<long>("coin", 0L);
        }
        if ((mask & ProfileUpdateMask.cube) > 0 && info.ContainsKey("cube"))
        {
            md.cube = info.valueForKey<int>("cube", 0);
        }
        if ((mask & ProfileUpdateMask.diamond) > 0 && info.ContainsKey("diamond"))
        {
            md.diamond = info.valueForKey<int>("diamond", 0);
        }
        if ((mask & ProfileUpdateMask.heart) > 0 && info.ContainsKey("heart"))
        {
            md.heart = info.valueForKey<int>("heart", 0);
        }
        // nickName, sex, energy and curEnergyTime have no mask bit. They are applied whenever
        // their key is present, whatever the mask is.
        if (info.ContainsKey("nickName"))
        {
            md.nickName = info.valueForKey<string>("nickName");
        }
        if (info.ContainsKey("sex"))
        {
            md.sex = info.valueForKey<kSex>("sex", kSex.male);
        }
        if ((mask & ProfileUpdateMask.exp) > 0 && info.ContainsKey("exp"))
        {
            md.exp = info.valueForKey<int>("exp", 0);
        }
        if ((mask & ProfileUpdateMask.level) > 0 && info.ContainsKey("level"))
        {
            // The stored level is compared before it is overwritten, so userLevelUp fires only on
            // a rise. Level 4 to 6 posts levelOld 4 and levelNew 6, while an equal or lower level
            // is stored silently.
            int newLevel = info.valueForKey<int>("level", 0);
            if (newLevel > md.level)
            {
                //发出用户升级的通知
                Hashtable info2 = new Hashtable();
                info2["levelOld"] = md.level;
                info2["levelNew"] = newLevel;
                NotificationCenter.DefaultCenter().postNotification("userLevelUp", info2);
            }
            md.level = newLevel;
        }
        if ((mask & ProfileUpdateMask.coinMax) > 0 && info.ContainsKey("coinMax"))
        {
            md.coinMax = info.valueForKey<long>("coinMax", 0L);
        }
        if ((mask & ProfileUpdateMask.cubeMax) > 0 && info.ContainsKey("cubeMax"))
        {
            md.cubeMax = info.valueForKey<int>("cubeMax", 0);
        }
        if ((mask & ProfileUpdateMask.reputation) > 0 && info.ContainsKey("reputation"))
        {
            md.reputation = info.valueForKey<int>("reputation", 0);
        }
        if (info.ContainsKey("energy"))
        {
            me.currentEnergy = info.valueForKey<int>("energy", 0);
        }
        if (info.ContainsKey("curEnergyTime"))
        {
            // The server's curEnergyTime becomes the countdown that Energy's one-second timer
            // decrements.
            me.recoveryLeftTime = info.valueForKey<int>("curEnergyTime", 0);
        }

        if ((mask & ProfileUpdateMask.careerList) > 0 && info.ContainsKey("careerList"))
        {
            // Replaces the whole list. It runs before the currentCareer branch, so a reply
            // carrying both picks the current career from the new list.
            myData.careerList = info.valueForKey<List<CareerInfo>>("careerList", null);
        }
        // Both curCareer and skinColor must be present. If no careerList entry matches both,
        // currentCareer becomes null.
        if ((mask & ProfileUpdateMask.currentCareer) > 0 && info.ContainsKey("curCareer") && info.ContainsKey("skinColor"))
        {
            int careerId = info.valueForKey<int>("curCareer", 0);
            int skinColor = info.valueForKey<int>("skinColor", 0);
            myData.setMyCurrentCareer(careerId, skinColor);
        }
        if ((mask & ProfileUpdateMask.inventory) > 0 && info.ContainsKey("inventoryInfo"))
        {
            //赋值背包信息
            List<PropInfo> propList = info.valueForKey("inventoryInfo", (List<PropInfo>)null);
            if (propList != null)
            {
                foreach (PropInfo prop in propList)
                {
                    // getPropInfo never returns null, so unknown ids are added to the list here.
                    // A prop that reaches kPropNumMax (99) shows a warning, and the props after
                    // it are still updated.
                    PropInfo myPropInfo = inventory.getPropInfo(prop.propId);
                    if (!inventory.propList.Contains(myPropInfo))
                        inventory.propList.Add(myPropInfo);
                    if (myPropInfo != null)
                    {
                        // The server count overwrites the local count rather than adding to it.
                        myPropInfo.number = prop.number;
                        // myPropInfo is captured per iteration, so the lambda sees the full prop.
                        if (myPropInfo.number >= Inventory.kPropNumMax)
                        {
                            // QueueOnMainThread defers the warning to the main thread, so the
                            // panel is shown from there whichever thread runs this update.
                            Loom.QueueOnMainThread(() =>
                            {
                                InventoryFullWarning.show(myPropInfo);
                            });
                        }
                    }
                }
            }
        }

        if ((mask & ProfileUpdateMask.guildDonation) > 0 && info.ContainsKey("GuildDonation"))
        {
            // The key is read exactly as "GuildDonation". The value is written on the shared
            // instance.
            myData.guildDonation = info.valueForKey<int>("GuildDonation", 0);
        }

        //设置完成后通知
        NotificationCenter.DefaultCenter().postNotification("didChangeMyInfo", null);
    }

    /// <summary>
    /// 是否有足够的钱
    /// </summary>
    /// <returns><c>true</c>, if enough money was hased, <c>false</c> otherwise.</returns>
    /// <param name="moneyType">Money type.</param>
    /// <param name="price">Price.</param>
    public bool hasEnoughMoney(kMoneyType moneyType, long price)
    {
        // A money type not handled by the switch leaves flag false, so it reports not enough.
        // Comparisons are inclusive: coin 100 against price 100 gives true.
        bool flag = false;
        switch (moneyType)
        {
            case kMoneyType.coin:
                if (basic.coin >= price)
                    flag = true;
                break;
            case kMoneyType.cube:
                if (basic.cube >= price)
                    flag = true;
                break;
            case kMoneyType.diamond:
                if (basic.diamond >= price)
                    flag = true;
                break;
            case kMoneyType.heart:
                if (basic.heart >= price)
                    flag = true;
                break;
        }
        return flag;
    }

    /// <summary>
    /// 获取职业
    /// </summary>
    public CareerInfo getMyCareer(int careerId, int skinColor)
    {
        // Linear search that needs both careerId and color to match. careerList has no
        // initializer, so it must have been assigned, for example by updateMyInfo, before this
        // runs.
        for (int i = 0; i < careerList.Count; i++)
        {
            CareerInfo career = careerList[i];
            if (career.careerId == careerId && career.color == skinColor)
                return career;
        }
        return null;
    }

    /// <summary>
    /// 设置当前职业
    /// </summary>
    public void setMyCurrentCareer(int careerId, int skinColor)
    {
        // A lookup miss sets currentCareer to null rather than keeping the previous career.
        currentCareer = getMyCareer(careerId, skinColor); ;
    }

    public void setMyCurrentCareer(CareerInfo career)
    {
        currentCareer = career;
    }

    /// <summary>
    /// 加好友
    /// </summary>
    public void addFriend(string playerId)
    {
        // Checking first keeps friendList free of duplicate ids.
        if (findFriend(playerId) == null)
            friendList.Add(playerId);
    }

    /// <summary>
    /// 删除好友
    /// </summary>
    public void deleteFriend(string playerId)
    {
        // Remove drops the first equal string, and addFriend prevents duplicates, so one call
        // removes the id completely.
        string friendId = findFriend(playerId);
        if (friendId != null)
            friendList.Remove(friendId);
    }

    /// <summary>
    /// 查找好友
    /// </summary>
    public string findFriend(string playerId)
    {
        // Returns the stored id equal to playerId, or null when it is absent or friendList is
        // null.
        if (friendList == null)
            return null;
        string friend = friendList.Find((string friendId) =>
        {
            return friendId == playerId;
        });
        return friend;
    }

    /// <summary>
    /// 发送好友请求
    /// </summary>
    public void sendFriendRequest(string playerId)
    {
        // The checks run in order: already a friend, then the FriendPanel.friendMax cap. Each
        // failure shows a hint and sends no mail.
        if (findFriend(playerId) != null)
        {
            OSD.showHintOsd(Localization.Get("playerIsFriend"));
            return;
        }

        if (friendList.Count >= FriendPanel.friendMax)
        {
            OSD.showHintOsd(Localization.Get("cannotFriendMore"));
            return;
        }
        var mail = new Mail();
        mail.mailId = 0;
        mail.from = UserData.getId();
        mail.to = playerId;
        mail.type = Mail.kType.friendRequest;

        // The confirmation hint is shown only from sendMail's completion callback.
        MailBox.current.sendMail(mail, () =>
        {
            OSD.showHintOsd(Localization.Get("alreadySendFriendRequest"));
        });
    }
    #endregion

    #region 公会
    /// <summary>
    /// 是否有工会
    /// </summary>
    public bool hasGuild()
    {
        // A guild counts only when the object exists and its id is neither empty nor
        // GuildInfo.kGuildIdNone. A guild object carrying the none id therefore reads as no guild.
        if (guild == null
            || string.IsNullOrEmpty(guild.id)
            || GuildInfo.kGuildIdNone == guild.id)
        {
            return false;
        }
        return true;
    }

    public bool isGuildCaptain()
    {
        // hasGuild runs first and && short-circuits, so guild.captain is read only when guild is
        // non-null.
        return hasGuild() && (userId == guild.captain);
    }
    #endregion

    #region 道具操作
    /// <summary>
    /// 从服务器更新背包信息
    /// </summary>
    public void fetchInventory()
    {
        // The lambda runs on SocketManager's success path; null is passed as the second callback.
        SocketManager.sharedManager().fetchInventory(successInfo =>
        {
            // A reply without inventoryInfo yields an empty list, which replaces and so empties
            // the local inventory.
            List<PropInfo> propList = successInfo.valueForKey("inventoryInfo", (List<PropInfo>)new List<PropInfo>());
            // OrderBy is stable, so props with equal displayOrder keep the server's order. The
            // sorted copy replaces propList on the shared instance.
            sharedData().inventory.propList = propList.OrderBy((PropInfo prop) => { return prop.displayOrder; }).ToList();
        }, null);
    }

    /// <summary>
    /// 判断是否有足够的道具
    /// </summary>
    public bool isPropNumEnough(PropInfo demandProp)
    {
        bool enough = true;
        // Prop ids 1, 2 and 3 are checked against the coin, cube and diamond balances in basic.
        // Every other id is looked up in the inventory.
        if (demandProp.propId == 1) //金币
        {
            if (basic.coin < demandProp.number)
            {
                enough = false;
            }
        }
        else if (demandProp.propId == 2) //魔方
        {
            if (basic.cube < demandProp.number)
            {
                enough = false;
            }
        }
        else if (demandProp.propId == 3) //钻石
        {
            if (basic.diamond < demandProp.number)
            {
                enough = false;
            }
        }
        else
        {
            // getPropInfo returns a zero-count PropInfo for an id the player does not hold, so
            // that prop fails whenever demandProp.number is above zero.
            PropInfo localProp = inventory.getPropInfo(demandProp.propId);
            if (localProp == null ||
                localProp.number < demandProp.number)
            {
                enough = false;
            }
        }

        return enough;
    }
    #endregion

    #region 坐骑系统
    /// <summary>
    /// Same lookup as getMyCareer: both mountId and color must match, and mountList must be
    /// assigned before the call.
    /// </summary>
    public MountInfo getMyMount(int mountId, int color)
    {
        for (int i = 0; i < mountList.Count; i++)
        {
            MountInfo mount = mountList[i];
            if (mount.mountId == mountId && mount.color == color)
                return mount;
        }
        return null;
    }

    public void setMyCurrentMount(MountInfo mount)
    {
        currentMount = mount;
    }
    #endregion

    #region 任务
    /// <summary>
    /// 是不是有这个任务
    /// </summary>
    /// <param name="questId">Quest identifier.</param>
    public bool hasQuest(int questId)
    {
        foreach (var quest in onGoingQuests)
        {
            if (quest.questId == questId)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 取得对应的任务
    /// </summary>
    public Quest getQuest(int questId)
    {
        foreach (var quest in onGoingQuests)
        {
            if (quest.questId == questId)
                return quest;
        }
        return null;
    }

    /// <summary>
    /// 接取任务
    /// </summary>
    public void acceptQuest(Quest quest)
    {
        // An ongoing quest with the same id is removed first. The accepted quest replaces it and
        // moves to the end of the list.
        var selfQuest = getQuest(quest.questId);
        if (selfQuest != null)
            onGoingQuests.Remove(selfQuest);
        onGoingQuests.Add(quest);
    }

    /// <summary>
    /// 任务完成后将去掉该任务
    /// </summary>
    public void completeQuest(Quest quest)
    {
        // Only the first matching entry is removed. The break matters, because advancing a foreach
        // enumerator after Remove throws.
        foreach (var selfQuest in onGoingQuests)
        {
            if (selfQuest.questId == quest.questId)
            {
                onGoingQuests.Remove(selfQuest);
                break;
            }
        }
    }

    /// <summary>
    /// 放弃任务
    /// </summary>
    public void giveUpQuest(Quest quest)
    {
        // Same first-match removal as completeQuest, and the break is needed for the same reason.
        foreach (var selfQuest in onGoingQuests)
        {
            if (selfQuest.questId == quest.questId)
            {
                onGoingQuests.Remove(selfQuest);
                break;
            }
        }
    }

    /// <summary>
    /// 获取类型的任务
    /// </summary>
    public ArrayList getQuests(Quest.kType type)
    {
        // Ongoing quests of the type come first, then daily ones. The result is an untyped
        // ArrayList, so callers cast each element back to Quest.
        ArrayList resultArr = new ArrayList();

        foreach (Quest quest in onGoingQuests)
        {
            if (quest.type == type)
            {
                resultArr.Add(quest);
            }
        }

        foreach (Quest quest in dailyQuests)
        {
            if (quest.type == type)
            {
                resultArr.Add(quest);
            }
        }

        return resultArr;
    }

    /// <summary>
    /// 是否有完成足够多的任务(用于界面显示皮肤)
    /// </summary>
    public bool hasCompleteEnoughQuest()
    {
        return false;
    }

    /// <summary>
    /// 是否有可以完成任务
    /// </summary>
    /// <returns></returns>
    public bool hasCompletableAnyQuest()
    {
        // 所有任务
        if (hasCompletableOngoingQuest() ||
            hasCompletableDailyQuest())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 是否有进行中的完成任务
    /// </summary>
    /// <returns></returns>
    public bool hasCompletableOngoingQuest()
    {
        // Find returns the first quest whose status is canComplete, or null; null means no ongoing
        // quest can be handed in.
        if (onGoingQuests.Find(delegate (Quest quest)
        {
            return Quest.kStatus.canComplete == quest.status;
        }) != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否有每日任务
    /// </summary>
    /// <returns></returns>
    public bool hasCompletableDailyQuest()
    {
        if (dailyQuests.Find(delegate (Quest quest)
        {
            return Quest.kStatus.canComplete == quest.status;
        }) != null)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 生命系统
    public Resilience resilience
    {
        get
        {
            // Created lazily, so callers never get null, even after logout or after loading an
            // empty cache file.
            if (_resilience == null)
            {
                _resilience = new Resilience();
            }
            // configSuccess is serialized with the rest, so only a new instance, or one loaded
            // with the flag false, is refilled to hpMax. Because hpMax depends on basic.level, the
            // refill uses the level at that moment: level 1 gives 20.
            if (false == _resilience.configSuccess)
            {
                _resilience.hp = _resilience.hpMax;
                _resilience.configSuccess = true;
            }
            return _resilience;
        }
    }

    #endregion

    #region IMPORTANT

    /// <summary>
    /// 获取用户ID
    /// </summary>
    /// <returns>The identifier.</returns>
    public static string getId()
    {
        // These static getters read through sharedData(). They reflect whatever updateMyInfo last
        // wrote, and the reset values after onLogout.
        return sharedData().userId;
    }

    /// <summary>
    /// 获取昵称
    /// </summary>
    /// <returns>The nickname.</returns>
    public static string getNickname()
    {
        return sharedData().basic.nickName;
    }

    /// <summary>
    /// 获取性别
    /// </summary>
    public static kSex getSex()
    {
        return sharedData().basic.sex;
    }

    /// <summary>
    /// 获取等级
    /// </summary>
    /// <returns>The level.</returns>
    public static int getLevel()
    {
        return sharedData().basic.level;
    }

    /// <summary>
    /// 获取经验
    /// </summary>
    /// <returns>The exp.</returns>
    public static int getExp()
    {
        return sharedData().basic.exp;
    }

    /// <summary>
    /// 获取金币
    /// </summary>
    public static long getCoin()
    {
        return sharedData().basic.coin;
    }

    /// <summary>
    /// 获取魔方
    /// </summary>
    public static int getCube()
    {
        return sharedData().basic.cube;
    }

    /// <summary>
    /// 获取钻石
    /// </summary>
    /// <returns>The diamond.</returns>
    public static int getDiamond()
    {
        return sharedData().basic.diamond;
    }

    /// <summary>
    /// 获取体力
    /// </summary>
    /// <returns>The energy.</returns>
    public static int getEnergy()
    {
        return sharedData().energy.currentEnergy;
    }

    /// <summary>
    /// 获取名望
    /// </summary>
    public static int getReputation()
    {
        return sharedData().basic.reputation;
    }
    #endregion

    /// <summary>
    /// 基础属性类
    /// </summary>
    [Serializable]
    public class Basic
    {
        public string nickName;          //玩家昵称
        public kSex sex;                 //玩家性别
        public long coin;                //金币数量
        public int cube;                 //魔方数量
        public int diamond;              //钻石数量
        public int heart;                //爱心数量
        public long coinMax;             //金币最大值
        public int cubeMax;              //魔方最大值
        public int level;                //玩家等级
        public int exp;                  //玩家经验值
        public int reputation;           //名望
        public Dictionary<UserResourseType, string> userResourse = new Dictionary<UserResourseType, string>(); //好友等级，经验

        /// <summary>
        /// 清除数据
        /// </summary>
        public void clear()
        {
            nickName = null;
            sex = kSex.male;
            coin = 0;
            cube = 0;
            diamond = 0;
            heart = 0;
            coinMax = 0;
            cubeMax = 0;
            // Level resets to 1, not 0. At level 1, Resilience.hpMax is 20.
            level = 1;
            exp = 0;
            reputation = 0;
            userResourse.Clear();
        }
    }

    /// <summary>
    /// 体力类
    /// </summary>
    [Serializable]
    public class Energy
    {
        /// <summary>
        /// Counted in one-second ticks. A full countdown takes 300 decrements to reach 0, and the
        /// following tick adds the energy point.
        /// </summary>
        public const int kEnergyRecoveryTimeTotal = 300;
        public const int kEnergyMax = 100;
        public int currentEnergy;
        public int recoveryLeftTime;

        //定时器
        private System.Timers.Timer _energyRecoveryTimer;

        /// <summary>
        /// The timer is created once and reused, so later calls only restart it.
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so currentEnergy and
        /// recoveryLeftTime change off the main thread.
        /// </summary>
        public void startEnergyTimer()
        {
            if (_energyRecoveryTimer == null)
            {
                // A 1000 ms interval with AutoReset keeps it firing every second until
                // stopEnergyTimer.
                _energyRecoveryTimer = new System.Timers.Timer(1000f);
                _energyRecoveryTimer.AutoReset = true;
                _energyRecoveryTimer.Elapsed += callback_energyRecoveryTimer;
            }
            _energyRecoveryTimer.Start();
        }

        public void stopEnergyTimer()
        {
            if (_energyRecoveryTimer != null)
                _energyRecoveryTimer.Stop();
        }

        private void callback_energyRecoveryTimer(System.Object obj, System.Timers.ElapsedEventArgs e)
        {
            // At or above the cap nothing happens, so the countdown freezes while energy is full.
            if (currentEnergy >= kEnergyMax)
                return;
            reduceEnergyRecoveryTime();
        }

        /// <summary>
        /// Trace from energy 98 with 0 left: a tick adds 1 to reach 99 and resets the countdown to
        /// 300. After 300 decrements, the next tick makes 100; addEnergy zeroes the countdown and
        /// no reset follows, since the cap is reached.
        /// </summary>
        private void reduceEnergyRecoveryTime()
        {
            if (recoveryLeftTime > 0)
            {
                recoveryLeftTime--;
            }
            //如果减到0，则体力+1，恢复时间重置
            else if (currentEnergy < kEnergyMax)
            {
                addEnergy(1);
                if (currentEnergy < kEnergyMax)
                {
                    recoveryLeftTime = kEnergyRecoveryTimeTotal;
                }
            }
        }

        /// <summary>
        /// Does not clamp currentEnergy. It only zeroes recoveryLeftTime once the cap is reached or
        /// passed.
        /// </summary>
        private void addEnergy(int val)
        {
            currentEnergy += val;
            if (currentEnergy >= kEnergyMax)
            {
                recoveryLeftTime = 0;
            }
        }
    }

    /// <summary>
    /// 房产类
    /// </summary>
    [Serializable]
    public class Estate
    {
        public List<BuildingInfo> buildingList = new List<BuildingInfo>();
        /// <summary>
        /// clear restores this same value.
        /// </summary>
        public string auctionId = AuctionInfo.kAuctionIdNone;
        public int buildingNumMax;
        public int buildingNumUnlockPrice;
        public int buildingNumUnlockReputation;

        public void clear()
        {
            buildingList.Clear();
            auctionId = AuctionInfo.kAuctionIdNone;
            buildingNumMax = 0;
            buildingNumUnlockPrice = 0;
            buildingNumUnlockReputation = 0;
        }

        /// <summary>
        /// 更新我的所有建筑信息
        /// </summary>
        public void fetchAllMyBuildings(int regionId, Action completion)
        {
            // completion is optional and runs only inside the success callback, after every field
            // has been applied.
            SocketManager.sharedManager().fetchUserEstates(UserData.getId(), regionId, successInfo =>
            {
                // A missing buildingList becomes an empty list before sorting, so the field is not
                // left null here. Sorting by estateType groups buildings of the same type
                // together.
                buildingList = successInfo.valueForKey("buildingList", (List<BuildingInfo>)null);
                if (buildingList == null)
                    buildingList = new List<BuildingInfo>();

                buildingList = buildingList.OrderBy((BuildingInfo building) => { return building.estateType; }).ToList();
                // Missing keys default to 0.
                buildingNumMax = successInfo.valueForKey("buildingNumMax", 0);
                buildingNumUnlockPrice = successInfo.valueForKey("buildingNumUnlockPrice", 0);
                buildingNumUnlockReputation = successInfo.valueForKey("buildingNumUnlockReputation", 0);
                if (completion != null)
                {
                    completion();
                }
            }, null);
        }

        /// <summary>
        /// 取得我对应类型的建筑数量
        /// </summary>
        /// <returns>The building number.</returns>
        /// <param name="estateType">Estate type.</param>
        public int getBuildingNum(int estateType)
        {
            // Counts buildings matching estateType; an empty list gives 0.
            var num = 0;
            foreach (BuildingInfo building in buildingList)
            {
                if (building.estateType == estateType)
                {
                    ++num;
                }
            }
            return num;
        }

        /// <summary>
        /// 取得我对应类型的建筑数量
        /// </summary>
        public int getBuildingNum(BuildingInfo.kSize buildingSize)
        {
            if (buildingList == null)
                return 0;
            int num = 0;
            for (int i = 0; i < buildingList.Count; i++)
            {
                BuildingInfo building = buildingList[i];
                if (buildingSize == building.size)
                {
                    ++num;
                }
            }
            return num;
        }

        /// <summary>
        /// 根据建筑类型获取对应的建筑列表
        /// </summary>
        /// <returns>The building list.</returns>
        /// <param name="estateType">Estate type.</param>
        public List<BuildingInfo> getBuildingList(int estateType)
        {
            // Keeps buildingList's order, so within one type the order is whatever the list holds.
            List<BuildingInfo> result = new List<BuildingInfo>();
            foreach (BuildingInfo building in buildingList)
            {
                if (building.estateType == estateType)
                {
                    result.Add(building);
                }
            }
            return result;
        }

        /// <summary>
        /// 取得建筑在列表中的索引(需要按等级排序)
        /// </summary>
        /// <returns>The sorted building index.</returns>
        /// <param name="buildingInfo">Building info.</param>
        public int getSortedBuildingIdx(BuildingInfo buildingInfo)
        {
            // The index is the building's position among buildings of its own type, matched by
            // uniquePos, or -1 when absent. With three type-2 buildings and the target second, it
            // returns 1.
            List<BuildingInfo> list = getBuildingList(buildingInfo.estateType);
            for (int i = 0; i < list.Count; i++)
            {
                BuildingInfo binfo = list[i];
                if (binfo.uniquePos.Equals(buildingInfo.uniquePos))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 添加新拥有的地块
        /// </summary>
        public void updateBuildingList(BuildingInfo buildingInfo)
        {
            // Matching by uniquePos, an existing entry is replaced at the same index, so list
            // order is kept. A new position is appended at the end, outside the estateType
            // grouping that fetchAllMyBuildings produces.
            int orgIdx = buildingList.FindIndex((BuildingInfo info) =>
            {
                return info.uniquePos.Equals(buildingInfo.uniquePos);
            });
            if (orgIdx >= 0)
            {
                buildingList.RemoveAt(orgIdx);
                buildingList.Insert(orgIdx, buildingInfo);
                return;
            }
            buildingList.Add(buildingInfo);
        }

        /// <summary>
        /// 扔掉某个建筑
        /// </summary>
        /// <param name="buildingPos"></param>
        public void removeBuilding(UniquePos buildingPos)
        {
            // Removes every entry at that position, not just the first.
            buildingList.RemoveAll(delegate (BuildingInfo info)
            {
                return info.uniquePos.Equals(buildingPos);
            });
        }
    }

    /// <summary>
    /// 背包类
    /// </summary>
    [Serializable]
    public class Inventory
    {
        /// <summary>
        /// The count at which updateMyInfo queues the inventory-full warning.
        /// </summary>
        public const int kPropNumMax = 99;

        public List<PropInfo> propList = new List<PropInfo>();

        /// <summary>
        /// Each of these views builds a new filtered list on every read and hides props with number
        /// 0 or less. Changing a returned list does not touch propList.
        /// </summary>
        public List<PropInfo> backPack
        {
            get
            {
                return propList.Where((PropInfo prop) =>
                {
                    return prop.isBackpackItem() && prop.number > 0;
                }).ToList();
            }
        }
        public List<PropInfo> storage
        {
            get
            {
                return propList.Where((PropInfo prop) =>
                {
                    return prop.isStorageItem() && prop.number > 0;
                }).ToList();
            }
        }
        /// <summary>
        /// 随从
        /// </summary>
        public List<PropInfo> follower
        {
            get
            {
                return propList.Where((PropInfo prop) =>
                {
                    return prop.isFollower() && prop.number > 0;
                }).ToList();
            }
        }

        public List<PropInfo> pet
        {
            get
            {
                return propList.Where((PropInfo prop) =>
                {
                    return prop.isPetPiece() && prop.number > 0;
                }).ToList();
            }
        }

        /// <summary>
        /// 根据道具Id获取对应的道具
        /// </summary>
        /// <returns>The prop info.</returns>
        /// <param name="propId">Prop identifier.</param>
        public PropInfo getPropInfo(int propId)
        {
            // Returns the held entry by reference, so changes to its number update the inventory.
            // An unknown id yields a new zero-count PropInfo that is not added to propList.
            for (int i = 0; i < propList.Count; i++)
            {
                if (propId == propList[i].propId)
                    return propList[i];
            }
            return new PropInfo(propId, 0);
        }

        public void clear()
        {
            propList.Clear();
        }
    }

    /// <summary>
    /// 生命体类
    /// </summary>
    [Serializable]
    public class Resilience
    {
        public const int kHpPerSeg = 20;
        public const int kHpSegNumMax = 6;
        /// <summary>
        /// True until Utils.isTimeArrived reports reviveDueTime as reached; revive sets
        /// reviveDueTime to 0.
        /// </summary>
        public bool dying {
            get
            {
                //注意:避免未存储的生命体状态提前结束
                if (false == Utils.isTimeArrived(reviveDueTime))
                {
                    return true;
                }
                return false;
            }
        }
        public int hp;
        public long reviveDueTime;
        public bool configSuccess;

        /// <summary>
        /// 最大生命值(改变角色等级需改变该属性)
        /// </summary>
        public int hpMax {
            get
            {
                if (UserData.sharedData() == null)
                    return kHpPerSeg;
                // One extra segment per five levels, using integer division. Level 12 gives 20 *
                // (1 + 2) = 60; level 30 gives 140, which the clamp cuts to 120; level 0 gives the
                // floor of 20.
                int max = kHpPerSeg * (1 + UserData.sharedData().basic.level / 5);
                max = Mathf.Clamp(max, kHpPerSeg, kHpPerSeg * 6);
                return max;
            }
        }
        /// <summary>
        /// 血条段位数(每个段称为一格,6格为上限)
        /// </summary>
        public int hpSegNum {
            get
            {
                if (hp <= 0)
                    return 0;
                // Rounds up to whole segments: hp 41 gives 40 / 20 + 1 = 3, hp 40 gives 2 and hp 1
                // gives 1. Anything above 120 is capped at 6.
                int hpSeg = (hp - 1) / kHpPerSeg + 1; //计算生命值处于第几格
                hpSeg = Mathf.Clamp(hpSeg, 0, kHpSegNumMax); //去掉超过6格以上的格
                return hpSeg;
            }
        }
        /// <summary>
        /// 生命值最大格数
        /// </summary>
        public int hpMaxSegNum {
            get
            {
                // hpMax is a multiple of 20 between 20 and 120, so this ranges from 1 to 6.
                return hpMax / kHpPerSeg;
            }
        }

        /// <summary>
        /// 若生命值减到0,则返回true
        /// </summary>
        /// <returns><c>true</c> if this instance hurt the specified damage; otherwise, <c>false</c>.</returns>
        /// <param name="damage">Damage.</param>
        public bool hurt(int damage)
        {
            // Returns true whenever hp ends at 0 or less, including a zero-damage hit on an empty
            // bar. The clamp to 0 happens after refreshHp has been called.
            hp -= damage;
            AvatarNode.current.refreshHp();
            if (hp <= 0)
            {
                hp = 0;
                return true;
            }
            return false;
        }

        public void heal(int healHp)
        {
            // Healing is ignored while dying, so a player waiting to revive cannot be healed back.
            if (dying)
                return;
            // Capped at hpMax: hp 50 plus 30 with hpMax 60 stops at 60.
            hp += healHp;
            if (hp > hpMax)
                hp = hpMax;
            AvatarNode.current.refreshHp();
        }

        /// <summary>
        /// 生命恢复
        /// </summary>
        public void revive()
        {
            // Refills hp to the current level's hpMax and clears reviveDueTime.
            hp = hpMax;
            reviveDueTime = 0;
            AvatarNode.current.refreshHp();
        }
    }
}
