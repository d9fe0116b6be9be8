using UnityEngine;

public class YellowMouseAttack : AttackBehaviour {

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	override public void Play() {
		base.Play();
		Sprite.startAtRandomFrame = true;
		Sprite.Play("Attack");
		
	}
}
