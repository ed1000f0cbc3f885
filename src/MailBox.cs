using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The user's mailbox: asks the server for new mail every refreshInterval seconds while a user is
/// signed in, keeps the mails not yet received in mailList and posts "didRefreshMailBox" with the
/// new ones under "newMails". Sending and receiving (accepting or refusing) go through here too.
/// </summary>
public class MailBox : MonoBehaviour
{
    public static MailBox current;

    public float refreshInterval = 30f;

    public List<Mail> mailList = new List<Mail>();

    // The user the mails belong to, and the highest mail id seen so far; the server is asked for
    // the mails after it.
    private string _userId;
    private int _lastMailId = 0;
    private bool _fetching = false;

    protected void Awake()
    {
        current = this;
    }

    void Start()
    {
        StartCoroutine(refreshTask());
    }

    protected void OnDestroy()
    {
        if (current == this)
            current = null;
    }

    private IEnumerator refreshTask()
    {
        while (true)
        {
            refresh();
            yield return new WaitForSeconds(refreshInterval);
        }
    }

    private void refresh()
    {
        string userId = UserData.getId();
        if (_fetching || string.IsNullOrEmpty(userId))
            return;

        // Another user signed in: the mails of the one before are dropped.
        if (userId != _userId)
        {
            _userId = userId;
            _lastMailId = 0;
            mailList.Clear();
        }

        _fetching = true;
        int since = _lastMailId;
        SocketManager.sharedManager().fetchMailList(since, (Hashtable successInfo) =>
        {
            _fetching = false;
            List<Mail> list = successInfo.valueForKey<List<Mail>>("mailList", null);
            if (list == null)
                return;

            // Mails already seen (kept, or received while this request was on its way) are skipped.
            List<Mail> newMails = new List<Mail>();
            foreach (Mail mail in list)
            {
                if (mail == null || mail.mailId <= since || findMail(mail.mailId) != null)
                    continue;
                mailList.Add(mail);
                newMails.Add(mail);
                if (mail.mailId > _lastMailId)
                    _lastMailId = mail.mailId;
            }

            if (newMails.Count > 0)
            {
                Hashtable info = new Hashtable();
                info["newMails"] = newMails;
                NotificationCenter.DefaultCenter().postNotification("didRefreshMailBox", info);
            }
        }, (Hashtable failureInfo) =>
        {
            _fetching = false;
        });
    }

    private Mail findMail(int mailId)
    {
        return mailList.Find((Mail mail) => mail.mailId == mailId);
    }

    /// <summary>
    /// completion runs once the server has taken the mail; a failure shows the server's message.
    /// </summary>
    public void sendMail(Mail mail, Action completion = null)
    {
        SocketManager.sharedManager().sendMail(mail, (Hashtable successInfo) =>
        {
            if (completion != null)
                completion();
        }, (Hashtable failureInfo) =>
        {
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    /// <summary>
    /// Accepts (accept true) or refuses a mail. On success the mail leaves mailList, and what it
    /// brought (props, coin, cube, diamond, heart) goes into the user's data before completion runs.
    /// </summary>
    public void recvMail(Mail mail, bool accept, Action completion)
    {
        SocketManager.sharedManager().recvMail(mail, accept, (Hashtable successInfo) =>
        {
            mailList.RemoveAll((Mail m) => m.mailId == mail.mailId);
            if (successInfo.Count > 0)
                UserData.sharedData().updateMyInfo(successInfo);
            if (completion != null)
                completion();
        }, (Hashtable failureInfo) =>
        {
            SocketManager.showFailureOsd(failureInfo);
        });
    }
}
