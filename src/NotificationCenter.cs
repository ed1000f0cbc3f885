/*
 * Routes named notifications to callbacks registered per sender. _notiTable maps each name to a
 * NotificationGroup, and within a group each sender owns one delegate that may combine several
 * callbacks. postNotification passes the invocation to Loom.QueueOnMainThread rather than calling
 * the callbacks directly. A shared instance is available from DefaultCenter.
 */
using System.Net.Sockets;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// NotificationCenter
/// </summary>
public class NotificationCenter
{
    // Use Dictionary save Notification group
    private Dictionary<string, NotificationGroup> _notiTable = new Dictionary<string, NotificationGroup>();

    public NotificationCenter()
    {

    }

	// Singleton
	private static readonly NotificationCenter _singleton = new NotificationCenter();

    public static NotificationCenter DefaultCenter()
	{
		return _singleton;
	}

    public void addObserver(object sender, string name, NotifyEventHandler callback)
    {
        // Get group
        NotificationGroup notiGroup;
        if (_notiTable.ContainsKey(name))
        {
            notiGroup = _notiTable[name];
        }
        else
        {
            notiGroup = new NotificationGroup();
            _notiTable[name] = notiGroup;
        }
        // Save the observer
        if (notiGroup.scPairs.ContainsKey(sender))
        {
            // Repeated registration by the same sender for the same name appends to its delegate,
            // so registering one callback twice invokes it twice per post.
            notiGroup.scPairs[sender] += callback;
        }
        else
        {
            notiGroup.scPairs[sender] = callback;
        }
    }


    public void postNotification(string name, Hashtable userInfo = null)
    {
		if (!_notiTable.ContainsKey(name))
		{
			return;
		}
        var notiGrp = _notiTable[name];
        // Names with no group return early, including names whose group was emptied and removed.
        if (notiGrp == null)
        {
            return;
        }
        var notify = new Notification();
        notify.userInfo = userInfo;

        // Invoke callback(s)
        Loom.QueueOnMainThread(()=>{
            // ToArray copies the delegates before invoking them, so a callback can add or remove
            // observers without breaking the loop.
            foreach (var callback in notiGrp.scPairs.Values.ToArray())
            {
                callback.Invoke(notify);
            }
        });
    }


    public void removeObserver(object sender, string name)
    {
		if (!_notiTable.ContainsKey(name))
		{
			return;
		}
        var notiGrp = _notiTable[name];
        notiGrp.scPairs.Remove(sender);
        // Drops the whole name once its last sender is gone.
        if (notiGrp.scPairs.Count == 0)
        {
            _notiTable.Remove(name);
        }
    }

    public void removeObserver(object sender)
    {
        // Remove the Observer(Sender) from all observerLists that it exists
        foreach (var key in _notiTable.Keys)
        {
            // Unlike the two-argument overload, this leaves emptied groups in the table. Posting
            // such a name then invokes nothing.
            var notiGroup = _notiTable[key];
            notiGroup.scPairs.Remove(sender);
        }
    }
}
