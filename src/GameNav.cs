/*
 * Handles clicks on the in-game back, volume and pause buttons and the Escape key, and keeps the
 * volume setting in PlayerPrefs as the string "True" or "False". Awake applies the stored setting
 * to AudioListener and the volume sprite. Update maps each left click to a button by finding the
 * 2D collider under the cursor.
 */
using UnityEngine;
using System.Collections;

public class GameNav : MonoBehaviour {
	
    public GameObject back;
    public GameObject volume;
    public GameObject pause;
    
    public Sprite volumeOn;
    public Sprite volumeOff;
    public SpriteRenderer spriteRendererVolume;
    
    public string loadLevel;
    
    public AudioClip buttonSound;
    
    private bool isPaused = false;
    
    

	// Use this for initialization
	void Awake () {
		
		
            // An unset key reads as an empty string, which falls to the last branch and stores
            // "True", so volume starts on.
            string volumeSet = PlayerPrefs.GetString("Volume");
            
            if(volumeSet == "True"){
                spriteRendererVolume.sprite = volumeOn;
                AudioListener.volume = 1;
            }
            else if(volumeSet == "False"){
                spriteRendererVolume.sprite = volumeOff;
                AudioListener.volume = 0;
            }
            else{
                PlayerPrefs.SetString("Volume", "True");
                spriteRendererVolume.sprite = volumeOn;
                AudioListener.volume = 1;
            }
    }
      // Update is called once per frame
    void Update () {
        
        if (Input.GetMouseButtonDown(0))
		{
		
		    Vector2 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		    // Each button needs a 2D collider to be hit; a click on empty space returns null and
		    // is ignored.
		    Collider2D hit = Physics2D.OverlapPoint( worldPoint );
		    
		    if (hit){
		    
		        if (hit.transform == back.transform){
		            audio.PlayOneShot(buttonSound);
		            // BackMenu waits 0.2 s before loading, giving the button sound time to play
		            // before the scene changes.
		            StartCoroutine(BackMenu());
		            
		        }
		        
		        else if (hit.transform == volume.transform){	
                    // Only the off-to-on branch plays the button sound.
                    if(PlayerPrefs.GetString("Volume") == "True"){   
                        spriteRendererVolume.sprite = volumeOff;
                        PlayerPrefs.SetString("Volume", "False");
                        AudioListener.volume = 0;
                    }
                    else if(PlayerPrefs.GetString("Volume") == "False"){
                        audio.PlayOneShot(buttonSound);
                        spriteRendererVolume.sprite = volumeOn;
                        PlayerPrefs.SetString("Volume", "True");
                        AudioListener.volume = 1; 
                    }
		        }
		        
		        else if(hit.transform == pause.transform){
		            Application.LoadLevel(loadLevel);
		        }
		    }
		}
		
		if(Input.GetKey(KeyCode.Escape)){
                    Application.LoadLevel("Menu");
                    return;
                }
    }
    
    IEnumerator BackMenu(){
    		
    		yield return new WaitForSeconds(0.2f);
    		
    		Application.LoadLevel("Menu");
    }
}
