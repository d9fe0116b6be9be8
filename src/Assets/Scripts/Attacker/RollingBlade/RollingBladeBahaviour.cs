/*
 * A rolling blade removes one life through the scene's LifeManager and plays HitFX if set, only on
 * its first touch.
 */
using UnityEngine;

public class RollingBladeBahaviour : AttackerBehaviour {

	public AudioSourceContainer HitFX;
	
	private bool _IsTouched;
	
	protected override void OnTouched()
	{
	
		if (!_IsTouched) {
			_IsTouched = true;
			
			GameObject.Find("LifeManager").GetComponent<LifeManager>().RemoveLife();
			if ( HitFX!=null){
				HitFX.Play();
			}
		}
		
		

		
	}
	
	
}
