// Stand-in for the ad service: it shows no ad, it writes that one would be shown.
public static class AdsManager
{
    public static void ShowFullscreenAd() => System.Console.WriteLine("Fullscreen ad shown");
}
