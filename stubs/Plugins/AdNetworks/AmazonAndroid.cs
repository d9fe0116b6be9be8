// Stand-in for the Amazon Mobile Ads Android plugin wrapper: banners and interstitials.
public class AmazonAndroid : AdNetworkStandIn
{
    static AmazonAndroid instance;

    AmazonAndroid() : base("Amazon", true, true, false) { }

    public static AmazonAndroid Instance() { return instance ?? (instance = new AmazonAndroid()); }

    public void Init(string appKey) { Configure(appKey); }
}
