// Stand-in for the analytics service: it keeps the tracking id and site, and prints each event through
// Debug.Log; it sends nothing.
using UnityEngine;

public static class GoogleAnalyticsHelper
{
    static string trackingId;
    static string site;

    public static void Settings(string id, string url)
    {
        trackingId = id;
        site = url;
    }

    public static void logEventHelper(string category, string action, int value)
    {
        Debug.Log("analytics " + trackingId + " " + site + ": " + category + " " + action + " " + value);
    }
}
