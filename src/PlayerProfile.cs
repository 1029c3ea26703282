using Parse;

public class PlayerProfile : ParseObject
{
    public const string CoinsKey = "Coins";
    public const string RateMeStatusKey = "RateMeStatus";

    public string RateMeStatus { get; set; }
    public int Coins { get; set; }

    /// <summary>
    /// Writes the coins and the rate-me status to the player prefs and saves them.
    /// </summary>
    public void SaveProfile()
    {
        IPlayerPrefs prefs = PersistentDataProvider.instance.playerPrefs;
        prefs.SetInt(CoinsKey, Coins);
        prefs.SetString(RateMeStatusKey, RateMeStatus);
        prefs.Save();
    }
}
