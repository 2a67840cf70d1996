using UnityEngine;

public class FadeMeOut : MonoBehaviour {
    
    
    public bool isText;
    

	// Use this for initialization
	void Start () {
	  
	}
	
	// Update is called once per frame
	void Update () {
		if(isText){
		    if(guiText.color.a >= 0){
	            Color color = guiText.color;
                // Alpha falls by 0.2 per second, so full opacity fades out in five seconds.
                color.a -=0.1f * (Time.deltaTime * 2);
                guiText.color = color;
	        }
	    }
	}
}
