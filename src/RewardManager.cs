using UnityEngine;

/// <summary>
/// The rewards that a finished rewarded ad grants.
/// </summary>
public class RewardManager : MonoBehaviour
{
    public void unlockFreeMode()
    {
        UserPrefs.isFreeModeUnlocked = true;
        UserPrefs.Save();
    }

    public void AdBasedUnlockLevel()
    {
        UserPrefs.unlockedLevels[Variables.selectedLevel] = true;
        UserPrefs.Save();
    }

    public void awardCoins()
    {
        UserPrefs.coins += Constants.REWARDED_VIDEO_COINS_AWARD;
        UserPrefs.Save();
    }
}
