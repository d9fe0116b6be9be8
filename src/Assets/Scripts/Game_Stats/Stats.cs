/*
 * Keeps a per-item visit count in PlayerPrefs under the item name plus a fixed suffix, with a
 * missing key read as 0.
 */
using UnityEngine;

public static class Stats {
	private const string ITEM_VISIT_COUNT_KEY_POSTFIX  = "_VISIT_COUNT_KEY";	// Key Name postfix

	public static bool IsFirstVisit(string itemName) {
		// True only when the stored count is exactly 1, e.g. right after the first
		// IncrementItemCounter call on a fresh key.
		if (GetItemCount(itemName) == 1) {
			return true;
		} else {
			return false;
		}
	}

	private static int GetIntOrDefault(string keyName) {
		int count = 0;

		if (PlayerPrefs.HasKey(keyName)) {	// If Key exist, Get.
			count = PlayerPrefs.GetInt(keyName);
		}

		return count;
	}

	public static void IncrementItemCounter(string itemName) {
		int _Count          = GetItemCount(itemName);
		PlayerPrefs.SetInt(itemName + ITEM_VISIT_COUNT_KEY_POSTFIX, ++_Count);
	}

	public static void DecrementItemCounter(string itemName) {
		int _Count          = GetItemCount(itemName);
		// A key that was never set reads as 0, so decrementing it stores -1.
		PlayerPrefs.SetInt(itemName + ITEM_VISIT_COUNT_KEY_POSTFIX, --_Count);
	}

	public static int GetItemCount(string itemName) {
		return GetIntOrDefault(itemName + ITEM_VISIT_COUNT_KEY_POSTFIX);
	}

	public static void ResetItemCounter(string itemName) {
		// After deletion, GetItemCount reads 0 again.
		PlayerPrefs.DeleteKey(itemName + ITEM_VISIT_COUNT_KEY_POSTFIX);
	}
}
