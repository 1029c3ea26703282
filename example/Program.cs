/*
 * Sets up the scene by hand and wakes it with one frame, then lays out the level, cameras and UI
 * around the chosen runner and drives 600 frames. Each frame moves the runner and then calls
 * Host.RunFrame. Chosen frames start a shake and a blink, tap the rate-me button and clear coins
 * behind the runner. It prints the final state and exits 0, or 1 when the factory gives no runner.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the scene that the scripts expect, sets their Inspector fields, runs
/// frames and makes the calls of the game code that is not in this project.
/// </summary>
public class Program
{
    private const int FramesPerSecond = 30;
    /// <summary>
    /// Each frame is 1/30 s. With RunnerSpeed 30 the runner moves 30 × 1/30 = 1 unit of z per
    /// frame, so it reaches 600 after the 600 frames, which last about 20 seconds.
    /// </summary>
    private const float DeltaTime = 1f / FramesPerSecond;
    private const float RunnerSpeed = 30f;
    private const int Frames = 600;

    /// <summary>
    /// The object joins the scene at once, but a behaviour added this way gets Awake only in the
    /// next RunFrame, so the caller can set its fields first.
    /// </summary>
    private static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    public static int Main(string[] args)
    {
        string animalType = args.Length > 0 ? args[0] : "bird";

        // Order matters: Host wakes behaviours in the order their objects were added, and
        // PlayerDataManager reads PersistentDataProvider's player prefs in its AwakeImpl.
        Add<PersistentDataProvider>("PersistentDataProvider");
        Add<PlayerDataManager>("PlayerDataManager");
        Add<ParseSubclassInitializer>("ParseSubclassInitializer");
        // These are built as prefabs, outside the scene, so they get no messages themselves; only
        // copies made with Instantiate do.
        FlurryAnalyticsWrapper flurry = Host.Prefab("FlurryAnalyticsWrapper").AddComponent<FlurryAnalyticsWrapper>();
        flurry.m_flurryAnalyticsAgentPrefab = Host.Prefab("FlurryAnalyticsAgent").AddComponent<FlurryAnalyticsAgent>();
        flurry.m_flurryAnalyticsListenerPrefab = Host.Prefab("FlurryAnalyticsListener").AddComponent<FlurryAnalyticsListener>();
        Add<AnalyticsProvider>("AnalyticsProvider").m_analyticsPrefab = flurry;
        AdMobWrapper ads = Add<AdMobWrapper>("AdMobWrapper");
        ads.m_adMobAdAgentPrefab = Host.Prefab("AdmobAdAgent").AddComponent<AdmobAdAgent>();
        ads.m_adMobAdListenerPrefab = Host.Prefab("AdmobAdListener").AddComponent<AdmobAdListener>();
        AnimalFactory factory = Add<AnimalFactory>("AnimalFactory");
        foreach (string animal in new string[] { "tiger", "rhino", "raccoon", "gorilla", "elephant", "panda", "lizard", "boar", "bird" })
        {
            // Sets the public field m_<animal>ModelPrefab, for example m_tigerModelPrefab. If no
            // field has that name, GetField gives null and the SetValue call throws.
            typeof(AnimalFactory).GetField("m_" + animal + "ModelPrefab").SetValue(factory, Host.Prefab(animal));
        }
        CoinsManager coins = Add<CoinsManager>("CoinsManager");
        coins.m_coinPrefab = Host.Prefab("Coin").AddComponent<Coin>();
        // Frame zero wakes, starts and updates every behaviour in the scene so far, so
        // PlayerDataManager has woken before its profile is read below.
        Host.RunFrame(0f, false);
        PlayerProfile profile = PlayerDataManager.instance.currentProfile;
        Console.WriteLine("Profile loaded: " + profile.Coins + " coins, rate-me status '" + profile.RateMeStatus + "'");

        GameObject runner = factory.Create(animalType);
        if (runner == null)
        {
            Console.WriteLine("AnimalFactory has no animal '" + animalType + "'");
            return 1;
        }
        Console.WriteLine("Runner: " + runner.name);

        // Everything from here on is added after the first frame, so it wakes at the start of
        // frame 1, after these fields are set.
        ChunkController level = Add<ChunkController>("Level");
        level.m_trackingObject = runner.transform;
        level.m_chunks = new GameObject[] { new GameObject("Chunk1"), new GameObject("Chunk2") };
        BackgroundCamera backgroundCamera = Add<BackgroundCamera>("BackgroundCamera");
        backgroundCamera.m_trackingObject = runner.transform;
        ChunkCamera chunkCamera = Add<ChunkCamera>("ChunkCamera");
        chunkCamera.m_trackingObject = runner.transform;
        BackgroundRenderer background = Add<BackgroundRenderer>("BackgroundRenderer");
        background.m_camera = Add<Camera>("BackgroundView");
        // Host sends OnPreRender and OnPostRender only to behaviours whose object holds a Camera,
        // so DisableFog, like AnimalScreenshot below, shares an object with one.
        background.m_camera.gameObject.AddComponent<DisableFog>();
        background.m_skyPlane = Add<Renderer>("SkyPlane").gameObject;
        background.m_rocksPlane = Add<Renderer>("RocksPlane").gameObject;
        UILabel fpsLabel = Add<UILabel>("FPSLabel");
        fpsLabel.gameObject.AddComponent<FPSCounter>();
        Add<UIPanel>("Panel").gameObject.AddComponent<AlphaAnimProxy>().m_alpha = 0.5f;
        Curtains curtains = Add<Curtains>("Curtains");
        curtains.m_texture = curtains.gameObject.AddComponent<UITexture>();
        curtains.BlinkFinished += (sender, data) => Console.WriteLine("Blink finished: " + data);
        CamShake shake = Add<CamShake>("CamShake");
        shake.ShakeFinished += (sender, data) => Console.WriteLine("Shake finished: " + data);
        ButtonBehavior rateButton = Add<ButtonBehavior>("RateMeButton");
        rateButton.Pressed += (sender, e) => Console.WriteLine("Rate-me button pressed");
        rateButton.Clicked += (sender, e) => RateMe.GoToRatePage();
        Add<Camera>("ScreenshotCamera").gameObject.AddComponent<AnimalScreenshot>().m_renderTexture = new RenderTexture(256, 256, 24);

        AnalyticsProvider.Analytics.TrackEvent(new PlayGameEvent(animalType));
        ads.ShowAds();
        coins.CreateRandomCoinColumn(0f, 2f, 4, 30f, 0.5f);
        // The fourth argument is 600 × 1/30 × 30 + 50 = 650, which is 50 past the z that the loop
        // moves the runner to.
        coins.CreateRandomCoinColumn(0f, 2f, 4, Frames * DeltaTime * RunnerSpeed + 50f, 1f);
        // The runner moves before RunFrame, so components given its transform see the new z in
        // that frame's Update. Frame 200 holds the left button down for that one frame only,
        // because RunFrame clears it at its end.
        for (int frame = 1; frame <= Frames; ++frame)
        {
            runner.transform.position += new Vector3(0f, 0f, RunnerSpeed * DeltaTime);
            Host.RunFrame(DeltaTime, frame == 200);
            if (frame == 10)
            {
                shake.Shake(background.m_camera.transform, 0.5f, 2f, "background camera");
                curtains.Blink(Color.black, 0.2f, 0.3f, "black");
            }
            else if (frame == 100)
            {
                rateButton.OnPress(true);
                rateButton.OnPress(false);
                rateButton.OnClick();
            }
            else if (frame == 300)
            {
                coins.RemoveCoinsBeforePosition(runner.transform.position.z);
            }
        }
        ads.HideAds();
        // 600 × 1/30 gives about 20 seconds, and the cast truncates z toward zero.
        AnalyticsProvider.Analytics.TrackEvent(new GameOverEvent(Frames * DeltaTime, (int)runner.transform.position.z, profile.Coins, FramesPerSecond));

        Console.WriteLine("Runner z: " + runner.transform.position.z.ToString("0.00"));
        Console.WriteLine("Chunks z: " + level.m_chunks[0].transform.position.z + ", " + level.m_chunks[1].transform.position.z);
        Console.WriteLine("Background camera z: " + backgroundCamera.transform.position.z.ToString("0.00"));
        Console.WriteLine("Chunk camera z: " + chunkCamera.transform.position.z.ToString("0.00"));
        // Counts only Coin components in the scene; the coin prefab is outside the scene, so it is
        // not counted.
        Console.WriteLine("Coins left: " + UnityEngine.Object.FindObjectsOfType<Coin>().Length);
        Console.WriteLine("FPS label: " + fpsLabel.text);
        Console.WriteLine("Profile: " + profile.Coins + " coins, rate-me status '" + profile.RateMeStatus + "'");
        return 0;
    }
}
