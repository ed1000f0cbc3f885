/*
 * Loads a guild hall's data from the server and holds it for other components to read. Start finds
 * the RoomSceneController on the same object and runs initTask. initTask chains three coroutines
 * in order: guild info by the building's position, then the member list by guild id, then the
 * applicant list, but only when the current user is captain. Each coroutine sends a socket request
 * and waits on a local flag that its callback sets. initDone marks when guild, memberList and
 * applicantList have been filled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using UnityEngine;

public class GuildHallController : MonoBehaviour
{
    public RoomSceneController sceneController;
    public GuildInfo guild;
    public List<PlayerInfo> memberList = new List<PlayerInfo> ();
    public List<PlayerInfo> applicantList = new List<PlayerInfo> ();
    /// <summary>
    /// Set only at the end of initTask, and stays false while any request is still pending.
    /// </summary>
    public bool initDone;

    protected void Awake ()
    {
        initDone = false;
    }

    private void Start ()
    {
        // Without a scene controller there is no building position to fetch with, so loading is
        // skipped and initDone stays false.
        sceneController = GetComponent<RoomSceneController> ();
        if (null == sceneController)
        {
            return;
        }

        StartCoroutine (initTask ());
    }

    // Update is called once per frame
    private void Update ()
    {

    }

    /// <summary>
    /// Order matters: the member and applicant requests need guild.id, and the captain check needs
    /// guild, and loadGuildInfoTask sets both.
    /// </summary>
    private IEnumerator initTask ()
    {
        yield return StartCoroutine (loadGuildInfoTask ());

        initRoomName ();

        yield return StartCoroutine (loadMemberListTask ());

        if (guild.isMeCaptain ())
        {
            yield return StartCoroutine (loadApplicantListTask ());
        }

        initDone = true;
    }

    private void initRoomName ()
    {
        string ownerName = EstateManager.sharedManager ().getCategoryName (sceneController.buildingInfo.estateType);
        // The label shows the fetched guild's name.
        sceneController.ownerNameLabel.text = string.Format ("{0}", guild.name);
    }

    private IEnumerator loadGuildInfoTask ()
    {
        bool loadDone = false;
        SocketManager.sharedManager ().fetchGuildInfo (sceneController.buildingInfo.uniquePos

            , (Hashtable successInfo) =>
            {
                // Replaces guild with the server's copy. When it is the user's own guild, it is
                // also passed to Utils.propertyCopy together with UserData's guild record.
                guild = successInfo.valueForKey<GuildInfo> ("guild", null);
                if (guild == null)
                {
                    return;
                }

                if (guild.isMyGuild ())
                {
                    Utils.propertyCopy (guild, UserData.sharedData ().guild);
                }

                loadDone = true;
            },
            null
        );

        // Suspends the coroutine frame by frame until the success callback sets loadDone.
        yield return new WaitUntil (() =>
        {
            return loadDone;
        });
    }

    private IEnumerator loadMemberListTask ()
    {
        bool loadDone = false;
        SocketManager.sharedManager ().fetchGuildMemberList (guild.id, 
            
            (Hashtable successInfo) =>
            {
                List<string> uidList = successInfo.valueForKey<List<string>> ("memberList", null);
                if (uidList == null)
                {
                    return;
                }

                // The response holds only user ids, so PlayerCache turns them into PlayerInfo
                // objects before the list is stored.
                PlayerCache.sharedCache ().fetchPlayerInfoList (uidList,

                    (List<PlayerInfo> playerList) =>
                    {
                        if (playerList != null)
                        {
                            memberList.Clear ();
                            // Members are ordered by guildDonation, highest first. For example,
                            // donations 5, 20, 10 give the order 20, 10, 5.
                            memberList.AddRange (playerList.OrderByDescending (info =>
                            {
                                return info.guildDonation;
                            }).ToList ());
                            loadDone = true;
                        }
                    }, true);

            },
            null
        );

        yield return new WaitUntil (() =>
        {
            return loadDone;
        });
    }

    private IEnumerator loadApplicantListTask ()
    {
        bool loadDone = false;
        SocketManager.sharedManager ().fetchGuildApplyList (guild.id, 

            (Hashtable successInfo) =>
            {
                List<string> uidList = successInfo.valueForKey<List<string>> ("applicants", null);
                // An absent or empty applicant list ends the wait at once, leaves applicantList as
                // it was and skips the cache lookup.
                if (uidList == null || uidList.Count == 0)
                {
                    loadDone = true;
                    return;
                }

                PlayerCache.sharedCache ().fetchPlayerInfoList (uidList,

                    (List<PlayerInfo> playerList) =>
                    {
                        if (playerList != null)
                        {
                            applicantList.Clear ();
                            applicantList.AddRange (playerList);
                        }
                        // loadDone is set whether or not playerList is null, and the failure
                        // callback below also ends the wait.
                        loadDone = true;
                    }, true);

            }, (Hashtable failureInfo) =>
            {
                loadDone = true;
            }
        );

        yield return new WaitUntil (() =>
        {
            return loadDone;
        });
    }
}
