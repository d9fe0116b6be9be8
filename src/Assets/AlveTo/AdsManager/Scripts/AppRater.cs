/*
 * Counts app launches in PlayerPrefs and, when AutoPrompt is set, prompts the user at chosen
 * counts to like or rate the app, then opens a store page picked by platform. OnEnable runs on
 * each enable: it needs a DILayoutMessageBox on the same GameObject, hides it and forwards its
 * Closed event. It then either resets the stored state or bumps the count and prompts. The first
 * prompt shows the like menu and records that it was shown; later prompts enable the message box
 * after PromptAfterSeconds through a coroutine. Once IsRated is true, OnEnable stops counting and
 * prompting.
 */
using UnityEngine;
using System.Collections;

public class AppRater : MonoBehaviour
{
	public delegate void CloseHandler(object sender);
	public event CloseHandler Closed;
	
	// Variables
	public bool ResetPrompt = false;
	public float PromptAfterSeconds = 0.0f;
	private string UsesUntilPromptKey  = "AppRater_UsesUntilPromptKey";
	public bool AutoPrompt;
	private string _IsLikeMenuShowed = "AppRater_IsLikeMenuShowed";
	private string IsRatedKey  = "AppRater_IsRatedKey";
	private string _LikeMenuOption = "AppRate_LikeMenuOption";
	
	private DILayoutMessageBox _MessageBox;
	
	public string AppleStoreUrl = "\"Apple Store App Url\"";
	public string GooglePlayUrl = "\"Google Play App Url\"";
	public string AmazonStore = "\"Amazon Store App Url\"";
	public string WindowsPhoneStoreUrl = "\"Windows Phone App Url\"";
	public string WindowsStoreUrl = "\"Windows App Url\"";
	public int UsesUntilPrompt = 5;
	public int UsesUntilFirstPrompt = 2;
	
	#region Event Handler
	void OnEnable()
	{
		_MessageBox = GetComponent<DILayoutMessageBox>();
		_MessageBox.enabled = false;
		_MessageBox.Closed += MessageBoxClosed;
		
		// A reset clears the rated flag, the count and the like-menu flag, and skips counting and
		// prompting on this enable.
		if (ResetPrompt)
		{
			IsRated = false;
			UsageCount = 0;
			PlayerPrefs.SetInt(_IsLikeMenuShowed, 0);
		}
		else
		{
			if (IsRated == true)
			{
				return;
			}
			
			UsageCount++;
			if (!AutoPrompt)
			{
				return;
			}
			
			// With UsesUntilFirstPrompt 2 and UsesUntilPrompt 5, prompts come at counts 2, 5, 10,
			// 15 and so on. If both checks match the same count, ShowMessageBox runs twice. A
			// UsesUntilPrompt of 0 makes the modulo throw.
			if (UsageCount == UsesUntilFirstPrompt)
			{
				ShowMessageBox();
			}
			
			if (UsageCount % UsesUntilPrompt == 0)
			{
				ShowMessageBox();
			}
		}
	}
	
	void OnDisable()
	{
		_MessageBox.Closed -= MessageBoxClosed;
	}
	#endregion
	#region Properties
	public bool IsRated
	{
		get
		{
			bool ret = false;
			// A missing key reads as 0 and any nonzero stored value counts as rated.
			if (GetIntValueFromPlayerPrefs(IsRatedKey, 0) != 0)
			{
				ret = true;
			}
			return ret;
		}
		set
		{
			int val = 0;
			if (value)
			{
				val = 1;
			}
			PlayerPrefs.SetInt(IsRatedKey, val);
		}
	}
	public int UsageCount
	{
		get
		{
			return GetIntValueFromPlayerPrefs(UsesUntilPromptKey, 0);
		}
		set
		{
			PlayerPrefs.SetInt(UsesUntilPromptKey, value);
		}
	}
	#endregion
	#region Methods
	int GetIntValueFromPlayerPrefs(string name, int defaultValue)
	{
		int ret = defaultValue;
		if (PlayerPrefs.HasKey(name))
		{
			ret = PlayerPrefs.GetInt(name);
		}
		return ret;
	}
	void MessageBoxClosed(object sender)
	{
		Closed(this);
	}
	
	IEnumerator ShowMessageBoxAfterSeconds(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		_MessageBox.enabled = true;
	}
	
	void ShowLikeMenu()
	{
		PlayerPrefs.SetInt(_IsLikeMenuShowed, 1);
		LikeMenu.Show();
	}
	
	public void ShowRateMenu()
	{
		StartCoroutine(ShowMessageBoxAfterSeconds(PromptAfterSeconds));
	}
	
	public void ShowMessageBox()
	{
		// A missing key or a stored 0 both lead to the like menu. Only the 1 written by
		// ShowLikeMenu moves later prompts on to the rate box.
		if (!PlayerPrefs.HasKey(_IsLikeMenuShowed))
		{
			// show like menu
			ShowLikeMenu();
		}
		else
		{
			if (PlayerPrefs.GetInt(_IsLikeMenuShowed) == 0)
			{
				ShowLikeMenu();
			}
			else
			{
				ShowRateMenu();
			}
		}
	}
	
	string RateAndroid()
	{
		string ret = string.Empty;
		// Only GooglePlay and Amazon map to a URL; any other store leaves the result empty.
		AndroidStore store = StoreManagerSettings.Instance.AndroidTargetStore;
		switch (store)
		{
		case AndroidStore.GooglePlay:
			ret = GooglePlayUrl;
			break;
		case AndroidStore.Amazon:
			ret = AmazonStore;
			break;
		}
		return ret;
	}
	
	public void Rate()
	{
		string url = string.Empty;
		RuntimePlatform platform = Application.platform;
		// Platforms not listed leave url empty, yet IsRated is still set before OpenURL is called.
		switch (platform)
		{
		case RuntimePlatform.Android:
			url = RateAndroid();
			break;
		case RuntimePlatform.IPhonePlayer:
			url = AppleStoreUrl;
			break;
		case RuntimePlatform.WP8Player:
			url = WindowsPhoneStoreUrl;
			break;
		case RuntimePlatform.WindowsPlayer:
			url = WindowsStoreUrl;
			break;
		}
		IsRated = true;
		Application.OpenURL(url);
	}
	#endregion
}
