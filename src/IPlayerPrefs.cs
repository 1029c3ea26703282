/// <summary>
/// Key-value store contract for ints, strings and string arrays; each getter takes a default value
/// argument.
/// </summary>
public interface IPlayerPrefs
{
    void SetSecretKey(string key);

    void SetInt(string key, int value);
    void SetString(string key, string value);
    void SetStringArray(string key, string[] value);

    int GetInt(string key, int  defalutValue);
    string GetString(string key, string defaultValue);
    string[] GetStringArray(string key, string[] defalutValue);

    void Save();
}
