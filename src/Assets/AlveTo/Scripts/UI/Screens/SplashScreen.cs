/*
 * Runs the game's startup: Start logs analytics, initialises purchases and ads, then shows a logo
 * for three seconds, replaces it with a splash image for three more and fades out. When the fade
 * finishes, a received interstitial is shown and the game loads once it is dismissed; otherwise
 * the game loads at once. Static event handlers are attached in OnEnable and detached in
 * OnDisable.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour
{
	private OTSprite _Logo;

	private void OnEnable()
	{
		AdsManager.FailedToReceiveInterstitial += OnFailedToReceiveInterstitial;
		AdsManager.DismissInterstitial += OnDismissInterstitial;
		OTEffect.FinishFadeOut += OnFinishFadeOut;
	}

	private void OnDisable()
	{
		AdsManager.FailedToReceiveInterstitial -= OnFailedToReceiveInterstitial;
		AdsManager.DismissInterstitial -= OnDismissInterstitial;
		OTEffect.FinishFadeOut -= OnFinishFadeOut;
	}

	private void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Init ();
		StartCoroutine(ShowLogo());
	}

	private IEnumerator ShowLogo()
	{
		_Logo = OT.CreateSpriteAt("Logo", new Vector2(0, 0));
		yield return new WaitForSeconds(3);
		Destroy (_Logo.gameObject);
		StartCoroutine(ShowSplashScreen());
	}

	private void Init()
	{
		if(GoogleAnalytics.instance != null)
			GoogleAnalytics.instance.LogScreen(string.Format("[{0}] Splash Screen", StoreManagerSettings.Instance.AndroidTargetStore));

		Stats.IncrementItemCounter("START_GAME_ITEM");
		UnibillService.Initialise();
		InitAds ();
	}

	private void InitAds()
	{
		try
		{
			// Either purchase turns ads off and skips ad setup; if the purchase lookup throws, the
			// error is ignored and ads start as usual.
			if(Unibiller.GetPurchaseCount("co.alveto.mlc.free.removeads") > 0 || 
			   Unibiller.GetPurchaseCount("co.alveto.mlc.free.playmode.ultimatecat") > 0)
			{
				AdsManager.Enabled = false;
				return;
			}
		}
		catch
		{
		}
		
		AdsManager.Init ();
		
		// On a first visit no interstitial is requested, so the fade-out goes straight to the
		// game.
		if(!Stats.IsFirstVisit("START_GAME_ITEM"))
			AdsManager.RequestInterstitial ();
	}

	private IEnumerator ShowSplashScreen()
	{
		OT.CreateSpriteAt("SplashScreen", new Vector2(0, 0));
		yield return new WaitForSeconds(3);
		OTEffect.FadeOut (1.0f, false);
	}

	private void OnFinishFadeOut(OTSprite sender)
	{
		if(AdsManager.IsInterstitialReceived)
			AdsManager.ShowInterstitial ();
		else
			LaunchGame ();
	}

	private void LaunchGame()
	{
		if(AlveTo.Game.MyLovelyCheese.Settings.IsResumeFromPrematureExit)
			Application.LoadLevel("Level");
		else
			Application.LoadLevel("PlayMenu");
	}

	private void OnFailedToReceiveInterstitial (IAdNetwork network, string reason)
	{
		// Each failure requests again, so an ad that arrives before the fade ends can still be
		// shown.
		AdsManager.RequestInterstitial ();
	}

	private void OnDismissInterstitial (IAdNetwork network)
	{
		LaunchGame ();
	}
}
