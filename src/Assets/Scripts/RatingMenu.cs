/*
 * The play button opens the play-mode menu with a fade, both when touched and when the AppRater
 * object raises Closed. Start needs an object named AppRater that carries an AppRater component.
 */
using UnityEngine;

public class RatingMenu : OTButton
{
	private void Start()
	{
		GameObject.Find("AppRater").GetComponent<AppRater>().Closed += sender => GoToPlayModeMenu();
	}

	protected override void OnToched()
	{
		base.OnToched();
		GoToPlayModeMenu();
	}

	public void GoToPlayModeMenu()
	{
		OTMenuManager.Show(StringStore.MENU_NAME_PLAY_MODE_MENU, TransitionEffect.FadeOutIn);
	}
}
