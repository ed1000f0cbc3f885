/*
 * Notification carries an optional userInfo table; NotificationGroup maps each sender to its
 * combined callback.
 */
using System.Collections.Generic;
using UnityEngine;


public class Notification
{
	public System.Collections.Hashtable userInfo;
}

public class NotificationGroup
{
	public Dictionary<object,NotifyEventHandler> scPairs = new Dictionary<object, NotifyEventHandler>();
}
