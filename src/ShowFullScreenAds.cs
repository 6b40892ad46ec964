using UnityEngine;

public class ShowFullScreenAds : MonoBehaviour
{
    #region PRIVATE_MEMBER_VARIABLES

    static int showCount = 0;

    #endregion

    #region UNITY_CALLBACKS

    void Start()
    {
        ShowAdsOnCount();
    }

    #endregion
    public static void ShowAdsOnCount()
    {
        if (DataModel.PlayerInfo.IsCheater == true)
        {
            // Forced, so cheaters see the ad even if they have paid.
            LoadFullScreen(true);

            return;
        }

        if (DataModel.PlayerInfo.PaidOnce == true)
        {
            return;
        }

        // Counts 1,2,3,4,0 across all instances, so the fifth call shows an ad.
        showCount = ++showCount % 5;

        if (showCount == 0)
            LoadFullScreen();
    }
    public static void LoadFullScreen(bool force = false)
    {
        if (DataModel.PlayerInfo.PaidOnce == true && force == false)
        {
            return;
        }

        InterstitialAdsManager.ShowInterstitial(null);
    }
}
