/*
 * Flashes its sprite: it shows the sprite, fades its alpha from 1 to 0 over 0.5 s, then hides it
 * again. The object needs an OTSprite component.
 */
using UnityEngine;

public class HurtEffect : MonoBehaviour {

	public void Show() {
		OTSprite sprite = GetComponent<OTSprite>();
		sprite.visible = true;
		new OTTween(sprite, 0.5f).Tween("alpha", 1f, 0f).onTweenFinish = tween => sprite.visible = false;
	}
}
