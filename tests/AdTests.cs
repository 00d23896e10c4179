/*
 * Checks what ad results reported through UnityAdsHelper.ReportAdResult grant, show or change,
 * depending on which static Variables source flag is set. SceneWithAds gives each test a fresh
 * GameplayScene with zero coins and the UnityAdsExample listener. Each test then sets flags,
 * reports Finished, Failed or Skipped, and asserts on prefs, scene objects and cleared flags.
 * Flags and prefs are static, so later steps inside a test depend on what earlier steps left
 * behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests
{
    /// <summary>
    /// Coin asserts are written as multiples of this, so they hold whatever its value.
    /// </summary>
    const int award = Constants.REWARDED_VIDEO_COINS_AWARD;
    // The ad events are static, so UnityAdsExample starts once and its listeners serve every scene.
    static bool adsStarted;

    /// <summary>
    /// Coins are zeroed last so each test counts its awards from nothing; the listener is added
    /// only on the first call.
    /// </summary>
    static void SceneWithAds()
    {
        new GameplayScene();
        if (!adsStarted)
        {
            new GameObject("UnityAds").AddComponent<UnityAdsExample>();
            Host.Frame(0f);
            adsStarted = true;
        }
        UserPrefs.coins = 0;
    }

    static void Report(UnityAdsHelper.AdResult result)
    {
        UnityAdsHelper.ReportAdResult(result);
    }

    [Fact]
    public void FinishedAdPaysItsFirstSourceOnly()
    {
        SceneWithAds();
        UserPrefs.isFreeModeUnlocked = false;
        Variables.isFreeCoinsBtnSource = true;
        Report(UnityAdsHelper.AdResult.Finished);
        Assert.Equal(award, PlayerPrefs.GetInt("coins", 0));
        // The first report cleared the flag, so a second Finished with no source set leaves coins
        // at one award.
        Report(UnityAdsHelper.AdResult.Finished);
        Assert.Equal(award, UserPrefs.coins);

        // With three sources set at once, free mode unlocks and coins stay at one award, yet the
        // coin and gift flags are cleared too.
        Variables.isFreeModeBtnSource = true;
        Variables.isFreeCoinsBtnSource = true;
        Variables.isGiftBtnSource = true;
        Report(UnityAdsHelper.AdResult.Finished);
        Assert.True(UserPrefs.isFreeModeUnlocked);
        Assert.Equal(award, UserPrefs.coins);
        Assert.False(Variables.isFreeCoinsBtnSource || Variables.isGiftBtnSource);

        Variables.selectedLevel = 5;
        UserPrefs.unlockedLevels[5] = false;
        Variables.isLevelUnlockBtnFreeSource = true;
        Report(UnityAdsHelper.AdResult.Finished);
        Assert.True(UserPrefs.unlockedLevels[5]);
        // Put back to 0 for later tests; the gift then takes saved coins from one award to two.
        Variables.selectedLevel = 0;
        Variables.isGiftBtnSource = true;
        Report(UnityAdsHelper.AdResult.Finished);
        Assert.Equal(2 * award, PlayerPrefs.GetInt("coins", 0));

        Variables.selectedTextureIndex = 4;
        UserPrefs.playerTextures[4] = false;
        Variables.isTextureUnlockBtnSource = true;
        Report(UnityAdsHelper.AdResult.Finished);
        Assert.Equal(1, PlayerPrefs.GetInt("playerTexture4", 0));
        Assert.False(Variables.isTextureUnlockBtnSource);

        // With this menu present the unlock follows tempIndex 2, not selectedTextureIndex 4: only
        // lock 2 hides and texture 2 goes onto the model.
        PlayerChoiceHandler menu = new GameObject("PlayerSelection") { tag = "PlayerSelectionMenu" }.AddComponent<PlayerChoiceHandler>();
        menu.tempIndex = 2;
        menu.playerTextures = UserPrefs.playerTextures.Select(_ => new Texture2D(64, 64)).ToArray();
        menu.textureLocks = UserPrefs.playerTextures.Select(_ => new GameObject("Lock")).ToArray();
        menu.playerModel = new GameObject("PlayerModel").AddComponent<MeshRenderer>();
        UserPrefs.playerTextures[2] = false;
        UserPrefs.playerTextures[3] = false;
        Variables.isTextureUnlockBtnSource = true;
        Report(UnityAdsHelper.AdResult.Finished);
        Assert.Equal(1, PlayerPrefs.GetInt("playerTexture2", 0));
        Assert.False(menu.textureLocks[2].activeSelf);
        Assert.True(menu.textureLocks[3].activeSelf);
        Assert.Same(menu.playerTextures[2], menu.playerModel.material.mainTexture);
        Assert.False(Variables.isTextureUnlockBtnSource);
    }

    [Fact]
    public void FailedAdShowsTheSkipScreensPanelOrOnePopup()
    {
        SceneWithAds();
        Variables.isFreeCoinsBtnSource = true;
        // Two failures must leave exactly one instantiated AdNotAvailable object, clear the flag
        // and pay nothing.
        Report(UnityAdsHelper.AdResult.Failed);
        Report(UnityAdsHelper.AdResult.Failed);
        Assert.Equal("AdNotAvailable(Clone)", Host.Objects.Single(o => o.CompareTag("AdNotAvailable")).name);
        Assert.False(Variables.isFreeCoinsBtnSource);
        Assert.Equal(0, UserPrefs.coins);

        LockedLevelSkip skipScreen = new GameObject("LockedLevelSkip") { tag = "LockedLevelSkip" }.AddComponent<LockedLevelSkip>();
        skipScreen.adFailPanel = new GameObject("AdFailPanel");
        skipScreen.adFailPanel.SetActive(false);
        Report(UnityAdsHelper.AdResult.Failed);
        Assert.True(skipScreen.adFailPanel.activeSelf);
    }

    [Fact]
    public void SkippedAdReturnsToThePreviousStateGrantingNothing()
    {
        SceneWithAds();
        // LEVELCOMPLETE first, so the skip has a state to leave; GAMEPLAY is expected after it.
        GameManager.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        Variables.isFreeCoinsBtnSource = true;
        Report(UnityAdsHelper.AdResult.Skipped);
        Assert.Equal(GameManager.GameState.GAMEPLAY, GameManager.Instance.currentState);
        // played keeps clips in order, so Last() is the newest sound.
        Assert.Equal("ButtonClick", SoundManager.Instance.soundSource.played.Last().name);
        Assert.Equal(0, UserPrefs.coins);
        Assert.False(Variables.isFreeCoinsBtnSource);
    }
}
