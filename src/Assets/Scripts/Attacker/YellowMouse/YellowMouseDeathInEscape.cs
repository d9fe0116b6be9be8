using UnityEngine;

public class YellowMouseDeathInEscape : DeadInEscapeBehaviour
{
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	override public void Play() {
		
		base.Play();
		Sprite.startAtRandomFrame = false;
		Sprite.PlayOnce("DeathInEscape");
		FadeOut(2);
	
	}
}
