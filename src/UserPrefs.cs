/*
 * Loads every setting from PlayerPrefs in the static initializers, before the class is first used;
 * callers then change the fields in memory and call Save, which writes them all back and flushes
 * PlayerPrefs. Booleans are stored as 1 or 0, and each array entry is stored under its own key,
 * the name plus its index.
 */
using UnityEngine;

/// <summary>
/// The player's saved settings and progress: read from PlayerPrefs when first used, written back by
/// Save.
/// </summary>
public static class UserPrefs
{
    public static bool isSound = GetBool("isSound", true);
    public static bool isMusic = GetBool("isMusic", true);
    public static bool isRatesUS = GetBool("isRatesUS", false);
    public static bool isFreeModeUnlocked = GetBool("isFreeModeUnlocked", false);
    public static int coins = PlayerPrefs.GetInt("coins", 0);
    public static int currentQuest = PlayerPrefs.GetInt("currentQuest", 0);
    public static int questProgress = PlayerPrefs.GetInt("questProgress", 0);
    // The first texture and the first level need no unlocking.
    public static bool[] playerTextures = GetBools("playerTexture", Constants.PLAYER_PRICES.Length);
    public static bool[] unlockedLevels = GetBools("unlockedLevel", Constants.NUMBER_OF_LEVELS);

    public static void Save()
    {
        SetBool("isSound", isSound);
        SetBool("isMusic", isMusic);
        SetBool("isRatesUS", isRatesUS);
        SetBool("isFreeModeUnlocked", isFreeModeUnlocked);
        PlayerPrefs.SetInt("coins", coins);
        PlayerPrefs.SetInt("currentQuest", currentQuest);
        PlayerPrefs.SetInt("questProgress", questProgress);
        for (int i = 0; i < playerTextures.Length; i++)
        {
            // Index 2 is stored under playerTexture2, the same key GetBools reads.
            SetBool("playerTexture" + i, playerTextures[i]);
        }
        for (int i = 0; i < unlockedLevels.Length; i++)
        {
            SetBool("unlockedLevel" + i, unlockedLevels[i]);
        }
        PlayerPrefs.Save();
    }

    static bool GetBool(string key, bool defaultValue)
    {
        // Only a stored 1 reads as true; 0, 2 or any other value reads false.
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    static bool[] GetBools(string key, int count)
    {
        bool[] values = new bool[count];
        for (int i = 0; i < count; i++)
        {
            // A missing key makes only index 0 true; a saved 0 still locks it.
            values[i] = GetBool(key + i, i == 0);
        }
        return values;
    }

    static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
