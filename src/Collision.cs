using UnityEngine;

public class Collision : MonoBehaviour {

	public bool willKill = true;
	public AudioClip explosion;
	public AudioClip coin;
	private GameOver gameOver;
	private GameObject gameOverObject;
	
	public GameObject scoreObject;
	
	public string levelName;
	
    // Use this for initialization
    void Awake () {

		scoreObject = GameObject.Find("gui_score");
					
		gameOverObject = GameObject.Find("Game Over");
		gameOver = gameOverObject.GetComponent<GameOver>();
		
    }

    // movement trigger
    void OnTriggerEnter2D(Collider2D other) {
	
        // if the player hits an obstacle
        if (other.gameObject.tag == "Player") { 
			
			//if the collided obstacle is not a coin
			if(gameObject.name != "Coin_0"){
				// Coins are recognised only by the exact name Coin_0; every other object is
				// treated as an obstacle.
				audio.PlayOneShot(explosion);
				
				// instantiate the particle effect at the players position
		        ParticleEffectHelper.Instance.Explosion(other.transform.position);
			
		        // destroy player
		        Destroy (other.gameObject);
		        // GameOver polls this flag each frame to stop the camera, save stats and reload.
		        gameOver.playerDead = true;
        	}
			
			//if the collided obstacle is a coin
			else{
				audio.PlayOneShot(coin);
				
				// show the particle effect at the player's position
				ParticleEffectHelper.Instance.CoinEffect(other.transform.position);
				
				//hide the coin sprite
				renderer.enabled = false;
				collider2D.enabled = false;
								
				// A plain coin always adds one point.
				scoreObject.SendMessage("addScore", 1);
			}
        }
    }   
}
