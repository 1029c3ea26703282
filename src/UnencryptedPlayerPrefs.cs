/*
 * Implements IPlayerPrefs on Unity's PlayerPrefs, storing a string array as one string joined by
 * '|' and splitting it back on read; getters return the caller's default when the key is absent.
 */
using UnityEngine;
using System;
using System.Text;

public class UnencryptedPlayerPrefs : IPlayerPrefs
{

    private static char DELIMITER = '|';

    public void SetSecretKey(string key)
    {
        // not used
    }
    public void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    public void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    public void SetStringArray(string key, string[] value)
    {
        string valueToStore = Pack(value, DELIMITER); 
        PlayerPrefs.SetString(key, valueToStore);
    }

    public int GetInt(string key, int defalutValue)
    {
        // Checked first so that an absent key yields defalutValue rather than PlayerPrefs' own
        // default of 0.
        if (!PlayerPrefs.HasKey(key))
        {
            return defalutValue;
        }
        return PlayerPrefs.GetInt(key);
    }

    public string GetString(string key, string defaultValue)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return defaultValue;
        }
        return PlayerPrefs.GetString(key);
    }

    public void Save()
    {
        PlayerPrefs.Save();
    }

    public string[] GetStringArray(string key, string[] defalutValue)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return defalutValue;
        }
        string storedValue = PlayerPrefs.GetString(key);
        return Unpack(storedValue, DELIMITER);
    }

    /// <summary>
    /// For {"a","b","c"} this builds "a|b|c"; an empty array gives an empty string.
    /// </summary>
    private string Pack(string[] array, char delimiter)
    {
        string retVal = String.Empty;
        for (int i = 0; i < array.Length; ++i)
        {
            if (i < array.Length - 1)
            {
                retVal += array[i] + delimiter;
            }
            else
            {
                retVal += array[i];
            }
        }

        return retVal;
    }

    /// <summary>
    /// Reverses Pack: "a|b|c" splits into three items, and an empty stored string yields a
    /// one-element array holding an empty string.
    /// </summary>
    private string[] Unpack(string str, char delimiter)
    {
        return str.Split(delimiter);
    }
}
