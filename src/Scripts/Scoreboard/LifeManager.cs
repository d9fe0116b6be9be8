/*
 * Shows the player's lives as a row of face sprites, one per life, and saves the count to Settings
 * after every change. Start builds the row from the play mode or from a saved count. RemoveLife
 * turns the topmost happy face angry and ends the game at zero, while AddLife revives an angry
 * slot or creates a new one, up to MaxNumOfLives.
 */
using UnityEngine;
using System.Collections.Generic;

public class LifeManager : MonoBehaviour {
	
	
	public int AvailableLives;
	public int MaxNumOfLives = 4;
	
	public int InitialNumberOfLives = 3;
	
	public PlayModeManager PlayModeMan;
	
	private HurtEffect _HurtEffect;
	private List<OTAnimatingSprite> LifeSlots = new List<OTAnimatingSprite>();
	

	// Use this for initialization
	void Start () {
		
		
		InitialNumberOfLives = PlayModeMan.PlayMode.InitialLives;
		MaxNumOfLives = PlayModeMan.PlayMode.MaxLives;
		
		if (AlveTo.Game.MyLovelyCheese.Settings.IsResumeFromPrematureExit) {
			int lives = AlveTo.Game.MyLovelyCheese.Settings.NumOfLives;
			if (lives > MaxNumOfLives) {
				lives = MaxNumOfLives;
			} 
			
			if (lives >= InitialNumberOfLives) {
				AddLife(lives);
			} else {
				
				// A saved count below the initial one is shown by creating the initial slots and
				// then removing the difference. With 3 initial and 1 saved, two slots turn angry;
				// a saved count of 0 ends in GameOver here.
				int numOfLives = InitialNumberOfLives - lives;
				AddLife(InitialNumberOfLives);
				
				for (int i=1; i<=numOfLives; i++) {
					RemoveLife();
				}
			}
			
		} else {
			AddLife(InitialNumberOfLives);
		}
		
		// Found after the saved lives are restored, so that lives lost before show no hurt effect.
		_HurtEffect = OT.ObjectByName("HurtEffect").GetComponent<HurtEffect>();
	}
	
	public void GameOver() {
		ScoreBoard ScoreBoard = GameObject.Find("ScoreBoard").GetComponent<ScoreBoard>();
		ScoreBoard.GameOver();
	}
	
	
	public void RemoveLife() {
		if (LifeSlots == null) {
			return;
		}
		
		if (AvailableLives<=0) {
			return;
			
		}
		
		OTAnimatingSprite Slot = LifeSlots[AvailableLives-1];
		Slot.Play("Angry");
		AvailableLives--;
		
		if (_HurtEffect!=null) {
			_HurtEffect.Show();
		}
		
		if (AvailableLives==0) {
			GameOver();
		}
		
		AlveTo.Game.MyLovelyCheese.Settings.NumOfLives = AvailableLives;
	}
	
	
	void AddLifeSlot(int lifeNum) {
		
		float ratio  = (float)Screen.width/(float)Screen.height;
		float resolutionWidth = OT.view.pixelPerfectResolution.x;
		float resolutionHeight = resolutionWidth/ratio;
		
		
		float buffer = 10;
		
		
		OTAnimatingSprite LifeSlot = OT.CreateSprite("Life") as OTAnimatingSprite;
		
		
		// Slot n sits n buffers plus n-1 slot widths to the right of -640. With a width of 60,
		// slot 1 is at -630 and slot 2 at -560.
		int x = -640 + ((int)(buffer *lifeNum) + (int)LifeSlot.size.x * (lifeNum-1));
		
		
		int y =  (int)resolutionHeight/2 - 5;
		
		LifeSlot.Play("Happy");
		LifeSlot.position = new Vector2(x,y);
		
		LifeSlots.Add(LifeSlot);
	}
	
	public void AddLife(int numOfLives) {
		
		for (int i = 0; i < numOfLives; i++){
			AddLife();	
		}
	}
	
	public void AddLife() {
		
		if (AvailableLives==MaxNumOfLives) {
			
			return;
		}
		
		// A new sprite is made only when every slot is in use. Otherwise, the slot just above the
		// count, which RemoveLife left angry, turns happy again.
		if (AvailableLives==LifeSlots.Count) {
			AvailableLives++;
			AddLifeSlot(AvailableLives);
		} else {
			LifeSlots[AvailableLives].Play("Happy");
			AvailableLives++;
		}
		
		AlveTo.Game.MyLovelyCheese.Settings.NumOfLives = AvailableLives;
	}
	
	
}
