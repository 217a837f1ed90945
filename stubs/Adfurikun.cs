// Stand-in for the Adfurikun ad SDK (ads are not served here): each call prints what it was asked to do.
// The reward film has no film: it answers at once that no ad could be prepared.
using System;
using System.Collections;
using UnityEngine;

public class AdfurikunUtility : MonoBehaviour
{
    public static AdfurikunUtility instance;

    void Awake() { instance = this; }

    public void showCustomSizeAd(int index) { Console.WriteLine("ad: show custom size ad " + index); }

    public void hideCustomSizeAd(int index) { Console.WriteLine("ad: hide custom size ad " + index); }

    public void addTest(float x, float y, float width, float height)
    {
        Console.WriteLine("ad: add custom size ad at " + x + ", " + y + " size " + width + " x " + height);
    }
}

public class AdfurikunMovieNativeAdViewUtility : MonoBehaviour
{
    public void loadMovieNativeAdView() { Console.WriteLine("ad: load native movie"); }

    public void hideMovieNativeAdView() { Console.WriteLine("ad: hide native movie"); }

    public void setMovieNativeAdView(float x, float y, float width, float height)
    {
        Console.WriteLine("ad: set native movie at " + x + ", " + y + " size " + width + " x " + height);
    }

    public void setMovieNativeAdViewFrame(float x, float y, float width, float height)
    {
        Console.WriteLine("ad: set native movie frame at " + x + ", " + y + " size " + width + " x " + height);
    }

    public void playMovieNativeAdView() { Console.WriteLine("ad: play native movie"); }

    public void disposeResource() { Console.WriteLine("ad: dispose native movie"); }
}

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
    public enum ADF_MovieStatus
    {
        PREPARE_ERROR,
        PREPARE_FINISHED,
        MOVIE_FINISHED,
        CHARTBOOST_CLICK,
        ANYTIME_CLICK,
        ANYTIME_SKIP,
    }

    GameObject srcObject;

    public void setMovieRewardSrcObject(GameObject src) { srcObject = src; }

    public void playMovieReward()
    {
        Console.WriteLine("ad: play reward movie: no ad could be prepared");
        if (srcObject != null) srcObject.SendMessage("MovieRewardCallback", new ArrayList { (int)ADF_MovieStatus.PREPARE_ERROR, "", "" });
    }
}
