/*
 * Plays effect clips one-shot on soundSource, choosing the clip by the SoundState's number, so
 * LEVELCOMPLETIONSOUND needs a fourth clip; the unmute methods only clear mute.
 */
using UnityEngine;

public class SoundManager : SingeltonBase<SoundManager>
{
    public AudioSource soundSource;
    public AudioSource musicSource;
    // One clip for each GameManager.SoundState, in the enum's order.
    public AudioClip[] sounds;

    public void UnMuteSound()
    {
        soundSource.mute = false;
    }

    public void UnMuteMusic()
    {
        musicSource.mute = false;
    }

    public void PlaySound(GameManager.SoundState sound)
    {
        soundSource.PlayOneShot(sounds[(int)sound]);
    }
}
