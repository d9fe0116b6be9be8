/*
 * Restarts the level through the SceneManager found in the scene at touch time.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class RetryButton : OTButton {
	protected override void OnToched() {
		SceneManager _SceneManager = FindObjectOfType(typeof(SceneManager)) as SceneManager;
		_SceneManager.Retry();
	}
}
