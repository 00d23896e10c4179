/*
 * Button handlers for a confirmation window: yes replaces it with a window loaded from resources,
 * no restores sound and moves the game to level completion.
 */
using UnityEngine;

public class RateUsConfirmationListener : MonoBehaviour {

	void Awake () {
	}
	
	public void onBtnYes() {
		UnityEngine.Object window = Resources.Load("uGUIMenus/LevelRateUs");
		Instantiate(window);

		Destroy(gameObject);
	}

	public void onBtnNo() {
		// Each channel is unmuted only when its preference is on.
		if(UserPrefs.isSound) {
			SoundManager.Instance.UnMuteSound();
		}
		
		if(UserPrefs.isMusic) {
			SoundManager.Instance.UnMuteMusic();
		}
		UserPrefs.isRatesUS = true;
		UserPrefs.Save();
		GameManager.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
		Destroy(gameObject);
	}
}
