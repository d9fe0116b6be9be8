/*
 * Moves an attacker along the first leg of its path with a linear position tween and turns it to
 * face where it is going. Subclasses add their animation after calling Play, and Stop, Pause and
 * Resume act on the running tween.
 */
using UnityEngine;

public abstract class AttackBehaviour : MouseBehaviour {
	
	protected OTTween Tweener;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	override public void Play() {
		
		base.Play();
		
		//
		// Check if the path is valid
		//
		if (Path==null) {
			return;
		}
		
		// Fewer than two nodes gives no start and end point, so the attacker stays where it is.
		if (Path.Nodes.Length <=1 ) {
			return;
		}
		
		Vector2 StartPos = Path.Nodes[0].Position;
		Vector2 EndPos = Path.Nodes[1].Position;
		
		if (StartPos.x > EndPos.x) {
			CurrentFaceDir = FaceDir.Left;
		} else {
			CurrentFaceDir = FaceDir.Right;
			
		}
		
		
		//
		// Start movement
		//
		Tweener = new OTTween(Sprite, Path.Duration);
		Tweener.onTweenFinish = OnFinished;
		Tweener.Tween("position", StartPos, EndPos, OTEasing.Linear).Wait(Path.Delay);
		
	}
	
	public virtual void OnFinished(OTTween tween) {
		
	}
	
	override public void Stop() {
		base.Stop();
		
		// Stop also pauses the sprite's animation, while Pause leaves the animation running and
		// holds only the movement.
		if (Sprite.isPlaying)
			Sprite.Pauze();
		
		if (Tweener!=null) {
			if (Tweener.isRunning) {
				Tweener.Stop();
			}
		}
	}
	
	override public void Pause()  {
		base.Pause();
		
		if (Tweener!=null)  {
			
			if (Tweener.isRunning) {
				Tweener.Pauze();
			}	
		}
	}
	
	override public void Resume() {
		base.Resume();
		if (Tweener!=null) {
			Tweener.Resume();
		}
	}
	

}
