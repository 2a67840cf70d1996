/*
 * Shows the saved high score for currentLevel 1, 2 or 3 on this object's GUIText; any other value
 * leaves the text as it is. Pressing R writes 0 to the level-1 key only, and the display reflects
 * that on the next load.
 */
using UnityEngine;

public class Highscore : MonoBehaviour {
	
	int highscore;
	
	public int currentLevel;
   
    // Use this for initialization
    void Awake () {
		
		if(currentLevel == 1){
            highscore = PlayerPrefs.GetInt("Highscore1");
            guiText.text = highscore.ToString();
        }
        
        if(currentLevel == 2){
            highscore = PlayerPrefs.GetInt("Highscore2");
            guiText.text = highscore.ToString();
        }
        
        if(currentLevel == 3){
            highscore = PlayerPrefs.GetInt("Highscore3");
            guiText.text = highscore.ToString();
        }
		
    }
    
    // Update is called once per frame
    void Update () {
    
        if(Input.GetKeyUp(KeyCode.R)){
            PlayerPrefs.SetInt("Highscore1", 0);
        }
    }
}
