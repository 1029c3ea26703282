// Small working replacement for the SecuredPlayerPrefs store asset, which is not served: each value
// is encrypted with AES under a key made from the secret key and kept in PlayerPrefs.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using UnityEngine;

public static class SecuredPlayerPrefs {
    private static byte[] m_key = SHA256.HashData(new byte[0]);

    public static void SetSecretKey(string key) {
        m_key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
    }

    public static void SetInt(string key, int value) {
        SetString(key, value.ToString());
    }

    public static void SetString(string key, string value) {
        using (Aes aes = Aes.Create()) {
            aes.Key = m_key;
            byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV);
            PlayerPrefs.SetString(key, Convert.ToBase64String(aes.IV) + ":" + Convert.ToBase64String(cipher));
        }
    }

    public static void SetStringArray(string key, string[] value) {
        SetString(key, JsonSerializer.Serialize(value));
    }

    public static int GetInt(string key, int defaultValue) {
        return PlayerPrefs.HasKey(key) ? int.Parse(GetString(key, null)) : defaultValue;
    }

    public static string GetString(string key, string defaultValue) {
        if (!PlayerPrefs.HasKey(key)) {
            return defaultValue;
        }
        string[] parts = PlayerPrefs.GetString(key).Split(':');
        using (Aes aes = Aes.Create()) {
            aes.Key = m_key;
            return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(parts[1]), Convert.FromBase64String(parts[0])));
        }
    }

    public static string[] GetStringArray(string key, string[] defaultValue) {
        return PlayerPrefs.HasKey(key) ? JsonSerializer.Deserialize<string[]>(GetString(key, null)) : defaultValue;
    }

    public static void Save() {
        PlayerPrefs.Save();
    }
}
