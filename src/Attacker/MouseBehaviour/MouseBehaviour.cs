/*
 * Base for an attacker's movement and animation steps. Awake caches the sprite and the wave
 * manager, the path is set from outside, and Play, Stop, Pause and Resume are left empty for
 * subclasses to fill.
 */
using UnityEngine;


public abstract class MouseBehaviour :MonoBehaviour {
	
	protected OTAnimatingSprite Sprite;
	protected AlveTo.Game.IPath Path;

	protected FaceDir CurrentFaceDirValue;
	
	protected AttackWaveManager WaveMan;
	

	void Awake() {
		Sprite = GetComponent<OTAnimatingSprite>();
		WaveMan = GameObject.Find("WaveManager").GetComponent<AttackWaveManager>();
		
	}
	
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	//
	// Sets movement path
	//
	public void SetMovementPath(AlveTo.Game.IPath path) {
		Path = path;
	}
	
	public FaceDir CurrentFaceDir {
		get {
			return CurrentFaceDirValue;
		}
		
		// Left clears flipHorizontal and Right sets it, and the flag is written only when it
		// differs.
		set {	
			
			if (value== FaceDir.Left && Sprite.flipHorizontal==true ) {
				Sprite.flipHorizontal = false;
			}
			
			
			if (value== FaceDir.Right && Sprite.flipHorizontal==false ) {
				Sprite.flipHorizontal = true;
			}
			
			
			
			CurrentFaceDirValue = value;
		}
	}
	
	virtual public void Play() {
		
	}
	
	virtual public void Stop() {
		
	}
	
	virtual public void Pause()  {
		
	}
	
	virtual public void Resume() {
		
	}
}
