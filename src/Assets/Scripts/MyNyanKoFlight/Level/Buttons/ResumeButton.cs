/*
 * Closes the pause menu after the base button handling runs.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class ResumeButton : OTButton {
	/// <summary>
	/// Set by PauseMenu.Start to the menu's own sprite.
	/// </summary>
	public OTSprite PauseMenu;

	protected override void OnToched() {
		base.OnToched();

		PauseManager.Close();
	}
}
