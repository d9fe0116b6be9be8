/*
 * Opens the pause menu after the base button handling runs.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class PauseButton : OTButton {
	protected override void OnToched() {
		base.OnToched();

		PauseManager.Show();
	}
}
