// Stand-in for the ad services: no ad network here, so nothing is shown for real.
using System;

public static class InterstitialAdsManager
{
  public static void ShowInterstitial(Action onClosed)
  {
    Console.WriteLine("ShowInterstitial");
    onClosed?.Invoke();
  }
}

public static class VideoManager
{
  // Set by a test or a host that plays a video ad; no video is ever ready otherwise.
  public static bool videoReady;

  public static bool CanShowVideo()
  {
    return videoReady;
  }
}
