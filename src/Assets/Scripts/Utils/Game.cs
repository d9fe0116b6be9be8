/*
 * Holds global game state: an AudioManager reference that Init finds in the scene, a connectivity
 * check and a back-button flag.
 */
using System.Net;
using UnityEngine;

/// <summary>
/// Game setup.
/// </summary>
public class Game {
	public static AudioManager Audio = null;
	
	public static bool IsInternetConnected
	{
		get
		{
			try {
				// Any exception from the DNS lookup counts as offline.
				System.Net.Dns.GetHostEntry("www.google.com");
				return true;
			} catch {
				return false;
			}
		}
	}
	
	// call to start game.
	public static void Init()
	{
		Audio = (AudioManager) GameObject.FindObjectOfType(typeof(AudioManager));
	}

    public static bool HandleBackButtonLocally = false;
}
