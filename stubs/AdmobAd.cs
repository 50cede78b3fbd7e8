// Stand-in for the AdMob plugin: keeps that an interstitial ad was asked for.
public class AdmobAd
{
    public static bool s_interstitialAdRequested;

    public static AdmobAd Instance()
    {
        return new AdmobAd();
    }

    public void LoadInterstitialAd()
    {
        s_interstitialAdRequested = true;
    }
}
