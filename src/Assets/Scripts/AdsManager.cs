/*
 * Routes banner, interstitial and app-wall ad requests to a set of registered ad networks, and
 * relays the networks' callbacks as its own static events. Init reads AdsManagerSettings once and,
 * when activated, registers four Android networks, hooking this class's handlers to each ad kind a
 * network supports. A request marks that kind as receiving and then calls the chosen network,
 * picked by name, by instance or at random among the capable ones. The network's receive, fail and
 * dismiss callbacks update the receiving and received flags and record which network last
 * delivered, so the parameterless Show methods know whom to call. Everything is gated by Enabled,
 * which can only become true after activation; turning it off hides banners and resets every flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// All state lives in static fields, so every caller shares one set of networks and flags.
/// </summary>
public static class AdsManager
{
    #region Banner Events
    /// <summary>
    /// Occurs when the manager receiving banner from a network.
    /// </summary>
    public static event ReceivingHandler ReceivingBanner;
    /// <summary>
    /// Occurs when the manager received a banner from a network.
    /// </summary>
    public static event ReceiveHandler ReceiveBanner;
    /// <summary>
    /// Occurs when the manager is failed to receive banner from a network.
    /// </summary>
    public static event FailedToReceiveHandler FailedToReceiveBanner;
    /// <summary>
    /// Occurs when the user has clicked on the banner view. 
    /// The manager is about to return user back to your application.
    /// </summary>
    public static event ClickedHandler ClickBanner;
    #endregion

    #region Intertestial Events
    /// <summary>
    /// Occurs when the manager receiving interstitial from a network.
    /// </summary>
    public static event ReceivingHandler ReceivingInterstitial;
    /// <summary>
    /// Occurs when the manager received an interstitial from a network.
    /// </summary>
    public static event ReceiveHandler ReceiveInterstitial;
    /// <summary>
    /// Occurs when the manager is failed to receive interstitial from a network.
    /// </summary>
    public static event FailedToReceiveHandler FailedToReceiveInterstitial;
    /// <summary>
    /// Occurs when the manager dismissed an interstitial from a network.
    /// </summary>
    public static event DismissHandler DismissInterstitial;
    #endregion

    #region AppWall Events
    /// <summary>
    /// Occurs when the manager receiving appwall from a network.
    /// </summary>
    public static event ReceivingHandler ReceivingAppWall;
    /// <summary>
    /// Occurs when the manager received an appwall from a network.
    /// </summary>
    public static event ReceiveHandler ReceiveAppWall;
    /// <summary>
    /// Occurs when the manager is failed to receive appWall from a network.
    /// </summary>
    public static event FailedToReceiveHandler FailedToReceiveAppWall;
    /// <summary>
    /// Occurs when the manager dismissed an appwall from a network.
    /// </summary>
    public static event DismissHandler DismissAppWall;
    #endregion

    #region Variables
    /// <summary>
    /// Copied from settings in InitNetworks; while false, the Enabled setter forces Enabled to
    /// false.
    /// </summary>
    private static bool _IsActivated = false;
    private static bool _IsEnabled = false;

    /// <summary>
    /// Registered networks in registration order, which is also the order that name lookups and the
    /// filter methods search.
    /// </summary>
    private static List<IAdNetwork> _AdNetworks = new List<IAdNetwork>();
    /// <summary>
    /// Set after the first Init call whatever InitNetworks did, so settings that were missing or
    /// inactive at that time are not read again.
    /// </summary>
    private static bool _IsInitialized = false;

    #region Events State Variables
    /// <summary>
    /// A receiving flag blocks a second request of the same kind until a network reports success or
    /// failure; a received flag says a delivered ad of that kind is waiting.
    /// </summary>
    private static bool _IsReceivingBanner = false;
    private static bool _IsReceivingInterstitial = false;
    private static bool _IsReceivingAppWall = false;
    private static bool _IsBannerReceived = false;
    private static bool _IsInterstitialReceived = false;
    private static bool _IsAppWallReceived = false;
    #endregion

    /// <summary>
    /// Assigned only in the OnReceive handlers, so each holds the network that last delivered that
    /// kind of ad; turning Enabled off does not clear them.
    /// </summary>
    private static IAdNetwork _LastRequestedBanner = null;
    private static IAdNetwork _LastRequestedInterstitial = null;
    private static IAdNetwork _LastRequestedAppWall = null;
    #endregion

    #region Properities
    /// <summary>
    /// Gets or sets a value that indicates whether [visible]; otherwise, <c>false</c>.
    /// </summary>
    /// <value><c>true</c> if [visible]; otherwise, <c>false</c>.</value>
    public static bool Visible { get; set; }
    /// <summary>
    /// Reads true only after activation; an assignment of false, or of any value before activation,
    /// hides banners and resets all six state flags.
    /// </summary>
    public static bool Enabled
    {
        get { return _IsEnabled; }
        set
        {
            // Before InitNetworks has seen activated settings, any assignment is forced to false,
            // for example Enabled = true leaves it false.
            if (_IsActivated)
            {
                _IsEnabled = value;
            }
            else
            {
                _IsEnabled = false;
            }

            // Disabling mid-request drops the pending state; later network callbacks are ignored
            // by the handlers' Enabled checks and so cannot restore it.
            if (!_IsEnabled)
            {
                HideAllBanners();
                _IsReceivingAppWall = false;
                _IsReceivingInterstitial = false;
                _IsReceivingBanner = false;
                _IsAppWallReceived = false;
                _IsInterstitialReceived = false;
                _IsBannerReceived = false;
            }
        }
    }
    public static bool IsBannerReceived { get { return _IsBannerReceived; } }
    public static bool IsInterstitialReceived { get { return _IsInterstitialReceived; } }
    public static bool IsAppWallReceived { get { return _IsAppWallReceived; } }

    public static bool IsReceivingBanner { get { return _IsReceivingBanner; } }
    public static bool IsReceivingInterstitial { get { return _IsReceivingInterstitial; } }
    public static bool IsReceivingAppWall { get { return _IsReceivingAppWall; } }
    #endregion

    #region Methods
    /// <summary>
    /// Returns quietly when settings are absent or inactive, leaving no networks registered, so
    /// later requests find nothing and do nothing.
    /// </summary>
    private static void InitNetworks()
    {
        AdsManagerSettings settings = AdsManagerSettings.Instance;
        if (settings == null)
        {
            return;
        }

        _IsActivated = settings.IsActivated;
        if (!_IsActivated)
        {
            return;
        }

        // _IsActivated must be assigned before this line, because the Enabled setter consults it
        // and would otherwise force false.
        Enabled = true;
        // Visible is only consulted by the parameterless ShowBanner.
        Visible = true;

        // Each network is initialized with its keys from settings before AddNetwork subscribes to
        // its events.
        AdMobAndroid admobNetwork = AdMobAndroid.Instance();
        admobNetwork.Init(settings.AdmobBannerUnitID, settings.AdMobInterstitialUnitID, null);
        AddNetwork(admobNetwork);
        AmazonAndroid amazonNetwork = AmazonAndroid.Instance();
        amazonNetwork.Init(settings.AmazonAppKey);
        AddNetwork(amazonNetwork);
        TFTAndroid tftNetwork = TFTAndroid.Instance();
        tftNetwork.Init(settings.TapForTapApiKey, false);
        AddNetwork(tftNetwork);
        FlurryAndroid flurryNetwork = FlurryAndroid.Instance();
        flurryNetwork.Init(settings.FlurryApiKey, settings.FlurryInterstitialAdSpace);
        AddNetwork(flurryNetwork);
    }
    /// <summary>
    /// Calls after the first do nothing, even when the first found no settings.
    /// </summary>
    public static void Init()
    {
        if (!_IsInitialized)
        {
            InitNetworks();
            _IsInitialized = true;
        }
    }
    /// <summary>
    /// Handlers are attached before the network joins the list, and only for the ad kinds it
    /// reports supporting.
    /// </summary>
    private static void AddNetwork(IAdNetwork network)
    {
        AddEventHandlers(network);
        _AdNetworks.Add(network);
    }
    /// <summary>
    /// List.Remove drops only the first equal entry.
    /// </summary>
    private static void RemoveNetwork(IAdNetwork network)
    {
        RemoveEventHandlers(network);
        _AdNetworks.Remove(network);
    }
    /// <summary>
    /// Iterates the Networks copy to detach handlers, then empties the list in one step.
    /// </summary>
    private static void ClearNetworks()
    {
        foreach (IAdNetwork network in Networks)
        {
            RemoveEventHandlers(network);
        }

        _AdNetworks.Clear();
    }
    /// <summary>
    /// Capability flags are read at attach time; RemoveEventHandlers reads them again, so both
    /// calls must see the same values for every subscription to be undone.
    /// </summary>
    private static void AddEventHandlers(IAdNetwork network)
    {
        if (network.IsBannerSupported)
        {
            network.ReceiveBanner += new ReceiveHandler(OnReceiveBanner);
            network.FailedToReceiveBanner += new FailedToReceiveHandler(OnFailedToReceiveBanner);
            network.BannerClicked += new ClickedHandler(OnClickBanner);
        }
        if (network.IsInterstitialSupported)
        {
            network.ReceiveInterstitial += new ReceiveHandler(OnReceiveInterstitial);
            network.FailedToReceiveInterstitial += new FailedToReceiveHandler(OnFailedToReceiveInterstitial);
            network.DismissInterstitial += new DismissHandler(OnDismissInterstitial);
        }
        if (network.IsAppWallSupported)
        {
            network.ReceiveAppWall += new ReceiveHandler(OnReceiveAppWall);
            network.FailedToReceiveAppWall += new FailedToReceiveHandler(OnFailedToReceiveAppWall);
            network.DismissAppWall += new DismissHandler(OnDismissAppWall);
        }
    }
    /// <summary>
    /// New delegate instances still unsubscribe the earlier ones, because delegates compare equal
    /// by target and method, and these static handlers have no target.
    /// </summary>
    private static void RemoveEventHandlers(IAdNetwork network)
    {
        if (network.IsBannerSupported)
        {
            network.ReceiveBanner -= new ReceiveHandler(OnReceiveBanner);
            network.FailedToReceiveBanner -= new FailedToReceiveHandler(OnFailedToReceiveBanner);
            network.BannerClicked -= new ClickedHandler(OnClickBanner);
        }
        if (network.IsInterstitialSupported)
        {
            network.ReceiveInterstitial -= new ReceiveHandler(OnReceiveInterstitial);
            network.FailedToReceiveInterstitial -= new FailedToReceiveHandler(OnFailedToReceiveInterstitial);
            network.DismissInterstitial -= new DismissHandler(OnDismissInterstitial);
        }
        if (network.IsAppWallSupported)
        {
            network.ReceiveAppWall -= new ReceiveHandler(OnReceiveAppWall);
            network.FailedToReceiveAppWall -= new FailedToReceiveHandler(OnFailedToReceiveAppWall);
            network.DismissAppWall -= new DismissHandler(OnDismissAppWall);
        }
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Builds a new array on each access, so callers cannot change the registry through it.
    /// </summary>
    public static IAdNetwork[] Networks { get { return _AdNetworks.ToArray(); } }

    /// <summary>
    /// Asks every registered network to hide, whether or not it is showing a banner.
    /// </summary>
    public static void HideAllBanners()
    {
        foreach (IAdNetwork network in _AdNetworks)
        {
            network.HideBanner();
        }
    }

    /// <summary>
    /// An unknown name resolves to null, which the overload below ignores without starting a
    /// request.
    /// </summary>
    public static void RequestBanner(string networkName, BannerSize size, BannerVerticalAlignment vertAlign, BannerHorizontalAlignment horzAlign)
    {
        RequestBanner(GetNetworkByName(networkName), size, vertAlign, horzAlign);
    }
    public static void RequestBanner(IAdNetwork network, BannerSize size, BannerVerticalAlignment vertAlign, BannerHorizontalAlignment horzAlign)
    {
        if (!Enabled)
        {
            return;
        }
        // Only one banner request may be in flight across all networks at once.
        if (_IsReceivingBanner) { return; }

        // A null network or an unsupported size returns without touching state, so no
        // ReceivingBanner event fires.
        if (network != null && network.IsBannerSizeSupported(size))
        {
            // State and the ReceivingBanner event are set before calling the network, so a network
            // that reports back synchronously does not have its result overwritten by the
            // receiving state.
            OnReceivingBanner(network);
            // This manager always requests horizontal orientation.
            network.RequestBanner(size, vertAlign, horzAlign, BannerOrientation.Horizontal);
        }
    }
    /// <summary>
    /// Picks uniformly among networks listing this size; with none, the pick is null and nothing
    /// happens.
    /// </summary>
    public static void RequestBanner(BannerSize size, BannerVerticalAlignment vertAlign, BannerHorizontalAlignment horzAlign)
    {
        IAdNetwork[] supportedNetworks = GetNetworksByBannerSize(size);
        IAdNetwork netwrok = RandomNetworkFrom(supportedNetworks);
        RequestBanner(netwrok, size, vertAlign, horzAlign);
    }
    /// <summary>
    /// Only this overload checks Visible; it shows the network that last delivered a banner and,
    /// unlike the overload taking a network, does not hide the others first.
    /// </summary>
    public static void ShowBanner()
    {
        if (!Enabled)
        {
            return;
        }
        if (!Visible)
        {
            return;
        }

        if (_LastRequestedBanner != null)
        {
            _LastRequestedBanner.ShowBanner();
        }
    }
    public static void ShowBanner(string networkName)
    {
        ShowBanner(GetNetworkByName(networkName));
    }
    /// <summary>
    /// Hides banners on every network first, then shows this one, so at most one banner from this
    /// manager is left shown.
    /// </summary>
    public static void ShowBanner(IAdNetwork network)
    {
        if (!Enabled)
        {
            return;
        }
        if (network != null)
        {
            HideAllBanners();
            network.ShowBanner();
        }
    }

    public static void RequestInterstitial(string networkName)
    {
        RequestInterstitial(GetNetworkByName(networkName));
    }
    /// <summary>
    /// Same guards as RequestBanner: disabled or already receiving returns early, and a null
    /// network starts nothing.
    /// </summary>
    public static void RequestInterstitial(IAdNetwork network)
    {
        if (!Enabled)
        {
            return;
        }
        if (_IsReceivingInterstitial) { return; }

        if (network != null)
        {
            OnRecevingInterstitial(network);
            network.RequestInterstitial();
        }
    }
    /// <summary>
    /// Chooses at random among interstitial-capable networks; none gives null and no request.
    /// </summary>
    public static void RequestInterstitial()
    {
        IAdNetwork[] supportedNetworks = GetInterstitialSupportedNetworks();
        RequestInterstitial(RandomNetworkFrom(supportedNetworks));
    }
    /// <summary>
    /// Uses the network that last delivered an interstitial, or does nothing if none has; the
    /// received flag is not checked, so after a dismiss the same network is called again.
    /// </summary>
    public static void ShowInterstitial()
    {
        ShowInterstitial(_LastRequestedInterstitial);
    }
    public static void ShowInterstitial(string networkName)
    {
        ShowInterstitial(GetNetworkByName(networkName));
    }
    public static void ShowInterstitial(IAdNetwork network)
    {
        if (!Enabled)
        {
            return;
        }
        if (network != null)
        {
            network.ShowInterstitial();
        }
    }
    public static void RequestAppWall(string networkName)
    {
        RequestAppWall(GetNetworkByName(networkName));
    }
    /// <summary>
    /// Same guards as RequestInterstitial, applied to the app-wall flags.
    /// </summary>
    public static void RequestAppWall(IAdNetwork network)
    {
        if (!Enabled)
        {
            return;
        }
        if (_IsReceivingAppWall) { return; }

        if (network != null)
        {
            OnReceivingAppWall(network);
            network.RequestAppWall();
        }
    }
    public static void RequestAppWall()
    {
        IAdNetwork[] supportedNetworks = GetAppWallSupportedNetworks();
        RequestAppWall(RandomNetworkFrom(supportedNetworks));
    }
    /// <summary>
    /// Uses the network that last delivered an app wall; does nothing if none has.
    /// </summary>
    public static void ShowAppWall()
    {
        ShowAppWall(_LastRequestedAppWall);
    }
    public static void ShowAppWall(string networkName)
    {
        ShowAppWall(GetNetworkByName(networkName));
    }
    public static void ShowAppWall(IAdNetwork network)
    {
        if (!Enabled)
        {
            return;
        }
        if (network != null)
        {
            network.ShowAppWall();
        }
    }

    /// <summary>
    /// Adds a network once for each listed size equal to the request, so a network listing the same
    /// size twice appears twice and gets double weight in the random pick.
    /// </summary>
    public static IAdNetwork[] GetNetworksByBannerSize(BannerSize type)
    {
        List<IAdNetwork> networks = new List<IAdNetwork>();
        foreach (IAdNetwork network in Networks)
        {
            // A null size list is treated as supporting no sizes.
            if (network.IsBannerSupported
                && network.SupportedBannerSizes != null)
            {
                foreach (BannerSize size in network.SupportedBannerSizes)
                {
                    if (size == type)
                    {
                        networks.Add(network);
                    }
                }
            }
        }

        return networks.ToArray();
    }
    public static IAdNetwork[] GetBannerSupportedNetworks()
    {
        List<IAdNetwork> networks = new List<IAdNetwork>();
        foreach (IAdNetwork network in Networks)
        {
            if (network.IsBannerSupported)
            {
                networks.Add(network);
            }
        }

        return networks.ToArray();
    }
    public static IAdNetwork[] GetInterstitialSupportedNetworks()
    {
        List<IAdNetwork> networks = new List<IAdNetwork>();
        foreach (IAdNetwork network in Networks)
        {
            if (network.IsInterstitialSupported)
            {
                networks.Add(network);
            }
        }

        return networks.ToArray();
    }
    public static IAdNetwork[] GetAppWallSupportedNetworks()
    {
        List<IAdNetwork> networks = new List<IAdNetwork>();
        foreach (IAdNetwork network in Networks)
        {
            if (network.IsAppWallSupported)
            {
                networks.Add(network);
            }
        }

        return networks.ToArray();
    }

    /// <summary>
    /// A null or empty array yields null, which every Request overload treats as no request.
    /// </summary>
    private static IAdNetwork RandomNetworkFrom(IAdNetwork[] networks)
    {
        if (networks == null)
        {
            return null;
        }
        else if (networks.Length == 0)
        {
            return null;
        }

        // Unity's integer Range excludes its maximum, so Length 3 yields 0, 1 or 2, always a valid
        // index.
        int randomIndex = UnityEngine.Random.Range(0, networks.Length);
        return networks[randomIndex];
    }
    /// <summary>
    /// Compares lowercased names, so "AdMob" and "admob" match; the first registered match wins and
    /// null is returned when none matches. ToLower is called on both names, so neither may be null.
    /// </summary>
    public static IAdNetwork GetNetworkByName(string name)
    {
        IAdNetwork nw = null;
        foreach (IAdNetwork network in Networks)
        {
            if (network.Name.ToLower() == name.ToLower())
            {
                nw = network;
                break;
            }
        }

        return nw;
    }
    #endregion

    #region Event Handlers
    /// <summary>
    /// Each state handler returns early while disabled, so flags and public events change only when
    /// enabled.
    /// </summary>
    private static void OnReceivingBanner(IAdNetwork sender)
    {
        if (!Enabled)
        {
            return;
        }

        _IsReceivingBanner = true;
        _IsBannerReceived = false;
        if (ReceivingBanner != null)
        {
            ReceivingBanner(sender);
        }
    }
    /// <summary>
    /// Clears the in-flight flag so the next RequestBanner can proceed, and records the sender for
    /// the parameterless ShowBanner.
    /// </summary>
    private static void OnReceiveBanner(IAdNetwork sender)
    {
        if (!Enabled)
        {
            return;
        }

        _IsReceivingBanner = false;
        _IsBannerReceived = true;
        _LastRequestedBanner = sender;
        if (ReceiveBanner != null)
        {
            ReceiveBanner(sender);
        }
    }
    /// <summary>
    /// A failure leaves the recorded banner network unchanged, so ShowBanner can still call an
    /// earlier successful network.
    /// </summary>
    private static void OnFailedToReceiveBanner(IAdNetwork sender, string reason)
    {
        if (!Enabled)
        {
            return;
        }

        _IsReceivingBanner = false;
        _IsBannerReceived = false;
        if (FailedToReceiveBanner != null)
        {
            FailedToReceiveBanner(sender, reason);
        }
    }
    /// <summary>
    /// Unlike the other handlers, clicks are forwarded even while disabled.
    /// </summary>
    private static void OnClickBanner(IAdNetwork sender)
    {
        if (ClickBanner != null)
        {
            ClickBanner(sender);
        }
    }
    private static void OnRecevingInterstitial(IAdNetwork sender)
    {
        if (!Enabled)
        {
            return;
        }

        _IsReceivingInterstitial = true;
        _IsInterstitialReceived = false;
        if (ReceivingInterstitial != null)
        {
            ReceivingInterstitial(sender);
        }
    }
    /// <summary>
    /// Records the sender for the parameterless ShowInterstitial and frees the next request.
    /// </summary>
    private static void OnReceiveInterstitial(IAdNetwork sender)
    {
        if (!Enabled)
        {
            return;
        }

        _IsReceivingInterstitial = false;
        _IsInterstitialReceived = true;
        _LastRequestedInterstitial = sender;
        if (ReceiveInterstitial != null)
        {
            ReceiveInterstitial(sender);
        }
    }
    /// <summary>
    /// Frees the next request; the recorded interstitial network stays as it was.
    /// </summary>
    private static void OnFailedToReceiveInterstitial(IAdNetwork sender, string reason)
    {
        if (!Enabled)
        {
            return;
        }

        _IsReceivingInterstitial = false;
        _IsInterstitialReceived = false;
        if (FailedToReceiveInterstitial != null)
        {
            FailedToReceiveInterstitial(sender, reason);
        }
    }
    /// <summary>
    /// Dismiss clears only the received flag; the receiving flag and the recorded network are left
    /// unchanged.
    /// </summary>
    private static void OnDismissInterstitial(IAdNetwork sender)
    {
        if (!Enabled)
        {
            return;
        }

        _IsInterstitialReceived = false;
        if (DismissInterstitial != null)
        {
            DismissInterstitial(sender);
        }
    }
    private static void OnReceivingAppWall(IAdNetwork sender)
    {
        if (!Enabled)
        {
            return;
        }

        _IsReceivingAppWall = true;
        _IsAppWallReceived = false;
        if (ReceivingAppWall != null)
        {
            ReceivingAppWall(sender);
        }
    }
    /// <summary>
    /// Records the sender for the parameterless ShowAppWall and frees the next request.
    /// </summary>
    private static void OnReceiveAppWall(IAdNetwork sender)
    {
        if (!Enabled)
        {
            return;
        }

        _IsReceivingAppWall = false;
        _IsAppWallReceived = true;
        _LastRequestedAppWall = sender;
        if (ReceiveAppWall != null)
        {
            ReceiveAppWall(sender);
        }
    }
    /// <summary>
    /// Frees the next request; the recorded app-wall network stays as it was.
    /// </summary>
    private static void OnFailedToReceiveAppWall(IAdNetwork sender, string reason)
    {
        if (!Enabled)
        {
            return;
        }

        _IsReceivingAppWall = false;
        _IsAppWallReceived = false;
        if (FailedToReceiveAppWall != null)
        {
            FailedToReceiveAppWall(sender, reason);
        }
    }
    /// <summary>
    /// Clears only the received flag, matching the interstitial dismiss.
    /// </summary>
    private static void OnDismissAppWall(IAdNetwork sender)
    {
        if (!Enabled)
        {
            return;
        }

        _IsAppWallReceived = false;
        if (DismissAppWall != null)
        {
            DismissAppWall(sender);
        }
    }
    #endregion
}
