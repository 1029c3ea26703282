/*
 * Service tests cover saved preferences, the rate-me flow, analytics and ads. Each test checks
 * values read back after a save, or lines written to the captured console output. Profile tests
 * save through the profile, then call ReloadProfile so that the assertions see only what was
 * stored.
 */
using UnityEngine;
using Xunit;

public class ServiceTests : SceneTest
{
    [Fact]
    public void PersistentPrefsKeepValuesAcrossSaveAndReload()
    {
        Add<PersistentDataProvider>();
        Host.RunFrame(0f, false);
        IPlayerPrefs prefs = PersistentDataProvider.instance.playerPrefs;
        prefs.SetInt("Coins", 7);
        prefs.SetString("Animal", "tiger");
        prefs.SetStringArray("Owned", new string[] { "bird", "boar" });
        // An empty array is saved here, and it reads back as one empty string, not as an empty
        // array.
        prefs.SetStringArray("Empty", new string[0]);
        prefs.Save();
        // Clearing and adding a new provider makes the next reads come from what Save wrote, not
        // from values held in memory.
        Host.Clear();
        Add<PersistentDataProvider>();
        Host.RunFrame(0f, false);
        prefs = PersistentDataProvider.instance.playerPrefs;

        Assert.Equal(7, prefs.GetInt("Coins", 0));
        Assert.Equal("tiger", prefs.GetString("Animal", null));
        Assert.Equal(new string[] { "bird", "boar" }, prefs.GetStringArray("Owned", null));
        Assert.Equal(new string[] { "" }, prefs.GetStringArray("Empty", null));
        // For keys that were never set, each getter returns the default it was given.
        Assert.Equal(-1, prefs.GetInt("Missing", -1));
        Assert.Equal("none", prefs.GetString("Missing", "none"));
        Assert.Null(prefs.GetStringArray("Missing", null));
    }

    [Fact]
    public void EncryptedPrefsRoundTripThroughSecuredPrefs()
    {
        IPlayerPrefs prefs = new EncryptedPlayerPrefs();
        prefs.SetSecretKey("secret");
        prefs.SetInt("Coins", 42);
        prefs.SetString("Status", "Rated");
        // The "|" inside an element must survive the round trip, so the array's stored form keeps
        // element boundaries apart from this character.
        prefs.SetStringArray("Owned", new string[] { "a|b", "c" });
        prefs.Save();
        Host.Clear();

        Assert.Equal(42, prefs.GetInt("Coins", 0));
        Assert.Equal("Rated", prefs.GetString("Status", null));
        Assert.Equal(new string[] { "a|b", "c" }, prefs.GetStringArray("Owned", null));
        Assert.Equal(5, prefs.GetInt("Missing", 5));
        // The raw PlayerPrefs value stored under the same key does not contain the plain text, so
        // the value is stored encoded.
        Assert.DoesNotContain("Rated", PlayerPrefs.GetString("Status"));
    }

    [Fact]
    public void RatingSavesRewardTracksAndOpensStore()
    {
        AddProfile();
        AddAnalytics();
        Host.RunFrame(0f, false);
        // Choosing to rate stores Rated, pays 25 coins, tracks the choice and opens an https store
        // link, and all of this must be saved before ReloadProfile can see it.
        RateMe.GoToRatePage();
        PlayerProfile profile = ReloadProfile();

        Assert.Equal(RateMeStatusType.Rated, profile.RateMeStatus);
        Assert.Equal(25, profile.Coins);
        Assert.Contains("Flurry: event RateMe Choice=Rated", Output);
        Assert.Contains("OpenURL: https://", Output);
    }

    [Fact]
    public void NeverIsStoredAndLaterOnlyTracked()
    {
        AddProfile();
        AddAnalytics();
        Host.RunFrame(0f, false);
        // Never is saved as the status, and the Later call after it is tracked but does not
        // replace that status; neither call pays coins or opens a link.
        RateMe.SetNeverShowAgain();
        RateMe.SetLater();
        PlayerProfile profile = ReloadProfile();

        Assert.Equal(RateMeStatusType.Never, profile.RateMeStatus);
        Assert.Equal(0, profile.Coins);
        Assert.Contains("Choice=Never", Output);
        Assert.Contains("Choice=Later", Output);
        Assert.DoesNotContain("OpenURL", Output);
    }

    [Fact]
    public void ParseSubclassInitializerRegistersPlayerProfile()
    {
        Add<ParseSubclassInitializer>();
        Host.RunFrame(0f, false);

        Assert.Contains("Parse: registered subclass PlayerProfile", Output);
    }

    [Fact]
    public void AnalyticsSpawnsFlurryAndTracksEvents()
    {
        AddAnalytics();
        // Adding the analytics setup twice still leaves one wrapper, one agent and one listener
        // after the frame.
        AddAnalytics();
        Host.RunFrame(0f, false);
        IAnalytics analytics = AnalyticsProvider.Analytics;
        analytics.TrackEvent(new PlayGameEvent("bird"));
        analytics.TrackEvent(new GameOverEvent(12.345f, 10, 3, 60));
        analytics.TrackEvent(new RateMeEvent(RateMeStatusType.Later));
        analytics.TrackEvent(new ShareEvent());
        analytics.SetUserId("player-1");

        Assert.Single(Object.FindObjectsOfType<FlurryAnalyticsWrapper>());
        Assert.Single(Object.FindObjectsOfType<FlurryAnalyticsAgent>());
        Assert.Single(Object.FindObjectsOfType<FlurryAnalyticsListener>());
        Assert.Contains("Flurry: event PlayGame AnimalType=bird\n", Output);
        // A play time of 12.345 is written with two decimals as 12.35, using the invariant culture
        // set by the base class.
        Assert.Contains("Flurry: event GameOver PlayTime=12.35 Points=10 Coins=3 AverageFps=60\n", Output);
        Assert.Contains("Flurry: event RateMe Choice=Later\n", Output);
        Assert.Contains("Flurry: event Share\n", Output);
        Assert.Contains("Flurry: user id player-1", Output);
        ShareEvent repeated = new ShareEvent();
        repeated.AddParam("Name", "a");
        repeated.AddParam("Name", "b");
        // Adding the same parameter name twice makes tracking throw ArgumentException, as adding a
        // duplicate key to a dictionary does.
        Assert.Throws<System.ArgumentException>(() => analytics.TrackEvent(repeated));
    }

    [Fact]
    public void AdMobWrapperSpawnsAgentsAndShowsBanner()
    {
        AdMobWrapper ads = null;
        for (int i = 0; i < 2; ++i)
        {
            AdMobWrapper wrapper = Add<AdMobWrapper>();
            wrapper.m_adMobAdAgentPrefab = Host.Prefab("AdAgent").AddComponent<AdmobAdAgent>();
            wrapper.m_adMobAdListenerPrefab = Host.Prefab("AdListener").AddComponent<AdmobAdListener>();
            // The first wrapper added is the one that must remain the instance; the second must
            // not spawn another agent or listener.
            ads = ads ?? wrapper;
        }
        Host.RunFrame(0f, false);

        Assert.Same(ads, AdMobWrapper.Instance);
        Assert.Single(Object.FindObjectsOfType<AdmobAdAgent>());
        Assert.Single(Object.FindObjectsOfType<AdmobAdListener>());
        ads.ShowAds();
        Assert.True(AdmobAd.Instance().BannerShown);
        ads.HideAds();
        Assert.False(AdmobAd.Instance().BannerShown);
    }
}
