using UnityEngine;

public class YellowMouseCupDeathInEscape : DeadInEscapeBehaviour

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
		Sprite.PlayOnce("break");
		FadeOut(1);
	}
}
