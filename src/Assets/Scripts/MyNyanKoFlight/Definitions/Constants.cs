/*
 * Holds the shared string constants for scene names, menu names, purchasable item IDs, a
 * saved-preference key and user-facing messages. Single-line values are compile-time constants.
 * Each multi-line message is a property that builds a fresh string on every read. It does so with
 * StringBuilder.AppendLine, so every line, including the last, ends with Environment.NewLine.
 * Callers that compare or trim these messages must allow for that trailing newline.
 */
using System.Text;
using UnityEngine;

public static class StringStore {
	public const string SCENE_NAME_PLAY_MENU    = "PlayMenu";
	public const string SCENE_NAME_LEVEL        = "Level";

	/// <summary>
	/// These menu names are the values OTMenuManager.CurrentMenuName is matched against in
	/// PlayMenu.Update, so changing one here changes which Escape branch runs.
	/// </summary>
	public const string MENU_NAME_MAIN_MENU             = "MainMenu";
	public const string MENU_NAME_PLAY_MODE_MENU        = "PlayModeMenu";

	public const string PURCHASABLE_ID_REMOVE_ADS       = "co.alveto.mlc.free.removeads";
	public const string PURCHASABLE_ID_ULTIMATE_CAT     = "co.alveto.mlc.free.playmode.ultimatecat";

	public const string MSG_NO_INTERNET                 = "Error: No Internet Connection";
	/// <summary>
	/// Built on each read rather than cached, so two reads return equal but separate string
	/// instances.
	/// </summary>
	public static string MSG_RESTORE_YOUR_PURCHASES {
		get {
			StringBuilder _Builder = new StringBuilder();
			_Builder.AppendLine("Please connect to the internet and");
			_Builder.AppendLine("restart the game in order to");
			_Builder.AppendLine("restore your purchases");

			return _Builder.ToString();
		}
	}
	public static string MSG_GOOLGE_BULLING_UNAVAILABLE {
		get {
			StringBuilder _Builder = new StringBuilder();
			_Builder.AppendLine("Error:");
			_Builder.AppendLine("Google billing service is unavailable");
			_Builder.AppendLine("Please, upgrade your \"Google Play Services\" app");
			_Builder.AppendLine("in order to use In-App purchases.");

			return _Builder.ToString();
		}
	}

	/// <summary>
	/// PlayerPrefs key read by PlayMenu.AuthenticateGameService, where a stored int of 1 means
	/// sign-in should be attempted automatically.
	/// </summary>
	public const string KEY_NAME_IS_SOCIAL_SERVICE_AUTHENTIACTED = "IS_SOCIAL_SERVICE_AUTHENTIACTED";

	public static string MSG_LEADERBOARD_NOT_READY {
		get {
			StringBuilder _Builder = new StringBuilder();
			_Builder.AppendLine("Leaderboard service is not ready");
			_Builder.AppendLine("Google billing service is unavailable");

			return _Builder.ToString();
		}
	}

	public static string MSG_GOOGLE_PLAY_SERVICES_UNAVIALBALE {
		get {
			StringBuilder _Builder = new StringBuilder();
			_Builder.AppendLine("Error:");
			_Builder.AppendLine("Please download or update");
			_Builder.AppendLine("\"Google Play Game Services.\"");

			return _Builder.ToString();
		}
	}

	/// <summary>
	/// Single AppendLine call, so the result is that one sentence followed by a newline.
	/// </summary>
	public static string MSG_SOCIAL_SERVICE_NOT_AUTHENTICATED {
		get {
			StringBuilder _Builder = new StringBuilder();
			_Builder.AppendLine("Error: Leaderboard service sign-in fails.");

			return _Builder.ToString();
		}
	}

	public static string MSG_GOOGLE_PLAY_SERVICE_MISSING {
		get {
			StringBuilder _Builder = new StringBuilder();
			_Builder.AppendLine("Error:");
			_Builder.AppendLine("\"Google Play Services\" is missing,");
			_Builder.AppendLine("Please download the apk from Google Play Store");
			_Builder.AppendLine("in order to connect to the Leaderboard");

			return _Builder.ToString();
		}
	}

	public static string MSG_GOOGLE_PLAY_SERVICE_UPDATE_REQUIRED {
		get {
			StringBuilder _Builder = new StringBuilder();
			_Builder.AppendLine("Error:");
			_Builder.AppendLine("Please update your \"Google Play Services\" apk");
			_Builder.AppendLine("in order to connect to the Leaderboard");

			return _Builder.ToString();
		}
	}
}
