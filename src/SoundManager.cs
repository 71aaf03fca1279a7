/*
 * Plays the game's music and one-shot sound effects from two AudioSources. Awake stores the
 * component in the static _instance, which the other scripts call. Start puts the music clip on
 * musicSource and plays it until stopMusic. Each effect method hands its clip to PlayOneShot on
 * effectsSource, so effects overlap one another, and none of them interrupts the music, which has
 * its own source.
 */
using UnityEngine;

/// <summary>
/// Plays each of the game's sounds once at the volume asked; the music plays from Start until
/// stopMusic.
/// </summary>
public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and overwritten by each later Awake, so with several managers the last one
    /// woken answers. It is null until the first Awake.
    /// </summary>
    public static SoundManager _instance;

    [Header("Sources")]
    public AudioSource musicSource;
    public AudioSource effectsSource;

    [Header("Clips")]
    public AudioClip music;
    public AudioClip button;
    public AudioClip coinsCount;
    public AudioClip popUp;
    public AudioClip popDown;
    public AudioClip itemTap;
    public AudioClip itemThrow;
    public AudioClip itemRecieve;
    public AudioClip coinsAdd;
    public AudioClip wrongPick;
    public AudioClip boiling;
    public AudioClip fryingComplete;
    public AudioClip maleAngry;
    public AudioClip femaleAngry;
    public AudioClip maleHappy;
    public AudioClip femaleHappy;
    public AudioClip maleWaiting;
    public AudioClip femaleWaiting;
    public AudioClip levelComplete;
    public AudioClip levelFail;

    void Awake()
    {
        _instance = this;
    }

    void Start()
    {
        musicSource.clip = music;
        musicSource.Play();
    }

    /// <summary>
    /// Only the button and coinsCount sounds default their volume to 1; every other effect needs
    /// the volume passed. The volume scales the clip for this one play, with 1 being full volume.
    /// </summary>
    public void buttonSound(float volume = 1)
    {
        effectsSource.PlayOneShot(button, volume);
    }

    public void coinsCountSound(float volume = 1)
    {
        effectsSource.PlayOneShot(coinsCount, volume);
    }

    public void popUpSound(float volume)
    {
        effectsSource.PlayOneShot(popUp, volume);
    }

    public void popDownSound(float volume)
    {
        effectsSource.PlayOneShot(popDown, volume);
    }

    public void itemTapSound(float volume)
    {
        effectsSource.PlayOneShot(itemTap, volume);
    }

    public void itemThrowSound(float volume)
    {
        effectsSource.PlayOneShot(itemThrow, volume);
    }

    public void itemRecieveSound(float volume)
    {
        effectsSource.PlayOneShot(itemRecieve, volume);
    }

    public void coinsAddSound(float volume)
    {
        effectsSource.PlayOneShot(coinsAdd, volume);
    }

    public void wrongPickSound(float volume)
    {
        effectsSource.PlayOneShot(wrongPick, volume);
    }

    public void boilingSound(float volume)
    {
        effectsSource.PlayOneShot(boiling, volume);
    }

    public void fryingCompleteSound(float volume)
    {
        effectsSource.PlayOneShot(fryingComplete, volume);
    }

    public void maleAngrySound(float volume)
    {
        effectsSource.PlayOneShot(maleAngry, volume);
    }

    public void femaleAngrySound(float volume)
    {
        effectsSource.PlayOneShot(femaleAngry, volume);
    }

    public void maleHappySound(float volume)
    {
        effectsSource.PlayOneShot(maleHappy, volume);
    }

    public void femaleHappySound(float volume)
    {
        effectsSource.PlayOneShot(femaleHappy, volume);
    }

    public void maleWaitingSound(float volume)
    {
        effectsSource.PlayOneShot(maleWaiting, volume);
    }

    public void femaleWaitingSound(float volume)
    {
        effectsSource.PlayOneShot(femaleWaiting, volume);
    }

    /// <summary>
    /// Without a volume argument, PlayOneShot plays at scale 1.
    /// </summary>
    public void levelCompleteSound()
    {
        effectsSource.PlayOneShot(levelComplete);
    }

    public void levelFailSound()
    {
        effectsSource.PlayOneShot(levelFail);
    }

    /// <summary>
    /// Only Start sets and plays the music, so nothing in this class restarts it once it is
    /// stopped.
    /// </summary>
    public void stopMusic()
    {
        musicSource.Stop();
    }
}
