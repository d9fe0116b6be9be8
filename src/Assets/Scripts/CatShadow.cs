/*
 * Runs a one-shot shadow animation on the attached sprite. After a half-second delay it fades the
 * sprite in over 0.25 seconds and plays the optional sound. It then tweens the sprite 800 units
 * down over 2.5 seconds, notifies the listener and destroys the sprite's object.
 */
using UnityEngine;
using System.Collections;

public class CatShadow : MonoBehaviour {

	OTSprite _Sprite;
	public AudioSourceContainer CatShadowFX;

	public delegate void AnimationFinished();

	public AnimationFinished OnAnimationFinished;

	void Awake()
	{
		_Sprite = GetComponent<OTSprite>();
	}

	IEnumerator StartShadowAnim()
	{
		yield return new WaitForSeconds(0.5f);

		OTTween tween = new OTTween(_Sprite, 0.25f, OTEasing.Linear);
		tween.Tween("alpha", 0.0f, 1.0f);
		tween.onTweenFinish = OnFadeInFinished;
		if (CatShadowFX != null)
			CatShadowFX.Play ();
	}

	// Use this for initialization
	void Start () {
		StartCoroutine("StartShadowAnim");
	}

	void OnFadeInFinished(OTTween tween)
	{
		OTTween moveTween = new OTTween(_Sprite, 2.5f, OTEasing.Linear);
		moveTween.Tween("position", new Vector2(_Sprite.position.x, _Sprite.position.y - 800)).Wait(1);
		moveTween.onTweenFinish = OnMoveToBottomFinished;
	}

	void OnMoveToBottomFinished(OTTween tween)
	{
		// The listener is called before Destroy, while the sprite still exists.
		OnAnimationFinished();
		Destroy(_Sprite.gameObject);
	}
}
