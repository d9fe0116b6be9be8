/*
 * Switches which child of the object named Menus is active. The one-argument Show activates only
 * the child with a matching name and records that name. The fading overload stores the target,
 * subscribes to FinishFadeOut and fades out for 0.25 s, destroying the cover. Its handler
 * unsubscribes, shows the menu and fades back in.
 */
using UnityEngine;

public enum TransitionEffect { FadeOutIn }

public static class OTMenuManager {
	private static string _CurrentMenuName;
	private static string _NextMenuName;

	public static string CurrentMenuName {
		get { return _CurrentMenuName; }
	}

	public static void Show(string menuName) {
		Transform menus = GameObject.Find("Menus").transform;
		for (int i = 0; i < menus.childCount; i++) {
			GameObject menu = menus.GetChild(i).gameObject;
			// A name matching no child deactivates every menu but is still recorded as current.
			menu.SetActive(menu.name == menuName);
		}
		_CurrentMenuName = menuName;
	}

	public static void Show(string menuName, TransitionEffect effect) {
		_NextMenuName = menuName;
		OTEffect.FinishFadeOut += OnFinishFadeOut;
		OTEffect.FadeOut(0.25f, true);
	}

	private static void OnFinishFadeOut(OTSprite cover) {
		OTEffect.FinishFadeOut -= OnFinishFadeOut;
		Show(_NextMenuName);
		OTEffect.FadeIn(0.25f);
	}
}
