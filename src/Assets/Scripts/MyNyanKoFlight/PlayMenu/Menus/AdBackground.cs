/*
 * Keeps at most one ad backdrop sprite in a static field. Show creates it at the bottom edge and
 * slides it up into view, and Close destroys it.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class AdBackground {
	private static OTSprite        _Sprite                      = null;
	
	/// <summary>
	/// Reports only whether the static reference is non-null.
	/// </summary>
	public static bool IsShown {
		get {
			if (_Sprite == null) {
				return false;
			}
			else {
				return true;
			}
		}
	}
	
	public static void Show(float fadeInDuration) {
		if (_Sprite == null) {
			// The sprite is placed at y = -height/2 of the pixel-perfect view, the bottom screen
			// edge in centred coordinates.
			_Sprite = OT.CreateSpriteAt("AdBackground", new Vector2(0, -(OT.view.pixelPerfectResolution.y / 2)));
			
			float x = _Sprite.position.x;
			// Target is one sprite height above the start, so a 50-unit-tall backdrop rises by 50
			// over fadeInDuration.
			float y = _Sprite.position.y + _Sprite.size.y;

			OTTween _Tween  = new OTTween(_Sprite, fadeInDuration);
			_Tween.Tween("position", new Vector2(x, y));
		}
	}
	
	public static void Close() {
		if (_Sprite != null) {
			GameObject.Destroy(_Sprite.gameObject);
		}
	}
}
