/*
 * Contract for an ad network that may support banners, interstitials and app walls. Callers can
 * check the support flags and banner sizes, request an ad and show it in separate calls, and learn
 * outcomes through events. Every delegate passes the sending network, and failures also carry a
 * reason string.
 */
using System.Collections.Generic;

public delegate void ReceivingHandler(IAdNetwork sender);
public delegate void ReceiveHandler(IAdNetwork sender);
public delegate void FailedToReceiveHandler(IAdNetwork sender, string reason);
public delegate void DismissHandler(IAdNetwork sender);
public delegate void ClickedHandler(IAdNetwork sender);

public enum BannerSize { Banner_320x50 }
public enum BannerVerticalAlignment { Bottom }
public enum BannerHorizontalAlignment { Center }
public enum BannerOrientation { Horizontal }

public interface IAdNetwork
{
    string Name { get; }
    bool IsBannerSupported { get; }
    bool IsInterstitialSupported { get; }
    bool IsAppWallSupported { get; }
    IEnumerable<BannerSize> SupportedBannerSizes { get; }
    /// <summary>
    /// Lets a caller test a single size before requesting a banner, instead of searching
    /// SupportedBannerSizes.
    /// </summary>
    bool IsBannerSizeSupported(BannerSize size);

    event ReceiveHandler ReceiveBanner;
    event FailedToReceiveHandler FailedToReceiveBanner;
    event ClickedHandler BannerClicked;
    event ReceiveHandler ReceiveInterstitial;
    event FailedToReceiveHandler FailedToReceiveInterstitial;
    event DismissHandler DismissInterstitial;
    event ReceiveHandler ReceiveAppWall;
    event FailedToReceiveHandler FailedToReceiveAppWall;
    event DismissHandler DismissAppWall;

    /// <summary>
    /// The requested size should be one the network supports; the alignment and orientation values
    /// place the banner on screen.
    /// </summary>
    void RequestBanner(BannerSize size, BannerVerticalAlignment vertAlign, BannerHorizontalAlignment horzAlign, BannerOrientation orientation);
    void ShowBanner();
    void HideBanner();
    void RequestInterstitial();
    void ShowInterstitial();
    void RequestAppWall();
    void ShowAppWall();
}
