/*
 * Touches reach the base handling only while the cup is alive, but the child sprite's depth is set
 * to zero on every touch.
 */
using UnityEngine;
namespace AlveTo.Game.MyLovelyCheese
{
public class YellowMouseCup : AttackerBehaviour {
	
	public OTAnimatingSprite Child;
	
	protected override void Awake() {
		base.Awake();
	}
	
	protected override void OnTouched() {
		
		if (isAlive) {
			base.OnTouched();	
		}
		Child.depth = 0;
		
	}
	

}
}
