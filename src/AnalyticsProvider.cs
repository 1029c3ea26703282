using UnityEngine;

public class AnalyticsProvider : MonoBehaviour
{
	public IAnalytics m_analyticsPrefab;

    private static IAnalytics m_analytics;

    /// <summary>
    /// Null until Awake runs; a later provider's Awake keeps the one that survived the scene load.
    /// </summary>
    public static IAnalytics Analytics {
        get {
            return m_analytics;
        }
    }

	private void Awake() {
        if (m_analytics == null) {
            m_analytics = (IAnalytics)Instantiate(m_analyticsPrefab);
        }
    }
}
