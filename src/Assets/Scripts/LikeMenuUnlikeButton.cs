/*
 * Touching it marks the app as rated, returns the rating menu to play mode, then closes the like
 * menu.
 */
using UnityEngine;

public class LikeMenuUnlikeButton : OTButton 
{
	protected override void OnToched ()
	{
		base.OnToched();
		AppRater rate = GameObject.Find("AppRater").GetComponent<AppRater>();
		rate.IsRated = true;
		
		RatingMenu menu = FindObjectOfType(typeof(RatingMenu)) as RatingMenu;
		menu.GoToPlayModeMenu();
		
		LikeMenu.Close ();
	}
}
