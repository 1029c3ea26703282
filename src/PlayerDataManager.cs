/// <summary>
/// Gives the current profile. AwakeImpl builds it after the base AwakeImpl, from
/// PersistentDataProvider's player prefs: coins default to 0 and the rate-me status to an empty
/// string when their keys are absent. Until then the profile is null.
/// </summary>
public class PlayerDataManager : Singleton<PlayerDataManager>
{
    private PlayerProfile mCurrentProfile;

    public PlayerProfile currentProfile
    {
        get
        {
            return mCurrentProfile;
        }
    }

    /// <summary>
    /// Loads the profile that PlayerProfile.SaveProfile stored; needs PersistentDataProvider awake
    /// first.
    /// </summary>
    protected override void AwakeImpl()
    {
        base.AwakeImpl();
        IPlayerPrefs prefs = PersistentDataProvider.instance.playerPrefs;
        mCurrentProfile = new PlayerProfile();
        mCurrentProfile.Coins = prefs.GetInt(PlayerProfile.CoinsKey, 0);
        mCurrentProfile.RateMeStatus = prefs.GetString(PlayerProfile.RateMeStatusKey, "");
    }
}
