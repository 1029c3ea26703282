// Plain stand-in for the AdMob plug-in, an ad service that is not rebuilt: the agent and listener
// are empty components, and the banner only keeps and logs whether it shows.
using UnityEngine;

public class AdmobAdAgent : MonoBehaviour {
}

public class AdmobAdListener : MonoBehaviour {
}

public class AdmobAd {
    private static AdmobAd m_instance = new AdmobAd();

    public bool BannerShown { get; private set; }

    public static AdmobAd Instance() {
        return m_instance;
    }

    public void ShowBannerAd() {
        BannerShown = true;
        Debug.Log("AdMob: banner shown");
    }

    public void HideBannerAd() {
        BannerShown = false;
        Debug.Log("AdMob: banner hidden");
    }
}
