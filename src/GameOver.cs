/*
 * Ends a run once playerDead is set: it stops the camera, records a per-level high score and a
 * total death count in PlayerPrefs, then loads levelName after half a second. The newGame flag
 * keeps that work to a single pass while Update keeps seeing playerDead true until the load.
 */
using UnityEngine;
using System.Collections;

public class GameOver : MonoBehaviour {
	
	public bool playerDead = false;

    CameraVelocity cameraVelocity;
    
    GameObject cam;

    bool newGame = false;
    
    
 	GameObject guiScore;
    Score score;
    private int playerScore;
    
    public int currentLevel;
    
    public string levelName;

    GameObject target;

    private int deaths = 0;

	// Use this for initialization
	void Awake () {

        target = GameObject.Find("Music Manager");

        cam = GameObject.Find("Main Camera");
        
        cameraVelocity = cam.GetComponent<CameraVelocity>();
        
        guiScore = GameObject.Find("gui_score");
        score = guiScore.GetComponent<Score>();
	
	}
	
	// Update is called once per frame
	void Update () {    
       
       if(playerDead == true){
	        cameraVelocity.speed = 0;
	        
	        if(!newGame){
	            newGame = true;
	            
	            StartCoroutine(GameStart());
                
		        playerScore = score.score;
		        
		        Highscore(playerScore);
		        
		        // The count is read, incremented and written back, so it persists across scenes;
		        // an unset key reads as 0, giving 1 after the first death.
		        deaths = PlayerPrefs.GetInt("DeathCount");
		        
		        deaths++;
		        
		        PlayerPrefs.SetInt("DeathCount", deaths);
	        }
        }

    }
    
    void Highscore(int playerScore){
        // Each level writes its own key. Since GetInt returns 0 when unset, any positive first
        // score is stored.
        if(playerScore > PlayerPrefs.GetInt("Highscore" + currentLevel)){
            PlayerPrefs.SetInt("Highscore" + currentLevel, playerScore);
        }
    }
    
    IEnumerator GameStart(){
    
        yield return new WaitForSeconds(0.5f);
        
        if(target != null){
        	target.transform.parent = null;
	        target.transform.position = new Vector3(0, 0, 0);
        }
        
        int showads = Random.Range(0, 20);
        
        Application.LoadLevel(levelName);
    }
}
