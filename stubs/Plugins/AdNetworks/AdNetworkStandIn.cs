// Stand-in for the ad-network plugin wrappers (AdMob, Amazon, TapForTap, Flurry): blank ads that arrive a frame after the request.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class AdNetworkStandIn : IAdNetwork
{
    /// <summary>
    /// Only the 320x50 banner is offered, whatever the network, while real banner networks offer
    /// more sizes.
    /// </summary>
    static readonly BannerSize[] sizes = { BannerSize.Banner_320x50 };
    bool configured, bannerLoaded, bannerShown, interstitialLoaded, appWallLoaded;

    protected AdNetworkStandIn(string name, bool banner, bool interstitial, bool appWall)
    {
        Name = name;
        IsBannerSupported = banner;
        IsInterstitialSupported = interstitial;
        IsAppWallSupported = appWall;
    }

    public string Name { get; private set; }
    public bool IsBannerSupported { get; private set; }
    public bool IsInterstitialSupported { get; private set; }
    public bool IsAppWallSupported { get; private set; }
    public IEnumerable<BannerSize> SupportedBannerSizes { get { return IsBannerSupported ? sizes : null; } }
    public bool IsBannerSizeSupported(BannerSize size) { return IsBannerSupported && size == BannerSize.Banner_320x50; }

    public event ReceiveHandler ReceiveBanner, ReceiveInterstitial, ReceiveAppWall;
    public event FailedToReceiveHandler FailedToReceiveBanner, FailedToReceiveInterstitial, FailedToReceiveAppWall;
    /// <summary>
    /// Handlers are dropped, so a banner click is never reported, whereas a real network raises its
    /// click callback when a shown banner is tapped.
    /// </summary>
    public event ClickedHandler BannerClicked { add { } remove { } }
    public event DismissHandler DismissInterstitial, DismissAppWall;

    public void RequestBanner(BannerSize size, BannerVerticalAlignment vertAlign, BannerHorizontalAlignment horzAlign, BannerOrientation orientation)
    {
        Request(IsBannerSizeSupported(size), ok => bannerLoaded = ok, () => ReceiveBanner, () => FailedToReceiveBanner);
    }

    public void RequestInterstitial()
    {
        Request(IsInterstitialSupported, ok => interstitialLoaded = ok, () => ReceiveInterstitial, () => FailedToReceiveInterstitial);
    }

    public void RequestAppWall()
    {
        Request(IsAppWallSupported, ok => appWallLoaded = ok, () => ReceiveAppWall, () => FailedToReceiveAppWall);
    }

    public void ShowBanner()
    {
        if (bannerLoaded && !bannerShown)
            Log("banner shown");
        bannerShown = bannerLoaded;
    }

    public void HideBanner()
    {
        if (bannerShown)
            Log("banner hidden");
        bannerShown = false;
    }

    public void ShowInterstitial()
    {
        if (interstitialLoaded)
            Show("interstitial", () => DismissInterstitial);
        interstitialLoaded = false;
    }

    public void ShowAppWall()
    {
        if (appWallLoaded)
            Show("app wall", () => DismissAppWall);
        appWallLoaded = false;
    }

    protected void Configure(params string[] keys)
    {
        configured = Array.TrueForAll(keys, key => !string.IsNullOrEmpty(key));
    }

    void Request(bool supported, Action<bool> loaded, Func<ReceiveHandler> received, Func<FailedToReceiveHandler> failed)
    {
        string reason = !supported ? "Not supported" : configured ? null : "Not initialised";
        // The result arrives on the next frame without any network request, and a supported
        // request succeeds whenever the keys given to Configure were non-empty.
        NextFrame.Run(() =>
        {
            loaded(reason == null);
            if (reason == null)
                received()?.Invoke(this);
            else
                failed()?.Invoke(this, reason);
        });
    }

    void Show(string what, Func<DismissHandler> dismissed)
    {
        Log(what + " shown");
        NextFrame.Run(() => { Log(what + " closed"); dismissed()?.Invoke(this); });
    }

    void Log(string what) { Engine.Write("Ad: " + Name + " " + what); }

    class NextFrame : MonoBehaviour
    {
        static NextFrame runner;
        List<Action> queue = new List<Action>();

        public static void Run(Action action)
        {
            if (runner == null)
            {
                GameObject go = new GameObject("AdNetworks");
                go.hideFlags = HideFlags.HideAndDontSave;
                DontDestroyOnLoad(go);
                runner = go.AddComponent<NextFrame>();
            }
            runner.queue.Add(action);
        }

        void Update()
        {
            List<Action> due = queue;
            queue = new List<Action>();
            foreach (Action action in due)
                action();
        }
    }
}
