/*
 * Plays the optional hit sound whenever the floor sprite is touched, through the sprite's input
 * callback hooked at start.
 */
using UnityEngine;

public class Floor : MonoBehaviour {
    public AudioSourceContainer HitSoundFX;


	void Start ()
    {
        GetComponent<OTSprite>().onInput = OnInput;
	}


    void OnInput(OTObject owner)
    {
       if(OT.Touched(owner))
        {
            if (HitSoundFX != null)
                HitSoundFX.Play();
        }
    }
}
