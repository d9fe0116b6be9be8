/*
 * Closes the pause menu, then tells the scene's SceneManager to exit the level.
 */
using AlveTo.Game.MyLovelyCheese;
using UnityEngine;

public class ExitButton : OTButton {
	public OTSprite PauseMenu;

	protected override void OnToched() {
		PauseManager.Close();

		// Looked up at touch time rather than cached; the cast yields null if no SceneManager
		// exists in the scene.
		SceneManager _SceneManager = FindObjectOfType(typeof(SceneManager)) as SceneManager;
		_SceneManager.Exit();
	}
}
