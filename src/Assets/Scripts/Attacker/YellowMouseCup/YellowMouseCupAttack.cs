/*
 * An attack behaviour for the cup that adds nothing to the base playback.
 */
using UnityEngine;

public class YellowMouseCupAttack : AttackBehaviour {
	
	
	override public void Play() {
		base.Play();
	}
}
