/*
 * Abstract analytics backend as a component, so a prefab can supply the implementation.
 */
using UnityEngine;

public abstract class IAnalytics : MonoBehaviour
{
	public abstract void TrackEvent(BaseAnalyticsEvent analyticsEvent);
	public abstract void SetUserId(string userId);
	public abstract void SetUserData(string deviceName, string deviceModel, string deviceType);
}
