/*
 * Implements IAnalytics on top of the Flurry plugin. It creates the plugin's agent and listener
 * objects in Awake and survives scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlurryAnalyticsWrapper : IAnalytics
{
	public FlurryAnalyticsAgent m_flurryAnalyticsAgentPrefab;
	public FlurryAnalyticsListener m_flurryAnalyticsListenerPrefab;

	private void Awake() {
		Instantiate(m_flurryAnalyticsAgentPrefab);
		Instantiate(m_flurryAnalyticsListenerPrefab);
        DontDestroyOnLoad(this);
    }

	public override void TrackEvent(BaseAnalyticsEvent analyticsEvent) {
        Debug.Log("Tracking event: " + analyticsEvent.Category);
        // Parameters become a dictionary, so a repeated parameter name makes Dictionary.Add throw;
        // each name must be unique within an event.
        Dictionary<string, string> dictionaryParams = new Dictionary<string, string>();
        foreach (KeyValuePair<string, string> parameter in analyticsEvent.Parameters) {
            dictionaryParams.Add(parameter.Key, parameter.Value);
        }
        FlurryAnalytics.Instance().LogEvent(analyticsEvent.Category, dictionaryParams, false);
	}

	public override void SetUserId(string userId) {
        FlurryAnalytics.Instance().SetUserId(userId);
	}

	public override void SetUserData(string deviceName, string deviceModel, string deviceType) {
	}
}
