// Stand-in for the AdMob Android plugin wrapper: banners and interstitials.
public class AdMobAndroid : AdNetworkStandIn
{
    static AdMobAndroid instance;

    AdMobAndroid() : base("AdMob", true, true, false) { }

    public static AdMobAndroid Instance() { return instance ?? (instance = new AdMobAndroid()); }

    public void Init(string bannerUnitId, string interstitialUnitId, string[] testDeviceIds) { Configure(bannerUnitId, interstitialUnitId); }
}
