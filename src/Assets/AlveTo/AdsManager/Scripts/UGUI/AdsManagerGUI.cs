/*
 * An immediate-mode demo panel for AdsManager: the user picks a network and requests banners,
 * interstitials or app walls from it or from a random one, and a label shows the latest ad event.
 * Start initializes AdsManager and caches the network names. OnGUI looks up the selected network
 * by name on each pass. OnEnable and OnDisable attach and remove handlers on AdsManager's static
 * events. Most handlers only rewrite the status message, but the received-interstitial and
 * received-app-wall handlers show the ad at once. ExecuteInEditMode makes these callbacks run in
 * the editor as well.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class AdsManagerGUI : MonoBehaviour
{
	/// <summary>
	/// Grid selection index into _NetworkNames. It starts at 0, so OnGUI needs at least one network
	/// to index.
	/// </summary>
	private int _SelectedNetworkIndex;
	private string[] _NetworkNames;
	private string _Message="Welcome to AdsManager!";
	private string[] InterstitialTypes;
	
	/// <summary>
	/// Applied to GUI.skin at the start of every OnGUI pass.
	/// </summary>
	public GUISkin Skin;
	
	#region MonoBehaviour Methods
	void Start()
	{
		AdsManager.Init();
		_NetworkNames = GetAdNetworkNames();
	}
	void OnEnable()
	{
		AdsManager.FailedToReceiveBanner += OnBannerNotReceived;
		AdsManager.ReceiveBanner += OnBannerReceived;
		AdsManager.ClickBanner += OnBannerClicked;
		AdsManager.ReceivingBanner += OnReceivingBanner;

		AdsManager.FailedToReceiveInterstitial += OnInterstitialNotReceived;
		AdsManager.DismissInterstitial += OnInterstitialDismissed;
		AdsManager.ReceivingInterstitial += OnRecevingInterstitial;
		AdsManager.ReceiveInterstitial += OnReceiveInterstitial;

		AdsManager.ReceiveAppWall += OnReceiveAppWall;
		AdsManager.FailedToReceiveAppWall += OnAppWallNotReceived;
		AdsManager.DismissAppWall += OnAppWallDismissed;
		AdsManager.ReceivingAppWall += OnReceivingAppWall;
	}
	/// <summary>
	/// Static events keep references to their handlers, so every handler added in OnEnable is
	/// removed here. This keeps a disabled or destroyed panel from being called.
	/// </summary>
	void OnDisable()
	{
		AdsManager.FailedToReceiveBanner -= OnBannerNotReceived;
		AdsManager.ReceiveBanner -= OnBannerReceived;
		AdsManager.ClickBanner -= OnBannerClicked;
		AdsManager.ReceivingBanner -= OnReceivingBanner;

		AdsManager.FailedToReceiveInterstitial -= OnInterstitialNotReceived;
		AdsManager.DismissInterstitial -= OnInterstitialDismissed;
		AdsManager.ReceivingInterstitial -= OnRecevingInterstitial;
		AdsManager.ReceiveInterstitial -= OnReceiveInterstitial;

		AdsManager.ReceiveAppWall -= OnReceiveAppWall;
		AdsManager.FailedToReceiveAppWall -= OnAppWallNotReceived;
		AdsManager.DismissAppWall -= OnAppWallDismissed;
		AdsManager.ReceivingAppWall -= OnReceivingAppWall;
	}
	/// <summary>
	/// Names keep the order of AdsManager.Networks, so a grid index maps straight back to a name.
	/// </summary>
	string[] GetAdNetworkNames()
	{
		List<string> networkNames = new List<string>();
		foreach (IAdNetwork network in AdsManager.Networks)
		{
			networkNames.Add(network.Name);
		}

		return networkNames.ToArray();
	}
	#endregion
	
	void OnGUI()
	{
		GUI.skin = Skin;
		
		// Resolved again on every pass, so the buttons below act on whatever is selected at draw
		// time.
		IAdNetwork network = AdsManager.GetNetworkByName(_NetworkNames[_SelectedNetworkIndex]);
		
		// The area is inset 100 px from each edge. On a 1280x720 screen it is 1080x520 starting at
		// (100,100).
		GUILayout.BeginArea(new Rect(100, 100, Screen.width - 200, Screen.height - 200));
		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical();
		// An xCount equal to the number of names puts all networks in one row. The grid returns
		// the clicked index, or the old one otherwise.
		_SelectedNetworkIndex = GUILayout.SelectionGrid(_SelectedNetworkIndex, _NetworkNames, _NetworkNames.Length, GUILayout.Height(50));
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		if (GUILayout.Button("Request Banner", GUILayout.Height(50)))
		{
			AdsManager.RequestBanner(network, BannerSize.Banner_320x50
				, BannerVerticalAlignment.Bottom
				, BannerHorizontalAlignment.Center);
		}
		if (GUILayout.Button("Show Banner", GUILayout.Height(50)))
		{
			AdsManager.ShowBanner(_NetworkNames[_SelectedNetworkIndex]);
		}
		if (GUILayout.Button("Hide Banner", GUILayout.Height(50)))
		{
			// Hides the banners of every network, not just the selected one.
			AdsManager.HideAllBanners();
		}
		// This only requests the ad; it appears when OnReceiveInterstitial fires.
		if (GUILayout.Button("Show Interstitial", GUILayout.Height(50)))
		{
			AdsManager.RequestInterstitial(network);
		}
		if (GUILayout.Button("Show AppWall", GUILayout.Height(50)))
		{
			AdsManager.RequestAppWall(_NetworkNames[_SelectedNetworkIndex]);
		}

        if (GUILayout.Button("Show Random Banner", GUILayout.Height(50)))
        {
        	// The random variants pass no network and leave the choice to AdsManager.
        	AdsManager.RequestBanner(BannerSize.Banner_320x50
				, BannerVerticalAlignment.Bottom
				, BannerHorizontalAlignment.Center);
        }
        if (GUILayout.Button("Show Random Interstitial", GUILayout.Height(50)))
        {
			AdsManager.RequestInterstitial();
		}
		if (GUILayout.Button("Show Randrom AppWall", GUILayout.Height(50)))
		{
			AdsManager.RequestAppWall();
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.Label(_Message);
		GUILayout.EndArea();
	}

	// Events
	void OnReceivingBanner(IAdNetwork network)
	{
		_Message = string.Format("Receiving banner from {0} network.", network.Name);
	}
	void OnBannerReceived(IAdNetwork network)
	{
		_Message = string.Format("{0} network: Banner is received.", network.Name);
	}
	void OnBannerNotReceived(IAdNetwork network, string reason)
	{
		_Message = string.Format("{0} network: Faild to receive banner. {1}", network.Name, reason);
	}
	void OnBannerClicked(IAdNetwork network)
	{
		_Message = string.Format("{0} network: Banner is clicked.", network.Name);
	}
	void OnRecevingInterstitial(IAdNetwork network)
	{
		_Message = string.Format("Receiving interstitial from {0} network.", network.Name);
	}
	void OnReceiveInterstitial(IAdNetwork network)
	{
		// The ad is shown as soon as it arrives, and the status message is left unchanged.
		network.ShowInterstitial();
	}
	void OnInterstitialNotReceived(IAdNetwork network, string reason)
	{
		_Message = string.Format("{0} network: Faild to received Interstitial. {1}", network.Name, reason);
	}
	void OnInterstitialDismissed(IAdNetwork network)
	{
		_Message = string.Format("{0} network: Interstital is dismissed", network.Name);
	}
	void OnReceiveAppWall(IAdNetwork network)
	{
		// The app wall is likewise shown on arrival without updating the message.
		network.ShowAppWall();
	}
	void OnReceivingAppWall(IAdNetwork network)
	{
		_Message = string.Format("Receiving AppWall from {0} network.", network.Name);
	}
	void OnAppWallNotReceived(IAdNetwork network, string reason)
	{
		_Message = string.Format("{0} network: Faild to received AppWall. {1}", network.Name, reason);
	}
	void OnAppWallDismissed(IAdNetwork network)
	{
		_Message = string.Format("{0} network: AppWall is dismissed", network.Name);
	}
}
