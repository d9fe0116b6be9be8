/*
 * Touching it opens the AppRater object's rate menu, then closes the like menu.
 */
using UnityEngine;

public class LikeMenuLikeButton : OTButton
{
	protected override void OnToched()
	{
		base.OnToched();
		AppRater rate = GameObject.Find("AppRater").GetComponent<AppRater>();
		rate.ShowRateMenu();
		LikeMenu.Close ();
	}
}
