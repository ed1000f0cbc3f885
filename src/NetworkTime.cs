using System;

/// <summary>
/// The clock the game compares due times with. Due times come from the server as UTC timestamps
/// and are turned into local time (Utils.utcSecondsToDate), so Now is local time as well.
/// </summary>
public static class NetworkTime
{
    public static DateTime Now
    {
        get { return DateTime.Now; }
    }
}
