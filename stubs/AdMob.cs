// Stand-in for the game's AdMob wrapper (AdMobManager) and so for AdMob itself: ads are not served here,
// each call prints what it was asked to do.
using System;

public class AdMobManager
{
    public static AdMobManager Instance { get; } = new AdMobManager();

    public void RequestBanner() { Console.WriteLine("ad: banner requested"); }

    public void RequestInterStitial() { Console.WriteLine("ad: interstitial requested"); }

    public void showInterstitial() { Console.WriteLine("ad: show interstitial"); }
}
