/*
 * Updates the gameplay HUD: adds earned XP to a running total and shows it, shows the points still
 * needed for the selected level, toggles the drive button and grants rewarded-video coins.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gameplay HUD: XP bar, the level's target, the drive button, and the gift reward.
/// </summary>
public class EventHandler : SingeltonBase<EventHandler>
{
    public bool boosterActive;
    public GameObject carToDrive;
    public GameObject carDriveButton;
    public Text xpText;
    public Text targetText;
    int xpEarned;

    public void carDriveButtonAvaliability(bool available)
    {
        carDriveButton.SetActive(available);
    }

    public void XpBarReward(int xp)
    {
        xpEarned += xp;
        xpText.text = xpEarned.ToString();
    }

    public void TargetLeftTextVariations()
    {
        // With a target of 10 and a score of 7 the text shows 3 left; at 10 or above it shows the
        // reached message.
        int pointsLeft = Constants.targetsPerLevel[0, Variables.selectedLevel] - SingletonForScripts<Refrences>.Instance.score;
        targetText.text = pointsLeft > 0 ? "还需" + pointsLeft + "分" : "目标达成！";
    }

    public void ApplyGift()
    {
        UserPrefs.coins += Constants.REWARDED_VIDEO_COINS_AWARD;
        UserPrefs.Save();
    }
}
