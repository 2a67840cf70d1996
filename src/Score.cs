using UnityEngine;

public class Score : MonoBehaviour {

	public int score;

	// the coins send this message with their points
	void addScore (int points) {
		score += points;
		guiText.text = score.ToString();
	}
}
