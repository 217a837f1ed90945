/*
 * Plays the decision sound, then opens the review URL stored in PlayerPrefs for the running
 * Android or iOS player; other platforms only hear the sound.
 */
using UnityEngine;

public class ReviewBtnObject : MonoBehaviour
{
    public void goReviewBtn()
    {
            SoundManager.Instance.PlayDecisionAudio();
            if (Application.platform == RuntimePlatform.Android)
            {
                Application.OpenURL(PlayerPrefs.GetString("Android_Review"));
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                Application.OpenURL(PlayerPrefs.GetString("iOS_Review"));
            }
    }
}
