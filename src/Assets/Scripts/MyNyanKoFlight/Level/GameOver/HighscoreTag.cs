/*
 * Makes the highscore badge wobble in rotation back and forth, shrinking the swing after each pass
 * until it settles at zero. Each 0.7 s linear tween's finish callback starts the next tween in the
 * opposite direction with a range 0.5 smaller.
 */
using UnityEngine;

public class HighscoreTag : MonoBehaviour {
	/// <summary>
	/// Records the direction of the tween currently running so FinishedTween can start the opposite
	/// one.
	/// </summary>
	private bool isLeftToRight = true;
	private float FloatRange = 4f;
	
	private void Start() {
		LeftToRightTween();
	}
	
	private void LeftToRightTween() {
		isLeftToRight = true;
		
		OTSprite _Sprite = GetComponent<OTSprite>();
		OTTween _Tween = new OTTween(_Sprite, 0.7f, OTEasing.Linear);
		
		_Tween.Tween("rotation", -FloatRange, FloatRange, OTEasing.Linear);
		_Tween.onTweenFinish = FinishedTween;
	}
	
	private void RightToLeftTween() {
		isLeftToRight = false;
		
		OTSprite _Sprite = GetComponent<OTSprite>();
		OTTween _Tween = new OTTween(_Sprite, 0.7f, OTEasing.Linear);
		
		_Tween.Tween("rotation", FloatRange, -FloatRange, OTEasing.Linear);
		_Tween.onTweenFinish = FinishedTween;
	}

	/// <summary>
	/// Trace: ranges run 4, 3.5, …, 0.5, then a final 0→0 tween, nine tweens in all (about 6.3 s).
	/// The next callback sees 0 and stops.
	/// </summary>
	private void FinishedTween(OTTween tween) {
		if (FloatRange <= 0f) {
			return;
		}

		FloatRange -= 0.5f;
		
		if (isLeftToRight) {
			RightToLeftTween();
		}
		else {
			LeftToRightTween();
		}
	}

	private void Update() {
	}
}
