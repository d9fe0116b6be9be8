// Stand-in for the Flurry Android plugin wrapper: interstitials from one ad space.
public class FlurryAndroid : AdNetworkStandIn
{
    static FlurryAndroid instance;

    FlurryAndroid() : base("Flurry", false, true, false) { }

    public static FlurryAndroid Instance() { return instance ?? (instance = new FlurryAndroid()); }

    public void Init(string apiKey, string interstitialAdSpace) { Configure(apiKey, interstitialAdSpace); }
}
