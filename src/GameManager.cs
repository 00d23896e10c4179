/*
 * Passes sound requests to SoundManager and keeps the game state; the two-argument ChangeState
 * plays the sound, then records the state being left before setting the new one, which
 * GetPreviousGameState returns. SetVideoAdVariables only resets the shared ad-source flags.
 */
using UnityEngine;

public class GameManager : SingeltonBase<GameManager>
{
    /// <summary>
    /// The order matches SoundManager.sounds, which is indexed by this value.
    /// </summary>
    public enum SoundState { HITSOUND, EXPLOSION, BUTTONCLICKSOUND, LEVELCOMPLETIONSOUND }

    public enum GameState { GAMEPLAY, LEVELCOMPLETE }

    public GameState currentState = GameState.GAMEPLAY;
    GameState previousState = GameState.GAMEPLAY;

    public void ChangeState(SoundState sound)
    {
        SoundManager.Instance.PlaySound(sound);
    }

    public void ChangeState(SoundState sound, GameState state)
    {
        ChangeState(sound);
        previousState = currentState;
        currentState = state;
    }

    public GameState GetPreviousGameState()
    {
        return previousState;
    }

    /// <summary>
    /// Clears every ad source, so the next ad starts with none.
    /// </summary>
    public void SetVideoAdVariables()
    {
        Variables.isFreeModeBtnSource = false;
        Variables.isLevelUnlockBtnFreeSource = false;
        Variables.isFreeCoinsBtnSource = false;
        Variables.isTextureUnlockBtnSource = false;
        Variables.isGiftBtnSource = false;
    }
}
