using UnityEngine;

public class RatEscape : EscapeBehaviour {

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	override public void Play() {
		
		base.Play();
		
		Sprite.startAtRandomFrame = true;
		
		if (!isHit)
			Sprite.Play("Escape");
		else 
			Sprite.Play("HitInEscape");
		
	}
}
