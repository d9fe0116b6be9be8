/*
 * Freezes game time while the pause menu exists and gives its Resume and Exit buttons a reference
 * to it. Time resumes only when this object is destroyed.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class PauseMenu : MonoBehaviour {
	private void Start() {
		// Setting timeScale to 0 halts time-scaled motion and WaitForSeconds waits until OnDestroy
		// restores 1.
		Time.timeScale = 0;
		OTSprite _PauseMenu = GetComponent<OTSprite>();

		ResumeButton	_ResumeButton		= _PauseMenu.Child("PauseBg").Child("ResumeButton").GetComponent<ResumeButton>();
		ExitButton		_ExitButton			= _PauseMenu.Child("PauseBg").Child("ExitButton").GetComponent<ExitButton>();

		// The button components must already be on those named children, or GetComponent returns
		// null and these assignments throw.
		_ResumeButton.PauseMenu	= _PauseMenu;
		_ExitButton.PauseMenu	= _PauseMenu;
	}

	private void OnDestroy() {
		Time.timeScale = 1;
	}
}
