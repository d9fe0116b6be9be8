/*
 * Once at start, moves the attached sprite up by PopupLength over PopupDuration seconds. When that
 * tween ends, it destroys the sprite's game object.
 */
using UnityEngine;

public class SpritePopupEffect : MonoBehaviour {

	OTSprite _Sprite;
	public float PopupDuration = 2.0f;
	public float PopupLength = 200.0f;

	void Start () {
		_Sprite = GetComponent<OTSprite>();
		OTTween tween = new OTTween(_Sprite, PopupDuration);
		tween.Tween("position", new Vector2(_Sprite.position.x, _Sprite.position.y + PopupLength));
		tween.onTweenFinish = OnPopupFinished;
	}

	void OnPopupFinished(OTTween tween)
	{
		if(_Sprite != null)
		{
			Destroy(_Sprite.gameObject);
		}
	}
}
