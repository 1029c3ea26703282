/// <summary>
/// Implements IPlayerPrefs by forwarding every call unchanged to SecuredPlayerPrefs, so values are
/// stored and read through that class rather than through PlayerPrefs directly. SetSecretKey is
/// passed on as well, and whether reads and writes need it called first is up to
/// SecuredPlayerPrefs, not this class.
/// </summary>
public class EncryptedPlayerPrefs : IPlayerPrefs {
    public void SetSecretKey(string key)
    {
        SecuredPlayerPrefs.SetSecretKey(key);
    }

    public void SetInt(string key, int value)
    {
        SecuredPlayerPrefs.SetInt(key, value);
    }

    public void SetString(string key, string value)
    {
        SecuredPlayerPrefs.SetString(key, value);
    }

    public void SetStringArray(string key, string[] value)
    {
        SecuredPlayerPrefs.SetStringArray(key, value);
    }

    public int GetInt(string key, int defalutValue)
    {
        return SecuredPlayerPrefs.GetInt(key, defalutValue);
    }

    public string GetString(string key, string defaultValue)
    {
        return SecuredPlayerPrefs.GetString(key, defaultValue);
    }

    public void Save()
    {
        SecuredPlayerPrefs.Save();
    }

    public string[] GetStringArray(string key, string[] defalutValue)
    {
        return SecuredPlayerPrefs.GetStringArray(key, defalutValue);
    }
}
