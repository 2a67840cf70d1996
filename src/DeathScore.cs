/*
 * Shows the death count GameOver stores in PlayerPrefs on this object's GUIText.
 */
using UnityEngine;

public class DeathScore : MonoBehaviour {

	private int deathscore;
   
    // Use this for initialization
    void Awake () {
    	
    	deathscore = PlayerPrefs.GetInt("DeathCount");
    	guiText.text = deathscore.ToString();
		
    }
}
