/*
 * Base class for touchable sprites: Awake hooks the OTSprite's input event to OnToched, which
 * plays TouchedSound when one is set. Subclasses call base to keep the sound, and need an OTSprite
 * on the object before Awake.
 */
using UnityEngine;

public class OTButton : MonoBehaviour
{
	public AudioSourceContainer TouchedSound;

	protected OTSprite Sprite;

	protected virtual void Awake()
	{
		Sprite = GetComponent<OTSprite>();
		Sprite.onInput += owner => OnToched();
	}

	protected virtual void OnToched()
	{
		if(TouchedSound)
			TouchedSound.Play();
	}
}
