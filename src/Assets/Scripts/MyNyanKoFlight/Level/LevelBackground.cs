using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class LevelBackground : OTButton {
	public AudioSourceContainer SoundFX;

	protected override void OnToched() {
		base.OnToched();

		if (SoundFX != null) {
			SoundFX.Play();
			Vector3 _TouchCoord = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Effect.CatSlash(_TouchCoord);
		}
	}

	public void Update() {
#if UNITY_ANDROID
		// Should prevent crash, when Android back button was pressed.
		if (Input.GetKeyUp(KeyCode.Escape)) {
			PauseManager.Show();
		}
#endif
	}
}
