/*
 * Drives the main menu scene. Start initialises the game, starts menu music, requests a bottom
 * banner and shows the main menu. Ad events are subscribed on enable and unsubscribed on disable.
 * A received banner is shown after the ad backdrop has slid in. Failed banner or interstitial
 * loads are re-requested until the count of load attempts equals the matching threshold. Update
 * maps the Escape key to back or quit depending on the current menu.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;
using System.Collections;

public class PlayMenu : MonoBehaviour {
	/// <summary>
	/// Retries stop once _BannerRequestCount equals this value; with 5, a failure after the fifth
	/// ReceivingBanner event is not re-requested.
	/// </summary>
	public		int     BannerRequestThreshold       = 5;
	public		int     InterstitialRequestThreshold = 5;
	/// <summary>
	/// FadeOutDuration is used three times in QuitGame: for the screen fade, the music fade and the
	/// wait before quitting.
	/// </summary>
	public		float   FadeInDuration               = 0.5f;
	public		float   FadeOutDuration              = 1f;

	/// <summary>
	/// Counted in OnRecevingBanner and OnReceivingIntersitital, so these count load attempts rather
	/// than failures.
	/// </summary>
	private		int		_BannerRequestCount			= 0;
	private		int		_InterstitialRequestCount	= 0;

	
	private void Start() {
		// Game.Init runs before the Game.Audio call on the next line.
		Game.Init();
		Game.Audio.Music.PlayLoop("music_playmenu");
		// Keeps the screen from dimming or locking while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		RequestBanner();
		
		OTEffect.FadeIn(FadeInDuration);
		
		Stats.IncrementItemCounter("PLAY_MENU_ITEM");

		OTMenuManager.Show(StringStore.MENU_NAME_MAIN_MENU);
	}
	
	private void OnEnable() {
		// Banner Ads
		AdsManager.ReceivingBanner			+= OnRecevingBanner;
		AdsManager.ReceiveBanner			+= OnReceiveBanner;
		AdsManager.FailedToReceiveBanner	+= OnFailedToReceiveBanner;
		
		// Interstitial Ads
		AdsManager.ReceivingInterstitial			+= OnReceivingIntersitital;
		AdsManager.FailedToReceiveInterstitial	+= OnFailedToReceiveInterstitial;
		AdsManager.DismissInterstitial			+= OnDismissInterstitial;
	}
	
	private void OnDisable() {
		AdsManager.ReceivingBanner			-= OnRecevingBanner;
		AdsManager.ReceiveBanner			-= OnReceiveBanner;
		AdsManager.FailedToReceiveBanner	-= OnFailedToReceiveBanner;
		
		AdsManager.ReceivingInterstitial			-= OnReceivingIntersitital;
		AdsManager.FailedToReceiveInterstitial	-= OnFailedToReceiveInterstitial;
		AdsManager.DismissInterstitial			-= OnDismissInterstitial;
	}
	
	private void AuthenticateGameService() {
		// Skips if already signed in; otherwise signs in only when the saved key exists and holds
		// 1.
		if (OMGameService.Instance().IsAuthenticated)	return;

		if (PlayerPrefs.HasKey(StringStore.KEY_NAME_IS_SOCIAL_SERVICE_AUTHENTIACTED) &&
			PlayerPrefs.GetInt( StringStore.KEY_NAME_IS_SOCIAL_SERVICE_AUTHENTIACTED) == 1) {
			OMGameService.Instance().Authenticate();
		}
	}

	private void Update() {
		// Should prevent crash, when Android back button was pressed.
		if (Input.GetKeyUp(KeyCode.Escape)) {
			// Only these three menu names react to Escape; any other menu ignores it.
			switch(OTMenuManager.CurrentMenuName) {
				case StringStore.MENU_NAME_MAIN_MENU:
					StartCoroutine(QuitGame());
				break;
				case StringStore.MENU_NAME_PLAY_MODE_MENU:
					// When the purchase menu is already closing, neither branch runs, so Escape is
					// ignored until the close finishes.
					if (PlayModePurchaseMenu.IsShown && !PlayModePurchaseMenu.IsClosing) {
						PlayModePurchaseMenu.Close();
					}
					else if (!PlayModePurchaseMenu.IsShown && !PlayModePurchaseMenu.IsClosing) {
						OTMenuManager.Show(StringStore.MENU_NAME_MAIN_MENU, TransitionEffect.FadeOutIn);
					}
				break;
				case "SocialServiceMenu":
					OTMenuManager.Show(StringStore.MENU_NAME_MAIN_MENU, TransitionEffect.FadeOutIn);
				break;
			}
		}
	}
	
	private void RequestBanner() {
		// Nothing is requested when ads are disabled, which also ends the retry loop in
		// OnFailedToReceiveBanner.
		if (AdsManager.Enabled) {
			AdsManager.RequestBanner(BannerSize.Banner_320x50, BannerVerticalAlignment.Bottom, BannerHorizontalAlignment.Center);
		}
	}
	
	private IEnumerator QuitGame() {
		AdsManager.HideAllBanners();
		OTEffect.FadeOut(FadeOutDuration, false);
		Game.Audio.Music.FadeOut(FadeOutDuration);
		// Waits the same duration as both fades so the app quits only after they finish.
		yield return new WaitForSeconds(FadeOutDuration);
		Application.Quit();
	}
	
	private void OnRecevingBanner(IAdNetwork network) {
		_BannerRequestCount++;
	}
	
	private void OnReceiveBanner(IAdNetwork network) {
		StartCoroutine(ShowReceivedBanner(network));
	}
	
	/// <summary>
	/// Shows the backdrop first and waits its 0.5 s slide-in, so the banner appears over a settled
	/// backdrop. If the backdrop is already shown there is no wait.
	/// </summary>
	private IEnumerator ShowReceivedBanner(IAdNetwork network) {
		if (!AdBackground.IsShown) {
			AdBackground.Show(0.5f);
			
			yield return new WaitForSeconds(0.5f);
		}
		
		// Checked after the wait, so banners hidden during the slide-in are not shown.
		if (AdsManager.Visible) {
			network.ShowBanner();
		}
	}
	
	private void OnFailedToReceiveBanner(IAdNetwork network, string reason) {
		// Each failure re-requests unless the attempt count equals the threshold; RequestBanner
		// itself still does nothing when ads are disabled.
		if (_BannerRequestCount != BannerRequestThreshold) {
			RequestBanner();
		}
	}
	
	private void OnReceivingIntersitital(IAdNetwork network) {
		_InterstitialRequestCount++;
	}

	private void OnFailedToReceiveInterstitial(IAdNetwork network, string reason) {
		// Same retry rule as banners, also guarded by AdsManager.Enabled.
		if (_InterstitialRequestCount != InterstitialRequestThreshold && AdsManager.Enabled) {
			AdsManager.RequestInterstitial();
		}
	}

	/// <summary>
	/// Closing an interstitial on this menu quits the application.
	/// </summary>
	private void OnDismissInterstitial(IAdNetwork network) {
		Application.Quit();
	}
}
