/*
 * Stores ints in PlayerPrefs with a check value under key + "_h". GetInt returns the stored value
 * only when the check matches and 0 otherwise, so an edited or missing entry reads as 0.
 */
using UnityEngine;

public static class SecurePlayerPref
{
    public static int GetInt(string key)
    {
        int value = PlayerPrefs.GetInt(key);
        return PlayerPrefs.GetInt(key + "_h") == Check(key, value) ? value : 0;
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.SetInt(key + "_h", Check(key, value));
    }

    static int Check(string key, int value)
    {
        // An xor-then-multiply hash over the text "key=value" plus a fixed suffix; the
        // multiplication wraps around in C#'s default unchecked context.
        int hash = -2128831035;
        foreach (char c in key + "=" + value + "/MyLovelyCheese")
            hash = (hash ^ c) * 16777619;
        return hash;
    }
}
