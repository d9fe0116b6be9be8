// Stand-in for the TapForTap Android plugin wrapper: banners, interstitials and app walls.
public class TFTAndroid : AdNetworkStandIn
{
    static TFTAndroid instance;

    TFTAndroid() : base("TapForTap", true, true, true) { }

    public static TFTAndroid Instance() { return instance ?? (instance = new TFTAndroid()); }

    public void Init(string apiKey, bool isTesting) { Configure(apiKey); }
}
