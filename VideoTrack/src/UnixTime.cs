using System;

/// <summary>
/// Converts between Unix time (seconds since 1970-01-01 00:00 UTC) and UTC DateTime.
/// </summary>
public class UnixTime
{
    static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static DateTime FromUnixTime(int unixTime)
    {
        return UNIX_EPOCH.AddSeconds(unixTime);
    }

    public static long ToUnixTime(DateTime dateTime)
    {
        return (long)(dateTime.ToUniversalTime() - UNIX_EPOCH).TotalSeconds;
    }
}
