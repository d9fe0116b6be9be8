/*
 * After the base touch handling, a rat with exactly one life left plays the hit clip for its
 * attack or escape state.
 */
using UnityEngine;

namespace AlveTo.Game {
public class RatBehav : AttackerBehaviour {

	
	protected override void OnTouched()
	{
		base.OnTouched();
		
		if (Life ==1) {
			if (CurrentState == AttackerBehaviourState.Attack) {
				Sprite.Play("HitInAttack");
			} else if (CurrentState == AttackerBehaviourState.Escape) {
				Sprite.Play("HitInEscape");
			}
		}

		
	}
	

	
	
}
}
