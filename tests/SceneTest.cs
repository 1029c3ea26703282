using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, fresh PlayerPrefs in a folder of its own and captured
/// console output.
/// </summary>
public abstract class SceneTest : System.IDisposable
{
    private StringWriter m_output = new StringWriter();
    private TextWriter m_console = System.Console.Out;

    protected SceneTest()
    {
        System.Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory().FullName);
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Host.Clear();
        System.Console.SetOut(m_output);
    }

    protected string Output
    {
        get { return m_output.ToString(); }
    }

    public void Dispose()
    {
        System.Console.SetOut(m_console);
        Host.Clear();
    }

    protected static T Add<T>() where T : Component
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    protected static void AddProfile()
    {
        Add<PersistentDataProvider>();
        Add<PlayerDataManager>();
    }

    /// <summary>
    /// A restart of the program: the profile is loaded again from what was saved.
    /// </summary>
    protected static PlayerProfile ReloadProfile()
    {
        Host.Clear();
        AddProfile();
        Host.RunFrame(0f, false);
        return PlayerDataManager.instance.currentProfile;
    }

    protected static void AddAnalytics()
    {
        FlurryAnalyticsWrapper wrapper = Host.Prefab("Flurry").AddComponent<FlurryAnalyticsWrapper>();
        wrapper.m_flurryAnalyticsAgentPrefab = Host.Prefab("FlurryAgent").AddComponent<FlurryAnalyticsAgent>();
        wrapper.m_flurryAnalyticsListenerPrefab = Host.Prefab("FlurryListener").AddComponent<FlurryAnalyticsListener>();
        Add<AnalyticsProvider>().m_analyticsPrefab = wrapper;
    }
}
