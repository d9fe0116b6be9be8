/*
 * Fills in the game-over panel with the final score and keeps the highscore badge only for a new
 * highscore.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class GameOverMenu : MonoBehaviour {
	public void SetScore(double score, bool isNewHighscore) {
		// Both lookups walk the child path GameOverMenu, then Score or HighscoreTag, by name, so
		// renaming those children breaks the casts.
		OTTextSprite _Score = (OTTextSprite)GetComponent<OTSprite>().Child("GameOverMenu").Child("Score");
		OTSprite     _HighscoreTag = (OTSprite)GetComponent<OTSprite>().Child("GameOverMenu").Child("HighscoreTag");

		if (!isNewHighscore) {			// Not Highscore, Destroy High Score Tag
			_HighscoreTag.visible = false;
			Destroy(_HighscoreTag.gameObject);
		}
		// The score is shown formatted by ScoreManager.ScoreCommaSeperator rather than as a raw
		// double.
		_Score.text = ScoreManager.ScoreCommaSeperator(score);
	}
}
