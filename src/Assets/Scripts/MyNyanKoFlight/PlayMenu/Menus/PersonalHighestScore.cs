using UnityEngine;

public class PersonalHighestScore : MonoBehaviour {
	private OTTextSprite		_Sprite;
	
	private void Start() {
		_Sprite = GetComponent<OTTextSprite>();

		if (Score.HighScore > 0) {		// If Score Exist, Show
			_Sprite.text = "Your Best: " + AlveTo.Game.MyLovelyCheese.ScoreManager.ScoreCommaSeperator(Score.HighScore);
		}
		else {							// Does not exist, Destroy
			Destroy(_Sprite.gameObject);
		}
	}
}
