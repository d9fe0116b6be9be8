/*
 * Flips the global sound flag on each touch and plays the matching "SoundON" or "SoundOFF"
 * animation, which Start also sets.
 */
using UnityEngine;


public class SoundButton : OTButton
{
	protected OTAnimatingSprite ButtonSprite;
	
	protected override void Awake ()
	{
		base.Awake ();
		ButtonSprite = (OTAnimatingSprite)Sprite;
	}

	void Start()
	{
		if(Game.Audio.Sound.Enabled == true)
		{
			ButtonSprite.Play("SoundON");
		}
		else
		{
			ButtonSprite.Play("SoundOFF");
		}
	}
		
	/// <summary>
	/// The base handler is not called here; TouchedSound plays only when sound is being switched
	/// on, so muting makes no click.
	/// </summary>
	protected override void OnToched ()
	{
		if(Game.Audio.Sound.Enabled == true)
		{	
			Game.Audio.Sound.Enabled = false;
			ButtonSprite.Play("SoundOFF");
		}
		else
		{
			Game.Audio.Sound.Enabled = true;
			ButtonSprite.Play("SoundON");
			
			// Unity's bool check on the component skips a missing or destroyed TouchedSound.
			if(TouchedSound)
			{
				TouchedSound.Play();
			}
		}
	}
}
