using UnityEngine;
using System.Collections;

public class CoinCollision : MonoBehaviour {
	
	public AudioClip coin;
	private GameOver gameOver;
	private GameObject gameOverObject;
	public GameObject scoreObject;
	
	public string levelName;
	
	private int randomChoice;
   
    // use this for initialization
    void Awake () {
	
		// Time scale carries over between level loads, so each coin resets it to normal speed when
		// the scene starts.
		Time.timeScale = 1f;
		
		scoreObject = GameObject.Find("gui_score");
		
		gameOverObject = GameObject.Find("Game Over");
		gameOver = gameOverObject.GetComponent<GameOver>();
		
    }
    
    // update is called once per frame
    void Update () {
        
    }
    
   
    // movement trigger
    void OnTriggerEnter2D(Collider2D other) {	
        // if the player hits the riddle coin (+3 or -3 score)
        if (other.gameObject.tag == "Player") { 			
			
			// The integer Random.Range excludes its upper bound, so this gives 1 or 2 with equal
			// odds.
			randomChoice = Random.Range(1, 3);

			// play the coin sound, show the particle effect at the player's position and hide the coin
			audio.PlayOneShot(coin);
			ParticleEffectHelper.Instance.RiddleCoinEffect(other.transform.position);
			renderer.enabled = false;
			collider2D.enabled = false;
			
			compareValues();
        }
    }   
	
	/// <summary>
	/// Maps 1 to +3 and 2 to -3 through the score object's addScore.
	/// </summary>
	void compareValues(){
		if(randomChoice == 1){
			scoreObject.SendMessage("addScore", 3);
		}
		else if(randomChoice == 2){
			scoreObject.SendMessage("addScore", -3);
		}	
	}
	
	IEnumerator SlowDown(){
		Time.timeScale = 0.5f;
		
		yield return new WaitForSeconds(3);
		
		Time.timeScale = 1f;
	}
	
		
	IEnumerator SpeedUp(){
		Time.timeScale = 1.5f;
		
		yield return new WaitForSeconds(3);
					
		Time.timeScale = 1f;
	}
		
}
