/*
 * Moves a fleeing attacker from wherever its sprite is now to the second node of its path. When
 * that movement finishes, it removes the attacker from the wave and reports it as escaped. Stop,
 * Pause and Resume act on that movement.
 */
using UnityEngine;

public  abstract class EscapeBehaviour : MouseBehaviour {
	
	protected OTTween Tweener;
	
	public bool isHit;
	
	// Use this for initialization
	void Start () {
		 WaveMan = GameObject.Find("WaveManager").GetComponent<AttackWaveManager>();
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
		
		if (Path.Nodes.Length <=1 ) {
			return;
		}
		
		// Node 0 is ignored; the facing comes from comparing the sprite's current x with the
		// target's x.
		Vector2 EndPos = Path.Nodes[1].Position;
		
		if (Sprite.position.x > EndPos.x) {
			CurrentFaceDir = FaceDir.Left;
		} else {
			CurrentFaceDir = FaceDir.Right;
			
		}
		
		
		//
		// Start movement
		//
		Tweener = new OTTween(Sprite, Path.Duration);
		Tweener.onTweenFinish = OnFinished;
		Tweener.Tween("position", EndPos, OTEasing.Linear);
		
	}
	
	override public void Stop() {
		base.Stop();
		
		
		if (Tweener!=null) {
			if (Tweener.isRunning) {
				Tweener.Stop();
			}
		}
	}
	
	
	private void OnFinished(OTTween tween) {
		
		// Removal happens before the escape report; with no wave manager, neither happens.
		if (WaveMan) {
			WaveMan.RemoveAttacker(Sprite);
			WaveMan.EscapedAttacker(Sprite);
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
