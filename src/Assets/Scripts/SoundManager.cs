/*
 * Plays the game's sound through two sources: music has its own source, and each Play method sends
 * one fixed clip through the shared effects source with PlayOneShot, which lets effects overlap
 * and leaves the music source alone. Both sources and every clip are set from outside the class
 * before the first Play call.
 */
using UnityEngine;

/// <summary>
/// BGMと効果音を鳴らすクラス
/// </summary>
public class SoundManager : SingletonMonoBehaviour<SoundManager>
{
    //BGM（動画広告の間は止める）
    public AudioSource bgmSource;
    //効果音
    public AudioSource seSource;

    /// <summary>
    /// In the example these fields are filled by reflection in Scenes.BuildGameScene, each with a
    /// clip named after the field, so a new AudioClip field here gets one there without further
    /// code.
    /// </summary>
    public AudioClip moveClip;
    public AudioClip decisionClip;
    public AudioClip getItemClip;
    public AudioClip openDoorClip;
    public AudioClip doNotOpenClip;
    public AudioClip keyOpenClip;
    public AudioClip switchOnClip;
    public AudioClip coverOpenClip;
    public AudioClip pushButtonClip;
    public AudioClip knobClip;
    public AudioClip putCupClip;

    public void PlaymoveAudio()
    {
        seSource.PlayOneShot(moveClip);
    }

    public void PlayDecisionAudio()
    {
        seSource.PlayOneShot(decisionClip);
    }

    public void PlayGetItemAudio()
    {
        seSource.PlayOneShot(getItemClip);
    }

    public void PlayOpenDoorAudio()
    {
        seSource.PlayOneShot(openDoorClip);
    }

    public void PlayDoNotOpenAudio()
    {
        seSource.PlayOneShot(doNotOpenClip);
    }

    public void PlayKeyOpen()
    {
        seSource.PlayOneShot(keyOpenClip);
    }

    public void PlaySwitchOn()
    {
        seSource.PlayOneShot(switchOnClip);
    }

    public void PlayCoverOpenAudio()
    {
        seSource.PlayOneShot(coverOpenClip);
    }

    public void PlayPushButtonAudio()
    {
        seSource.PlayOneShot(pushButtonClip);
    }

    public void PlayKnobAudio()
    {
        seSource.PlayOneShot(knobClip);
    }

    public void PlayPutCupAudio()
    {
        seSource.PlayOneShot(putCupClip);
    }
}
