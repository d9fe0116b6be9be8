/*
 * Runs a single static purchase menu for one play mode. Show stores the settings and product id,
 * fades the screen out, and builds the menu sprite once the fade-out finishes. Close destroys the
 * menu, then fades back in, and Closed is raised after that fade-in. If Show is called while a
 * menu is open, it closes first and calls Show again once the fade-in finishes. Purchase runs its
 * checks, subscribes the billing handlers and starts the purchase. Each result handler shows a
 * message and calls Close, which removes those handlers again.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class PlayModePurchaseMenu
{
	private static OTSprite _Sprite = null;
	private static OTSprite _FadeOutCover = null;
	private static string _ScreenShotName;
	private static PlayModeSettings _PlayModeSettings;
	private static string _ProductId;
	private static bool _IsClosing = false;

	public delegate void ClosedHandler();
	public static event ClosedHandler Closed;

	public static bool IsClosing
	{
		get{ return _IsClosing; }
	}

	/// <summary>
	/// Uses Unity's overloaded null check, so this turns false once the sprite Destroy in Close has
	/// taken effect.
	/// </summary>
	public static bool IsShown
	{
		get
		{
			if(_Sprite == null)
				return false;

			return true;
		}
	}

	public static void Show(PlayModeSettings settings, string productId)
	{
		// Logged before the argument check, so a call with null settings or id is still recorded.
		if(GoogleAnalytics.instance != null)
			GoogleAnalytics.instance.LogScreen(string.Format("[{0}] Play Mode Purchase Menu ({1})",
				StoreManagerSettings.Instance.AndroidTargetStore,
				productId));

		if(settings == null || productId == null)
		{
			return;
		}

		AdsManager.Visible = false;
		AdsManager.HideAllBanners ();

		//Set up parameters for show menu
		_ScreenShotName = settings.Background;
		_ProductId = productId;
		_PlayModeSettings = settings;

		// A menu that is already shown must fade back in before the new one fades out. The same
		// fade-in also triggers the close handler, so Closed is raised.
		if(_Sprite == null)
		{
			//Fade out before showing menu
			OTEffect.FinishFadeOut += OnFinishFadeOut;
			// The cover sprite this fade-out creates is passed to OnFinishFadeOut and kept in
			// _FadeOutCover so Close can remove it.
			OTEffect.FadeOut(0.25f, false, 0.8f, -40);
		}
		else
		{
			//Fade in screen before showing new screen
			OTEffect.FinishFadeIn += OnFinishFadeIn;
			Close ();
		}
	}

	static void OnFinishFadeIn (OTSprite sprite)
	{
		// One-shot subscription: it is removed before re-entering Show so the next fade-in does
		// not show the menu again.
		OTEffect.FinishFadeIn -= OnFinishFadeIn;
		Show (_PlayModeSettings, _ProductId);
	}

	static void OnFinishClosedFadeIn (OTSprite sprite)
	{
		OTEffect.FinishFadeIn -= OnFinishClosedFadeIn;
		OnClosed();
	}

	public static void Close()
	{
		// Set here and cleared only in OnClosed, after the closing fade-in finishes.
		_IsClosing = true;

		AdsManager.Visible = true;
		AdsManager.ShowBanner ();

		// Pairs with AddEventHandlers in Purchase, so the billing callbacks stop reaching this
		// menu once it closes.
		RemoveEventHandlers();

		if(_Sprite != null)
			Object.Destroy(_Sprite.gameObject);

		if(_FadeOutCover != null)
		{
			//Fade In screen after closed menu
			Object.Destroy(_FadeOutCover.gameObject);
			OTEffect.FinishFadeIn += OnFinishClosedFadeIn;
			OTEffect.FadeIn(0.25f, 0.8f, -40);
		}
	}

	static void OnClosed()
	{
		if(Closed != null)
			Closed();

		_IsClosing = false;
	}

	static void AddEventHandlers()
	{
		Unibiller.onPurchaseComplete += HandleUnibilleronPurchaseComplete;
		Unibiller.onPurchaseFailed += HandleUnibilleronPurchaseFailed;
		Unibiller.onPurchaseCancelled += HandleUnibilleronPurchaseCancelled;
		Unibiller.onPurchaseRefunded += HandleUnibilleronPurchaseRefunded;
	}

	static void RemoveEventHandlers()
	{
		Unibiller.onPurchaseComplete -= HandleUnibilleronPurchaseComplete;
		Unibiller.onPurchaseFailed -= HandleUnibilleronPurchaseFailed;
		Unibiller.onPurchaseCancelled -= HandleUnibilleronPurchaseCancelled;
		Unibiller.onPurchaseRefunded -= HandleUnibilleronPurchaseRefunded;
	}

	/// <summary>
	/// Restores earlier purchases first. On success, the handler goes on to buy the stored product.
	/// </summary>
	static void RestoreTransactions()
	{
		if(!Game.IsInternetConnected)
		{
			MessageBox.Show("Error: No Internet Connection");
			Close();
			return;
		}

		UnibillService.OnTransactionsRestored += HandleUnibillServiceOnTransactionsRestored;
		UnibillService.RestoreTransactions();
	}

	static void HandleUnibillServiceOnTransactionsRestored (bool obj)
	{
		// Unsubscribed on the first callback, so each restore triggers at most one purchase
		// attempt.
		UnibillService.OnTransactionsRestored -= HandleUnibillServiceOnTransactionsRestored;
		
		if(obj)
		{
			Purchase(_ProductId);
		}
		else
		{
			MessageBox.Show(string.Empty);
		}
	}

	static void Purchase(string id)
	{
		AddEventHandlers();
		Unibiller.initiatePurchase(id);
	}

	/// <summary>
	/// Runs three checks in order: the billing-unavailable error, unrestored purchases on Google
	/// Play, and a missing connection. The first one that fails shows a message and closes the menu
	/// without buying.
	/// </summary>
	public static void Purchase()
	{
		foreach(UnibillError err in Unibiller.Errors)
		{
			if(err.ToString() ==  "GOOGLEPLAY_BILLING_UNAVAILABLE")
			{
				MessageBox.Show(StringStore.MSG_GOOLGE_BULLING_UNAVAILABLE);
				Close();
				return;
			}
		}
		if(StoreManagerSettings.Instance.AndroidTargetStore == AndroidStore.GooglePlay && !(UnibillService.IsRestored))
		{
			MessageBox.Show(StringStore.MSG_RESTORE_YOUR_PURCHASES);
			Close();
			return;
		}
		if(!Game.IsInternetConnected)
		{
			MessageBox.Show("Error: No Internet Connection");
			Close();
			return;
		}
		// With no stored product id, nothing is started and the menu stays open.
		if(_ProductId != null)
		{
			AddEventHandlers();
			GoogleAnalytics.instance.LogScreen(string.Format("[{0}]: Purchase ({1})", StoreManagerSettings.Instance.AndroidTargetStore, _ProductId));
			Unibiller.initiatePurchase(_ProductId);
		}
	}

	static void HandleUnibilleronPurchaseRefunded (PurchasableItem obj)
	{
		MessageBox.Show("Refund is completed");
		Close();
	}

	static void HandleUnibilleronPurchaseCancelled (PurchasableItem obj)
	{
		MessageBox.Show("Purchase is cancelled");
		Close();
	}

	static void HandleUnibilleronPurchaseFailed (PurchasableItem obj)
	{
		MessageBox.Show("Failed to purchase play mode");
		Close();
	}
	
	/// <summary>
	/// After a successful purchase the menu closes and the play mode menu is shown again.
	/// </summary>
	static void HandleUnibilleronPurchaseComplete (PurchasableItem obj)
	{
		MessageBox.Show("Purchase is completed");

		Close ();

		OTMenuManager.Show ("PlayModeMenu");
	}

	static void OnFinishFadeOut(OTSprite sprite)
	{
		// Stores the fade-out cover so Close can destroy it and fade the screen back in.
		_FadeOutCover = sprite;
		
		//Remove event for FadeOut below code will be called again.
		OTEffect.FinishFadeOut -= OnFinishFadeOut;

		//Create sprite and init info
		_Sprite = OT.CreateSpriteAt("PlayModePurchaseMenu", new Vector2(0, 0));
		(_Sprite.Child("PurchaseMenuTitle") as OTTextSprite).text = _PlayModeSettings.Title;

		// A null Price leaves the prefab's own label text in place.
		if(_PlayModeSettings.Price != null)
			(_Sprite.Child("PurchaseMenuPrice") as OTTextSprite).text = _PlayModeSettings.Price;

		if(_PlayModeSettings.FeaturesText != null)
		{
			// On Amazon the features text gets a "$" prefix, on Google Play it is used as is, and
			// on any other store the label is left unchanged.
			switch(StoreManagerSettings.Instance.AndroidTargetStore)
			{
			case AndroidStore.Amazon:
				(_Sprite.Child("PurchaseMenuFeatures") as OTTextSprite).text = "$" + _PlayModeSettings.FeaturesText;
				break;
			case AndroidStore.GooglePlay:
				(_Sprite.Child("PurchaseMenuFeatures") as OTTextSprite).text = _PlayModeSettings.FeaturesText;
				break;
			}
		}

		OTSprite screenShot = _Sprite.Child("Screenshot") as OTSprite;
		OTTextSprite QuoteLable = _Sprite.Child ("PurchaseMenuQuote").GetComponent<OTTextSprite> ();

		//Support to show bundle menu if player is in ultimate cat's playmode
		if(_ProductId == "co.alveto.mlc.free.playmode.ultimatecat")
		{
			QuoteLable.text = "Bundle";
			Object.Destroy(_Sprite.Child ("PurchaseBundleButton").gameObject);
		}
		else
			QuoteLable.text = "Play Mode";

		// Saved before the texture swap and reassigned afterwards, so the screenshot keeps the
		// prefab's frame size. For example, Background "Classic" loads the resource "scr_classic".
		Vector2 keepSize = new Vector2(screenShot.size.x, screenShot.size.y);
		screenShot.image = Resources.Load("scr_" + _ScreenShotName.ToLower()) as Texture;
		screenShot.size = keepSize;
	}
}
