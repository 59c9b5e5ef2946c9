/*
 * Plays one-shot sound effects by type through the AudioSource on the same object, choosing a
 * random clip for types that have several variants. Other code reaches it through the static
 * Instance, set in Awake, so calls must come after this object awakes.
 */
using System;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioClip pickUpCoinSound;
    public AudioClip pickUpHealthSound;
    public AudioClip pickUpPowerSound;
    public AudioClip uiGachaResultSound;
    public AudioClip uiOpenGiftSound;
    public AudioClip uiGetWingSound;
    public AudioClip playerDieSound;
    public AudioClip uiButtonWrongSound;
    public AudioClip[] enemyDieSound;
    public AudioClip[] buttonSound;
    public AudioClip[] bannerSound;
    public AudioClip[] scrollTapSound;

    private AudioSource audioSource;

    void Awake()
    {
        // The latest instance to awake replaces any earlier one.
        Instance = this;
        // Requires an AudioSource on this GameObject; PlayOneShot lets effects overlap without
        // cutting each other off.
        audioSource = GetComponent<AudioSource>();
    }

    public void PlaySoundByType(GameSoundType type)
    {
        switch (type)
        {
            case GameSoundType.PickUpCoin:
                audioSource.PlayOneShot(pickUpCoinSound);
                break;

            case GameSoundType.PickUpHealth:
                audioSource.PlayOneShot(pickUpHealthSound);
                break;

            case GameSoundType.PickUpPower:
                audioSource.PlayOneShot(pickUpPowerSound);
                break;

            case GameSoundType.EnemyDie:
                // Integer Random.Range excludes the max, so any index from 0 to Length - 1 may be
                // picked; each variant array needs at least one clip.
                audioSource.PlayOneShot(enemyDieSound[UnityEngine.Random.Range(0, enemyDieSound.Length)]);
                break;

            case GameSoundType.UIGachaResult:
                audioSource.PlayOneShot(uiGachaResultSound);
                break;

            case GameSoundType.UIGetWing:
                audioSource.PlayOneShot(uiGetWingSound);
                break;

            case GameSoundType.UIOpenGift:
                audioSource.PlayOneShot(uiOpenGiftSound);
                break;

            case GameSoundType.UIBanner:
                audioSource.PlayOneShot(bannerSound[UnityEngine.Random.Range(0, bannerSound.Length)]);
                break;

            case GameSoundType.ClickButton:
                audioSource.PlayOneShot(buttonSound[UnityEngine.Random.Range(0, buttonSound.Length)]);
                break;

            case GameSoundType.PlayerDie:
                audioSource.PlayOneShot(playerDieSound);
                break;

            case GameSoundType.UIButtonWrong:
                audioSource.PlayOneShot(uiButtonWrongSound);
                break;

            case GameSoundType.UIScrollTap:
                audioSource.PlayOneShot(scrollTapSound[UnityEngine.Random.Range(0, scrollTapSound.Length)]);
                break;

            // Types without a case play nothing.
            default:
                break;
        }
        
    }

}
