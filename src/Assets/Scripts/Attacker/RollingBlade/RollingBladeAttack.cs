/*
 * Moves a rolling blade along the first leg of its path, raised by 10 units, and removes it from
 * the wave manager when the movement ends.
 */
using UnityEngine;

public class RollingBladeAttack : AttackBehaviour {

  
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	override public void Play() {
		
		//
		// Check if the path is valid
		//
		if (Path==null) {
			return;
		}
		
		if (Path.Nodes.Length <=1 ) {
			return;
		}
		
		// The raised positions are written back into the path's nodes, so a later Play on the same
		// path lifts them by another 10.
		Path.Nodes[0].Position = new Vector3(Path.Nodes[0].Position.x, Path.Nodes[0].Position.y+10,Path.Nodes[0].Position.z);
		
		Path.Nodes[1].Position = new Vector3(Path.Nodes[1].Position.x, Path.Nodes[1].Position.y+10,Path.Nodes[1].Position.z);
		
		Vector2 StartPos = Path.Nodes[0].Position;
		Vector2 EndPos = Path.Nodes[1].Position;
		
		// The facing rule is the reverse of the base attack's: moving left sets Right.
		if (StartPos.x > EndPos.x) {
			CurrentFaceDir = FaceDir.Right;
		} else {
			CurrentFaceDir = FaceDir.Left;
			
		}
		
		//
		// Start movement
		//
		Tweener = new OTTween(Sprite, Path.Duration);
		Tweener.onTweenFinish = OnFinished;
        Tweener.Tween("position", StartPos, EndPos, OTEasing.Linear).Wait(Path.Delay);

        Sprite.startAtRandomFrame = true;
		Sprite.Play("Attack");
	}
	
	public void OnFinished(OTTween tween) {
		WaveMan = GameObject.Find("WaveManager").GetComponent<AttackWaveManager>();
		
		if (WaveMan) {
			WaveMan.RemoveAttacker(Sprite);
		}
	}

}
