/*
 * Runs one attacker's life cycle on its sprite. Taps lower its life, and once it is dead they
 * count toward smashing the body; a second contact with the cheese switches it from attacking to
 * escaping. Awake looks up the attack, escape and death behaviours on the same object, and the
 * state changes call their Play or Stop. Kills and smashes are reported to the scene's ScoreBoard.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class AttackerBehaviour : MonoBehaviour {

	//
	// Resources
	//
	protected OTAnimatingSprite Sprite;
	public AudioSourceContainer BodyImpactFX;
	public AudioSourceContainer DeadFX;
	public AudioSourceContainer SmashedFX;
	
	public AttackerBehaviourState CurrentState;
	protected int Life;	// number of life
	public AttackerType AttackerType;
	public bool isAlive;
	/// <summary>
	/// These are the taps a dead body can still take. Each one counts down, and reaching 0 marks
	/// the body smashed and makes it ignore every later tap.
	/// </summary>
	protected int SmashedLimit;
	
	//
	// Components
	//
	protected AttackBehaviour AttackBehaviour;
	protected DeadInAttackBehaviour DeadInAttackBehaviour;
	protected DeadInEscapeBehaviour DeadInEscapeBehaviour;
	protected EscapeBehaviour EscapeBehaviour;
	protected ScoreBoard ScoreBoard;
	
	// used detect when mouse met cheese
	protected int CollisionNumber;
	
	protected virtual void Awake() {
		
		Sprite = gameObject.GetComponent<OTAnimatingSprite>();
		
		
		Life =1 ;
		isAlive=true;
		CurrentState = AttackerBehaviourState.None;
		// OnCollision starts Escape on the second cheese contact counted from this reset.
		CollisionNumber=0;
		SmashedLimit = 2;
		
		Sprite.onInput = OnInput;
		Sprite.onCollision = OnCollision;
		
		// get score board
		ScoreBoard= GameObject.Find("ScoreBoard").GetComponent<ScoreBoard>();
		
		// Each behaviour is optional; a missing one leaves its field null, and the matching
		// Attack, Escape or Dead step skips it.
		if (Sprite.GetComponent<AttackBehaviour>() != null) {
			AttackBehaviour = Sprite.GetComponent<AttackBehaviour>();
		}
		if (Sprite.GetComponent<DeadInAttackBehaviour>() != null) {
			DeadInAttackBehaviour = Sprite.GetComponent<DeadInAttackBehaviour>();
		}
		if (Sprite.GetComponent<DeadInEscapeBehaviour>() != null) {
			DeadInEscapeBehaviour = Sprite.GetComponent<DeadInEscapeBehaviour>();
		}
		if (Sprite.GetComponent<EscapeBehaviour>() != null) {
			EscapeBehaviour = Sprite.GetComponent<EscapeBehaviour>();
		}
		
	}
	
	
	// Use this for initialization
	void Start () {
	}
	
	protected virtual void Update() {
		if (!isAlive) {
			EscapeBehaviour.Stop();
		}
	}
	
	public void SetLife(int life) {
		Life = life;
		
	}
	
	private void OnInput( OTObject owner) {
		
		if (OT.Touched(owner))
		{
			OnTouched();
		}
	}
	
	private void PlayAudioSourceContainer(AudioSourceContainer source){
		if (source != null) {
			source.Play();
		}
	}
	
	protected virtual void OnTouched() {
		
		if (SmashedLimit ==0) {
			return;
		}
		
		Vector3 effectPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Effect.GeneralHit(effectPos);
		
		// For taps on a dead body with SmashedLimit 2, the first tap leaves 1 and scores a hit.
		// The second reaches 0, scores a smash and hides the sprite.
		if (!isAlive ) {
			SmashedLimit--;
			if (SmashedLimit>0) {
				PlayAudioSourceContainer(BodyImpactFX);
				ScoreBoard.AddSmashScore(Sprite, SmashType.Hit);
				
			} else {
				PlayAudioSourceContainer(SmashedFX);
				ScoreBoard.AddSmashScore(Sprite, SmashType.Smashed);
				Effect.AttackerSmashed(AttackerType, Sprite.position);
				
				Sprite.depth = 2;
				Sprite.visible = false;
			} 
			
		} else {
			
			PlayAudioSourceContainer(BodyImpactFX);
			
			// Life is kept at 0 or above. Reaching 0 calls Dead, which sets isAlive to false so
			// that later taps take the branch above.
			if (Life>0)
				Life--;
			
			if (Life==0)
				Dead();
			
		}
		
		
		
	}
	protected virtual void OnCollision(OTObject owner) {
		
		if (!isAlive)
			return;
		
		if (Sprite.collisionObject.tag == "Cheese") {
			
			CollisionNumber++;
			
			// Only the second contact starts Escape; later contacts just raise the count.
			if (CollisionNumber == 2) {
				Escape();
			}
		}
	}
	
	public void Attack() {
		CurrentState = AttackerBehaviourState.Attack;
		
		if (AttackBehaviour!=null) {
			AttackBehaviour.Play();
		}
	}
	
	public void Escape() {
		CurrentState = AttackerBehaviourState.Escape;
		
		if (AttackBehaviour!=null) {
			AttackBehaviour.Stop();
		}
		if (EscapeBehaviour!=null) {
			// isHit is true only when Life is exactly 1 at the moment of escape.
			if (Life==1)
				EscapeBehaviour.isHit = true;
			else
				EscapeBehaviour.isHit = false;
			EscapeBehaviour.Play();
		}
	}
	
	public void Dead() {
		isAlive=false;
		
		Sprite.depth = 1;
		
		if (AttackBehaviour!=null) {
			AttackBehaviour.Stop();
		}
		if (EscapeBehaviour!=null) {
			EscapeBehaviour.Stop();
		}
		// The state here is still the one from before death, so a death while attacking scores as
		// InAttack and any other state scores as InEscape.
		if (CurrentState == AttackerBehaviourState.Attack) {
			ScoreBoard.AddScore(Sprite, DeathState.InAttack);
			if (DeadInAttackBehaviour!=null) {
				DeadInAttackBehaviour.Play();
			}
			
		} else {
			ScoreBoard.AddScore(Sprite, DeathState.InEscape);
			if (DeadInEscapeBehaviour!=null) {
				DeadInEscapeBehaviour.Play();
			}
			
		}
		
		CurrentState = AttackerBehaviourState.Dead;
	}
	
	
}
