// Stand-in for the AppsFlyer SDK (install attribution, which can't be reached here): it records
// the events it is sent.
using System;
using System.Collections.Generic;

namespace AppsFlyerStandIn
{
    public static class AppsFlyerSdk
    {
        public static readonly List<string> Events = new List<string>();

        public static void TrackEvent(string eventName, Dictionary<string, string> eventValues)
        {
            Events.Add(eventName);
            Console.WriteLine("AppsFlyer event: " + eventName);
        }
    }
}
