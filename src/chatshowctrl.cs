/*
 * Shows queued world chat messages one at a time as HUD text and hides itself once the queue is
 * empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class chatshowctrl : MonoBehaviour
{
    
    public bool isshowing = false;
    public HUDText hudText;

    // Use this for initialization
    void Start()
    {
    }

    public void StartToShow()
    {
        gameObject.SetActive(true);
        isshowing = true;
        CoroutineHelper.current.StartCoroutine(StartShowWorldChat());
    }

    public void StopToShow()
    {
        StopCoroutine(StartShowWorldChat());
        isshowing = false;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Each message is tagged as guild chat, a kPlayerIdSys message or ordinary chat, shown for 3
    /// seconds, and followed by a 4.3 second gap. A null entry is dropped without waiting.
    /// </summary>
    public IEnumerator StartShowWorldChat()
    {
        while (SocialManager.current.queueShow.Count > 0)
        {
            string content = string.Empty;
            ChatMsg msg = SocialManager.current.queueShow.Dequeue();
            if (msg != null)
            {
                if (GuildInfo.isValidGuildId(msg.guildId))
                {
                    content = string.Format("[9CFF3C][{0}][-] [FF84DE][{1}]:[-]{2}", Localization.Get("ChatPanel2"), msg.nickName, msg.content);
                }
                else if(PlayerInfo.kPlayerIdSys ==msg.sender )
                {
                    content = string.Format("[FFEA00][{0}]:[-]{1}",  msg.nickName, msg.content);
                }
                else
                {
                    content = string.Format("[FF84DE][{0}]:[-]{1}", msg.nickName, msg.content);
                }
                hudText.Add(content, Color.white, 3);
                yield return new WaitForSeconds(4.3f);
            }
        }
        isshowing = false;
        // The coroutine runs on CoroutineHelper.current, so it keeps going while this object is
        // inactive. Unity's null check guards against this component having been destroyed in the
        // meantime.
        if (this != null)
        {
            gameObject.SetActive(false);
        }

        yield return null;
    }

    void Update()
    {
    }
}
