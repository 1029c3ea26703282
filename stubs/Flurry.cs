// Plain stand-in for the Flurry analytics plug-in, a service that is not rebuilt: the agent and
// listener are empty components, and what is tracked is logged to the console.
using System.Collections.Generic;
using UnityEngine;

public class FlurryAnalyticsAgent : MonoBehaviour {
}

public class FlurryAnalyticsListener : MonoBehaviour {
}

public class FlurryAnalytics {
    private static FlurryAnalytics m_instance = new FlurryAnalytics();

    public static FlurryAnalytics Instance() {
        return m_instance;
    }

    public void LogEvent(string eventName, Dictionary<string, string> parameters, bool timed) {
        string line = "Flurry: event " + eventName;
        foreach (KeyValuePair<string, string> parameter in parameters) {
            line += " " + parameter.Key + "=" + parameter.Value;
        }
        Debug.Log(timed ? line + " (timed)" : line);
    }

    public void SetUserId(string userId) {
        Debug.Log("Flurry: user id " + userId);
    }
}
