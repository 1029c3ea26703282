using UnityEngine;

public class AdMobWrapper : MonoBehaviour {

	public AdmobAdAgent m_adMobAdAgentPrefab;
	public AdmobAdListener m_adMobAdListenerPrefab;

    private static AdMobWrapper m_instance;
    public static AdMobWrapper Instance {
        get {
            return m_instance;
        }
    }
    
    /// <summary>
    /// Only the first wrapper spawns the agent and listener and survives scene loads; a second one
    /// leaves Instance unchanged.
    /// </summary>
    private void Awake() {
        if (m_instance == null) {
            m_instance = this;

			Instantiate(m_adMobAdAgentPrefab);
			Instantiate(m_adMobAdListenerPrefab);
            DontDestroyOnLoad(this); // Keep alive.
        }
    }

    public void ShowAds() {
		AdmobAd.Instance().ShowBannerAd();
    }

    public void HideAds() {
		AdmobAd.Instance().HideBannerAd();
    }
}
