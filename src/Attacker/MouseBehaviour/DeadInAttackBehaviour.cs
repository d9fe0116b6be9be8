using UnityEngine;

public abstract class DeadInAttackBehaviour : MouseBehaviour {
  
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	override public void Play() {
		base.Play();
	}
	
	protected virtual void FadeOut(float duration) {
		OTTween tween = new OTTween(Sprite,duration);
		
		tween.Tween("alpha", 0, OTEasing.ExpoIn);
		tween.onTweenFinish = OnFinished;
	}
	
	void OnFinished(OTTween tween) {
		
		if (WaveMan) {
			WaveMan.RemoveAttacker(Sprite);
		}
	}
}
