/*
 * Turns video ad results reported through UnityAdsHelper events into game actions. A finished ad
 * grants whichever reward the Variables flags point to, a failed ad shows a failure panel or
 * popup, and a skipped ad restores the previous game state. Every handler ends by calling
 * GameManager.SetVideoAdVariables.
 */
using UnityEngine;
using System;

public class UnityAdsEventListener : MonoBehaviour
{
	private void Awake()
	{

	}

	/// <summary>
	/// Call this once; each call adds another subscription, so the handlers would then run more
	/// than once per event.
	/// </summary>
	public static void SetListeners()
	{
		// Register for UnityAds Event handlers here
		UnityAdsHelper.onFinished += OnAdFinished;
		UnityAdsHelper.onFailed   += OnAdFailed;
		UnityAdsHelper.onSkipped  += OnAdSkipped;
	}
	/// <summary>
	/// Called when advertisment have finished playing 
	/// </summary>
	static void OnAdFinished()
	{
		// The flags are tested in this order, and only the first true one is rewarded.
		if (Variables.isFreeModeBtnSource) {  
			SingletonForScripts<RewardManager> .Instance.unlockFreeMode ();    
		} 
		else if (Variables.isLevelUnlockBtnFreeSource) {
			SingletonForScripts< RewardManager >.Instance.AdBasedUnlockLevel ();
		} else if (Variables.isFreeCoinsBtnSource) {
			SingletonForScripts<RewardManager> .Instance.awardCoins ();
		} else if (Variables.isTextureUnlockBtnSource) {

			// An open selection menu's tempIndex replaces the stored index before the unlock.
			if(GameObject.FindWithTag ("PlayerSelectionMenu"))
				Variables.selectedTextureIndex = GameObject.FindWithTag ("PlayerSelectionMenu").GetComponent<PlayerChoiceHandler>().tempIndex;

			// The unlock is saved before the menu refresh, so it persists even when no menu is
			// open.
			UserPrefs.playerTextures[Variables.selectedTextureIndex] = true;
			UserPrefs.Save();

			// Only an open selection menu has buttons and a model to refresh.
			if (GameObject.FindWithTag ("PlayerSelectionMenu")) {
				GameObject.FindWithTag ("PlayerSelectionMenu").GetComponent<PlayerChoiceHandler>().UpdateTextureButtons ();
				GameObject.FindWithTag ("PlayerSelectionMenu").GetComponent<PlayerChoiceHandler>().AssignTextureAfterRewardedAd();
			}

		} else if (Variables.isGiftBtnSource) {
			SingeltonBase<EventHandler> .Instance.ApplyGift ();
		}
		SingeltonBase<GameManager> .Instance.SetVideoAdVariables ();
	}

	/// <summary>
	/// Called when an advertisment have failed to play
	/// </summary>
	static void OnAdFailed()
	{
		Debug.Log ("AD Failed Function");

		if (GameObject.FindWithTag ("LockedLevelSkip")) {
			GameObject.FindWithTag ("LockedLevelSkip").GetComponent<LockedLevelSkip>().DisplayAdFailPanel ();
		} else {
			Debug.Log ("AD Not Avaliable Popup Instansiation");

			// Checking first means repeated failures do not stack popups.
			if (!GameObject.FindGameObjectWithTag ("AdNotAvailable")) {
				Instantiate (Resources.Load ("uGUIMenus/AdNotAvailable"));
			}
		}

		SingeltonBase<GameManager> .Instance.SetVideoAdVariables ();

	}

	/// <summary>
	/// Called when advertisment is skipped.
	/// </summary>
	static void OnAdSkipped()
	{
		Debug.Log ("AD skipped");
		// Skipping grants nothing; the game returns to its previous state with a click sound.
		SingeltonBase<GameManager> .Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState ());
		SingeltonBase<GameManager> .Instance.SetVideoAdVariables ();
	}

}
