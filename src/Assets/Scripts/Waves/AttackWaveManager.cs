/*
 * Runs the wave loop of the game: each wave picks an attack pattern by wave number and play mode,
 * spawns one tinted sprite per movement pattern and starts them all. Every spawned sprite goes
 * into one shared list. When the last one is removed through RemoveAttacker, the march sound stops
 * and SendWave builds the next wave. The first SendWave can divert into a timed tutorial run by
 * coroutines, which calls SendWave again at its end. SetGen must supply the pattern repository and
 * path generator before any real wave is sent.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AlveTo.Game;
using AlveTo.Game.MyLovelyCheese;
using AlveTo.Game.MyLovelyCheese.Pattern;

public class AttackWaveManager : MonoBehaviour {

	/// <summary>
	/// March loops for platoon waves; WaveStarted and WaveEnded pick one of these three by the
	/// PlatoonSize chosen for the current wave.
	/// </summary>
	public AudioSourceContainer SmallPlatoonMarchFX;
	public AudioSourceContainer MediumPlatoonMarchFX;
	public AudioSourceContainer LargePlatoonMarchFX;
	public AudioSourceContainer IncommingMouseFX;
	public AudioSourceContainer EscpaedAttackerFX;

	/// <summary>
	/// Every live sprite of the current wave, including both the mouse and the cup of a cup pair;
	/// the wave ends only when this list empties.
	/// </summary>
	List<OTAnimatingSprite> Attackers;
	ScoreBoard _ScoreBoard;
	AttackWavePatternRepository PatternRep = null;
	PathGenerator PathGen = null;
	public PlayModeManager PlayModeManager;

	/// <summary>
	/// Speed level handed to the pattern repository; it starts from the play mode and grows in
	/// ProcessSpeedMultiplier.
	/// </summary>
	int SpeedMuliplier = 0;
	public int WaveNum = 0;
	int AliveAttackersCount = 0;
	private LifeManager _LifeManager = null;

	/// <summary>
	/// Thresholds on the count of sprites tagged Attacker that decide the platoon size;
	/// IsPlatoonAttackWave reads them in ascending order.
	/// </summary>
	public int SmallPlatoonSize = 12;
	public int MediumPlatoonSize = 15;
	public int LargePlatoonSize = 17;

	private bool _IsPlatoonAttackWave = false;
	public PlatoonSize PlatoonSize;

	void Awake()
	{
		// Built in Awake, which Unity runs before any Start, so the list exists before other
		// components can call RemoveAttacker.
		Attackers = new List<OTAnimatingSprite>();
	}

	public Color _TintColor;

	void Start ()
	{
		_LifeManager = GameObject.Find("LifeManager").GetComponent<LifeManager>();
		_ScoreBoard = GameObject.Find("ScoreBoard").GetComponent<ScoreBoard>();

		// Resumes from the stored wave number. SendWave stores the number before incrementing, so
		// a stored 7 means wave 8 is sent next, the wave that was in progress.
		WaveNum = Settings.WaveNumber;

		// The cast to int drops any fraction of the play mode's start multiplier.
		SpeedMuliplier = (int)this.PlayModeManager.PlayMode.StartSpeedMultiplier;
		SerializableColor tint = this.PlayModeManager.PlayMode.TintColor;
		_TintColor = new Color(tint.Red, tint.Green, tint.Blue, tint.Alpha);
	}

	void WaveStarted()
	{
		if(_IsPlatoonAttackWave)
		{
			// Runs only for platoon waves, and a size of None plays nothing.
			switch(this.PlatoonSize)
			{
				case PlatoonSize.Small:
					SmallPlatoonMarchFX.Play();
					break;
				case PlatoonSize.Medium:
					MediumPlatoonMarchFX.Play();
					break;
				case PlatoonSize.Large:
					LargePlatoonMarchFX.Play();
					break;
			}
		}
	}
	
	/// <summary>
	/// Must run before the next SendWave, because that call overwrites PlatoonSize and this switch
	/// would then stop the wrong loop.
	/// </summary>
	void WaveEnded()
	{
		if(_IsPlatoonAttackWave)
		{
			switch(this.PlatoonSize)
			{
				case PlatoonSize.Small:
					SmallPlatoonMarchFX.Stop();
					break;
				case PlatoonSize.Medium:
					MediumPlatoonMarchFX.Stop();
					break;
				case PlatoonSize.Large:
					LargePlatoonMarchFX.Stop();
					break;
			}
		}
	}


	public void SetGen(AttackWavePatternRepository patternRep, PathGenerator pathGen)
	{
		this.PatternRep = patternRep;
		this.PathGen = pathGen;
	}


	public void RemoveAttacker(OTObject attacker)
	{
		// A sprite not in the current list, such as one from the tutorial, is ignored here and
		// cannot end a wave.
		if(Attackers.Contains(attacker as OTAnimatingSprite))
		{
			Destroy(attacker.gameObject);
			Attackers.Remove(attacker as OTAnimatingSprite);

			// Removing the last sprite chains straight into the next wave, so waves follow each
			// other with no delay of their own.
			if(Attackers.Count == 0)
			{
				WaveEnded();
				SendWave();
			}
		}
	}

	/// <summary>
	/// The escaped sprite stays in the list. Only sprites tagged Attacker cost a life.
	/// </summary>
	public void EscapedAttacker(OTObject attacker)
	{
		if(attacker.tag == "Attacker")
		{
			if(EscpaedAttackerFX != null)
				EscpaedAttackerFX.Play();

			_LifeManager.RemoveLife();

			// The integer Range excludes its upper bound, so this yields 1 or 2, choosing between
			// two sounds.
			int soundNumber = UnityEngine.Random.Range(1, 3);

			new OTSound("Escaped" + soundNumber.ToString());
		}
	}

   
	/// <summary>
	/// Yellow and green mice differ only in the sprite they instantiate; both take the attack path
	/// and the escape path from the generated movement path.
	/// </summary>
	OTAnimatingSprite CreateYellowMouse(MovementPath mp)
	{
		OTAnimatingSprite mouse = (OTAnimatingSprite)OT.CreateSprite("Yellow-Mouse");
		mouse.tintColor = _TintColor;
		mouse.GetComponent<AttackBehaviour>().SetMovementPath(mp.AttackPath);
		mouse.GetComponent<EscapeBehaviour>().SetMovementPath(mp.EscapePath);
		return mouse;
	}
	
	OTAnimatingSprite CreateGreenMouse(MovementPath mp)
	{
		OTAnimatingSprite mouse = (OTAnimatingSprite)OT.CreateSprite("Green-Mouse");
		mouse.tintColor = _TintColor;
		mouse.GetComponent<AttackBehaviour>().SetMovementPath(mp.AttackPath);
		mouse.GetComponent<EscapeBehaviour>().SetMovementPath(mp.EscapePath);
		return mouse;
	}
	
	OTAnimatingSprite CreateRat(MovementPath mp)
	{
		OTAnimatingSprite rat = (OTAnimatingSprite)OT.CreateSprite("Rat");
		rat.tintColor = _TintColor;
		// Rats get two lives, where the other creators leave the component's default.
		rat.GetComponent<AttackerBehaviour>().SetLife(2);
		rat.GetComponent<AttackBehaviour>().SetMovementPath(mp.AttackPath);
		rat.GetComponent<EscapeBehaviour>().SetMovementPath(mp.EscapePath);
		return rat;
	}
	
	/// <summary>
	/// Blades get no escape path. The child Shadow sprite is tinted too, so it matches the blade
	/// body.
	/// </summary>
	OTAnimatingSprite CreateRollingBlade(MovementPath mp)
	{
		OTAnimatingSprite blade = (OTAnimatingSprite)OT.CreateSprite("RollingBlade");
		blade.tintColor = _TintColor;
		(blade.Child("Shadow") as OTSprite).tintColor = _TintColor;
		blade.GetComponent<AttackBehaviour>().SetMovementPath(mp.AttackPath);
		return blade;
	}
	
	/// <summary>
	/// The cup shares the mouse's movement path so both travel together. Depth 1000 on the mouse
	/// and the Child link tie the pair together through the cup component.
	/// </summary>
	OTAnimatingSprite CreateCupForYellowMouse(MovementPath mp, OTAnimatingSprite yelloMouse)
	{
		OTAnimatingSprite cup = (OTAnimatingSprite)OT.CreateSprite("Yellow-Mouse-Cup");
		cup.tintColor = _TintColor;
		yelloMouse.depth = 1000;
		cup.GetComponent<AlveTo.Game.MyLovelyCheese.YellowMouseCup>().Child = yelloMouse;
		cup.GetComponent<AttackBehaviour>().SetMovementPath(mp.AttackPath);
		cup.GetComponent<EscapeBehaviour>().SetMovementPath(mp.EscapePath);
		return cup;
	}
	
	OTAnimatingSprite CreateCupForGreenMouse(MovementPath mp, OTAnimatingSprite greenMouse)
	{
		OTAnimatingSprite cup = (OTAnimatingSprite)OT.CreateSprite("Green-Mouse-Cup");
		cup.tintColor = _TintColor;
		greenMouse.depth = 1000;
		// The green cup uses the same YellowMouseCup component type as the yellow cup.
		cup.GetComponent<AlveTo.Game.MyLovelyCheese.YellowMouseCup>().Child = greenMouse;
		cup.GetComponent<AttackBehaviour>().SetMovementPath(mp.AttackPath);
		cup.GetComponent<EscapeBehaviour>().SetMovementPath(mp.EscapePath);
		return cup;
	}

	AttackWaveDifficaly RandomDifficalty()
	{
		AttackWaveDifficaly[] difficalies = new AttackWaveDifficaly[5];
		difficalies[0] = AttackWaveDifficaly.VeryEasy;
		difficalies[1] = AttackWaveDifficaly.Easy;
		difficalies[2] = AttackWaveDifficaly.Normal;
		difficalies[3] = AttackWaveDifficaly.Hard;
		difficalies[4] = AttackWaveDifficaly.VeryHard;

		int rnd = UnityEngine.Random.Range(0, difficalies.Length);
		return difficalies[rnd];
	}


	/// <summary>
	/// Rolls 1 to 100 and walks the shares, adding each to a running total until the roll fits.
	/// With shares 50/40/10, a roll of 73 passes 50 and stops at 90, picking the second entry. If
	/// the total never reaches the roll, VeryEasy is used.
	/// </summary>
	IAttackWavePattern RandomAttackWaveByShare(AttackWaveDifficaltyShare[] shares)
	{
		AttackWaveDifficaly diff = AttackWaveDifficaly.VeryEasy;

		int chance = UnityEngine.Random.Range(1, 101);
		int counter = 0;

		foreach(AttackWaveDifficaltyShare share in shares)
		{
			counter += share.SharePercentage;

			if(chance <= counter)
			{
				diff = share.Difficalty;
				break;
			}
		}

		return PatternRep.GetAttackWavePattern(diff, SpeedMuliplier);
	}

	IAttackWavePattern ProcessWavePattern(int waveNum)
	{

		IAttackWavePattern attackWave = null;

		// Tier aliases that the minimum difficulty raises. With minimum Hard, veryeasy, easy and
		// normal all become Hard, so every band below can only yield Hard or VeryHard.
		AttackWaveDifficaly d_veryeasy = AttackWaveDifficaly.VeryEasy;
		AttackWaveDifficaly d_easy = AttackWaveDifficaly.Easy;
		AttackWaveDifficaly d_normal = AttackWaveDifficaly.Normal;
		AttackWaveDifficaly d_hard = AttackWaveDifficaly.Hard;
		AttackWaveDifficaly d_veryhard = AttackWaveDifficaly.VeryHard;

		switch(this.PlayModeManager.PlayMode.MinimumDifficulty)
		{
			case AttackWaveDifficaly.Easy:
				d_veryeasy = AttackWaveDifficaly.Easy;
				break;
			case AttackWaveDifficaly.Normal:
				d_veryeasy = AttackWaveDifficaly.Normal;
				d_easy = AttackWaveDifficaly.Normal;
				break;
			case AttackWaveDifficaly.Hard:
				d_veryeasy = AttackWaveDifficaly.Hard;
				d_easy = AttackWaveDifficaly.Hard;
				d_normal = AttackWaveDifficaly.Hard;
				break;
			case AttackWaveDifficaly.VeryHard:
				d_veryeasy = AttackWaveDifficaly.VeryHard;
				d_easy = AttackWaveDifficaly.VeryHard;
				d_normal = AttackWaveDifficaly.VeryHard;
				d_hard = AttackWaveDifficaly.VeryHard;
				break;
		}

		// Bands of five waves shift weight from easy to hard tiers as waveNum grows. SendWave only
		// calls this from wave 4 on, so the first band covers waves 4 and 5.
		if(waveNum <= 5)
		{
			// random one difficalty
			// 100% -> VeryEasy
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[1];
			shares[0] = new AttackWaveDifficaltyShare(d_veryeasy, 100);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else if (waveNum <= 10)
		{
			// mix two easy
			// 50% -> VeryEasy
			// 50% -> Easy
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[2];
			shares[0] = new AttackWaveDifficaltyShare(d_veryeasy, 50);
			shares[1] = new AttackWaveDifficaltyShare(d_easy, 50);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else if (waveNum <= 15)
		{
			// mix two easy w normal
			// 34% -> VeryEasy
			// 33% -> Easy
			// 33% -> Normal
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[3];
			shares[0] = new AttackWaveDifficaltyShare(d_veryeasy, 34);
			shares[1] = new AttackWaveDifficaltyShare(d_easy, 33);
			shares[2] = new AttackWaveDifficaltyShare(d_normal, 33);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else if (waveNum <= 20)
		{
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[3];
			shares[0] = new AttackWaveDifficaltyShare(d_easy, 50);
			shares[1] = new AttackWaveDifficaltyShare(d_normal, 40);
			shares[2] = new AttackWaveDifficaltyShare(d_hard, 10);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else if (waveNum <= 25)
		{
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[3];
			shares[0] = new AttackWaveDifficaltyShare(d_easy, 40);
			shares[1] = new AttackWaveDifficaltyShare(d_normal, 45);
			shares[2] = new AttackWaveDifficaltyShare(d_hard, 15);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else if (waveNum <= 30)
		{
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[4];
			shares[0] = new AttackWaveDifficaltyShare(d_easy, 30);
			shares[1] = new AttackWaveDifficaltyShare(d_normal, 55);
			shares[2] = new AttackWaveDifficaltyShare(d_hard, 10);
			shares[3] = new AttackWaveDifficaltyShare(d_veryhard, 5);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else if (waveNum <= 35)
		{
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[3];
			shares[0] = new AttackWaveDifficaltyShare(d_normal, 70);
			shares[1] = new AttackWaveDifficaltyShare(d_hard, 20);
			shares[2] = new AttackWaveDifficaltyShare(d_veryhard, 10);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else if (waveNum <= 40)
		{
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[3];
			shares[0] = new AttackWaveDifficaltyShare(d_normal, 60);
			shares[1] = new AttackWaveDifficaltyShare(d_hard, 25);
			shares[2] = new AttackWaveDifficaltyShare(d_veryhard, 15);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else if (waveNum <= 45)
		{
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[3];
			shares[0] = new AttackWaveDifficaltyShare(d_normal, 40);
			shares[1] = new AttackWaveDifficaltyShare(d_hard, 30);
			shares[2] = new AttackWaveDifficaltyShare(d_veryhard, 30);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else if (waveNum <= 50)
		{
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[3];
			shares[0] = new AttackWaveDifficaltyShare(d_normal, 20);
			shares[1] = new AttackWaveDifficaltyShare(d_hard, 40);
			shares[2] = new AttackWaveDifficaltyShare(d_veryhard, 40);
			attackWave = RandomAttackWaveByShare(shares);
		}
		else
		{
			AttackWaveDifficaltyShare[] shares = new AttackWaveDifficaltyShare[3];
			// These shares add up to 111, so any roll above 67 lands on the VeryHard entry, whose
			// real chance is 33 percent.
			shares[0] = new AttackWaveDifficaltyShare(d_normal, 34);
			shares[1] = new AttackWaveDifficaltyShare(d_hard, 33);
			shares[2] = new AttackWaveDifficaltyShare(d_veryhard, 44);
			attackWave = RandomAttackWaveByShare(shares);
		}
		return attackWave;

	}
    
	/// <summary>
	/// Resets PlatoonSize on every call, so a wave under the small threshold leaves it None. With
	/// the default sizes 12, 15 and 17, a count of 16 gives Medium and 17 or more gives Large.
	/// </summary>
	private bool IsPlatoonAttackWave(int numOfAttackers)
	{
		bool isPlatoonAttackWave = false;

		// reset platoon size
		PlatoonSize = PlatoonSize.None;

		if(numOfAttackers >= SmallPlatoonSize)
		{
			// set the platoon size to small
			PlatoonSize = PlatoonSize.Small;

			// Medium is bounded above by LargePlatoonSize so the Large check below stays the only
			// one that applies at 17 and over.
			if(numOfAttackers >= MediumPlatoonSize && numOfAttackers < LargePlatoonSize)
			{
				PlatoonSize = PlatoonSize.Medium;
			}
			
			if(numOfAttackers >= LargePlatoonSize)
			{
				PlatoonSize = PlatoonSize.Large;
			}

			isPlatoonAttackWave = true;    
		}
		else
		{
			isPlatoonAttackWave = false;    
		}
		return isPlatoonAttackWave;
	}

	#region Tutorial
	public void SendTutorialWave()
	{
		// The transparent cover is kept until the tutorial's second step, and ShowThornTut puts up
		// its own cover later.
		OTSprite cover = OT.CreateSpriteAt("TransparentCover", new Vector2(0, 0));

		MovementPath mp = new MovementPath();		
		// A single mouse along a fixed horizontal line at y -155. It is not added to Attackers, so
		// killing it does not trigger SendWave.
		mp.AttackPath = new AlveTo.Game.StraightPath(new Vector2(740, -155), new Vector2(-740, -155), 0, 500, 0);
		mp.EscapePath = new AlveTo.Game.StraightPath(new Vector2(0, -155), new Vector2(-740, -155), 0, 500, 0);
		OTAnimatingSprite mouse = CreateYellowMouse(mp);
		mouse.GetComponent<AttackerBehaviour>().Attack();

		StartCoroutine(ShowTuts(mouse, cover));
	}
	
	/// <summary>
	/// Timed script: pause the mouse with the first hint, resume it, then freeze its escape and
	/// show the second hint. Two coroutines then poll the mouse until it is dead.
	/// </summary>
	IEnumerator ShowTuts(OTAnimatingSprite mouse, OTSprite cover)
	{
		// stop mouse at 1st sec
		yield return new WaitForSeconds(0.85f);
		mouse.GetComponent<AttackBehaviour>().Pause();
		
		// show tut1
		OTSprite tut1 = OT.CreateSpriteAt("Tut1", new Vector2(-160, 32));
		
		// continue mouse at 2nd sec
		yield return new WaitForSeconds(2.0f);
		Destroy(tut1.gameObject);
		
		mouse.GetComponent<AttackBehaviour>().Resume();
        
		// stop mouse at 2nd sec & show tut2
		yield return new WaitForSeconds(1.1f);
		
		// stop escape anim to avoid animation
		mouse.GetComponent<EscapeBehaviour>().Stop();
		
		OTSprite tut2 = OT.CreateSpriteAt("Tut2", new Vector2(200, 32));
		
		Destroy(cover.gameObject);

		// show finger
		OTSprite finger = OT.CreateSprite("FingerTip");

		StartCoroutine(FingerTipAnim(finger, mouse));

		StartCoroutine(ChechIfDead(mouse, tut2));
	}
    
	/// <summary>
	/// Each pass tweens the finger over one second, waits two seconds and starts a fresh copy of
	/// itself. The chain ends only when the mouse is dead, and that pass destroys the finger.
	/// </summary>
	IEnumerator FingerTipAnim(OTSprite finger, OTAnimatingSprite mouse)
	{
		if(mouse.GetComponent<AttackerBehaviour>().CurrentState == AttackerBehaviourState.Dead)
		{
			Destroy(finger.gameObject);
		}
		else
		{
			// position
			OTTween tween = new OTTween(finger, 1.0f, OTEasing.Linear);
			tween.Tween("position", new Vector2(-150, -300), new Vector2(-225, -175));

			yield return new WaitForSeconds(2.0f);
			StartCoroutine(FingerTipAnim(finger, mouse));
		}

		yield return new WaitForSeconds(0);
	}
    
	/// <summary>
	/// Polls every 0.1 seconds by starting a new coroutine each time. Once the mouse is dead it
	/// removes the hint and moves on to the blade step.
	/// </summary>
	IEnumerator ChechIfDead(OTAnimatingSprite mouse, OTSprite tut)
	{
		yield return new WaitForSeconds(0.1f);
		if(mouse.GetComponent<AttackerBehaviour>().CurrentState == AttackerBehaviourState.Dead)
		{
			Destroy(tut.gameObject);
			StartCoroutine(ShowThornTut());
		}
		else
		{
			StartCoroutine(ChechIfDead(mouse, tut));
		}
	}
    
	IEnumerator ShowThornTut()
	{
		OTSprite cover = OT.CreateSpriteAt("TransparentCover", new Vector2(0, 0));

		yield return new WaitForSeconds(3.0f);
        
		MovementPath mp = new MovementPath();		
		// The blade runs the opposite way, left to right, along the same line as the mouse.
		mp.AttackPath = new AlveTo.Game.StraightPath(new Vector2(-740, -155), new Vector2(740, -155), 0, 500, 0);
		OTAnimatingSprite thorn = CreateRollingBlade(mp);
		thorn.GetComponent<AttackerBehaviour>().Attack();
        
		yield return new WaitForSeconds(1.0f);
		thorn.GetComponent<AttackBehaviour>().Pause();
        
		OTSprite tut3 = OT.CreateSpriteAt("Tut3", new Vector2(200, 32));
		
		yield return new WaitForSeconds(2.0f);
		Destroy(tut3.gameObject);
        
		thorn.GetComponent<AttackBehaviour>().Resume();
        
		yield return new WaitForSeconds(2.5f);
        
		OTSprite enjoy = OT.CreateSpriteAt("Enjoy", new Vector2(0, 0));
		OTTween tween = new OTTween(enjoy, 0.25f, OTEasing.Linear);
		// Doubles the size over 0.25 s, holds it, then fades alpha to zero. The extra 0.01 s in
		// the wait lets the fade finish before the sprite is destroyed.
		tween.Tween("size", new Vector2(enjoy.size.x*2, enjoy.size.y*2));
        
		yield return new WaitForSeconds(1.0f);
		OTTween tween2 = new OTTween(enjoy, 0.25f, OTEasing.Linear);
		tween2.Tween("alpha", 0);
        
        yield return new WaitForSeconds(0.26f);
		Destroy(enjoy.gameObject);
        
		Destroy(cover.gameObject);

        
		// The ShowTutorial flag is already 0, so this call sends the first real wave.
		SendWave();
	}
	#endregion


	/// <summary>
	/// Runs after WaveNum has been incremented. With threshold 5 and start wave 10, waves 10, 15
	/// and 20 each add the ratio once. The threshold must be nonzero, since it is a modulus
	/// divisor.
	/// </summary>
	private void ProcessSpeedMultiplier()
	{
		// increase the speed
		if(WaveNum >= this.PlayModeManager.PlayMode.SpeedIncreaseAfterWaveNum && WaveNum % this.PlayModeManager.PlayMode.SpeedIncreaseTreshold == 0)
		{
			SpeedMuliplier += this.PlayModeManager.PlayMode.SpeedIncreaseRatio;
		}
	}

	public void SendWave()
	{
		// A missing key counts as a first run. Either branch clears the flag before the tutorial
		// starts, so it runs once and its final SendWave falls through to normal play.
		if(PlayerPrefs.HasKey("ShowTutorial"))
		{
			if(PlayerPrefs.GetInt("ShowTutorial") == 1)
			{
				PlayerPrefs.SetInt("ShowTutorial", 0);
				SendTutorialWave();
				return;
		    }
		}
		else
		{
			PlayerPrefs.SetInt("ShowTutorial", 0);
			SendTutorialWave();
			return;
		}


		// After game over no new wave is built, which also ends the RemoveAttacker chain.
		if(_ScoreBoard.isGameOver)
		{
			return;
		}

		Attackers.Clear();

		// Saved before the increment, so a restart replays this wave rather than skipping it.
		Settings.WaveNumber = WaveNum;
		
		WaveNum++;
		
		IAttackWavePattern att = null;

		ProcessSpeedMultiplier();
        
		if(WaveNum == 1)
		{
			// play sound
			if(IncommingMouseFX != null)
				IncommingMouseFX.Play();
			
			// Waves 1 to 3 all use the repository's fixed first wave; only wave 1 plays the
			// incoming sound here.
			att = PatternRep.GetFirstWave(SpeedMuliplier);
		}
		else if(WaveNum <= 3)
		{
			att = PatternRep.GetFirstWave(SpeedMuliplier);
		}
		else
		{

			att = ProcessWavePattern(WaveNum);
		}
        
		// Every fifth wave also plays the incoming sound, for example waves 5, 10 and 15.
		if(WaveNum % 5 == 0)
		{
			// play sound
			if(IncommingMouseFX != null)
				IncommingMouseFX.Play();
		}


		foreach(MovementPattern mpPattern in att.MovementPatterns)
		{
			MovementPath mp = PathGen.CreateMovementPath(mpPattern);
			
			switch(mpPattern.AttackerType)
			{
			case AttackerType.YellowMouse:
				Attackers.Add(CreateYellowMouse(mp));
				break;
			case AttackerType.GreenMouse:
				Attackers.Add(CreateGreenMouse(mp));
				break;
			case AttackerType.Rat:
				Attackers.Add(CreateRat(mp));
				break;
			case AttackerType.RollingBlade:      

				// In the play mode named funcat, blades are swapped for a yellow or green mouse at
				// even odds, since Range(0, 2) gives 0 or 1.
				if(this.PlayModeManager.PlayMode.Name.ToLower() == "funcat")
				{
					int attType = UnityEngine.Random.Range (0, 2);
					if(attType == 0)
					{
						Attackers.Add(CreateYellowMouse(mp));
					}
					else
					{
						Attackers.Add(CreateGreenMouse(mp));
					}
				}
				else
				{
					Attackers.Add(CreateRollingBlade(mp));
				}
                
				break;
			// Both mouse and cup go into the list, so the wave waits for both to be removed.
			case AttackerType.YellowMouseCup:
				OTAnimatingSprite ym = CreateYellowMouse(mp);
				Attackers.Add(ym);
				Attackers.Add(CreateCupForYellowMouse(mp, ym));
				break;
			case AttackerType.GreenMouseCup:
				OTAnimatingSprite gm = CreateGreenMouse(mp);
				Attackers.Add(gm);
				Attackers.Add(CreateCupForGreenMouse(mp, gm));
				break;
			}
		}

		// Only sprites tagged Attacker count toward the platoon size and the count given to the
		// scoreboard.
		int tmpPlatoonSize = 0;

		foreach(OTAnimatingSprite attacker in Attackers)
		{
			// Attacks start only after every sprite has been built and listed.
			attacker.GetComponent<AttackerBehaviour>().Attack();

			if(attacker.tag == "Attacker")
			{
				tmpPlatoonSize++;
			}
		}

		// The platoon flag and size must be set before WaveStarted reads them to pick the march
		// sound.
		_IsPlatoonAttackWave = IsPlatoonAttackWave(tmpPlatoonSize);
		WaveStarted();

		_ScoreBoard.WaveStarted(tmpPlatoonSize);
	}

}
