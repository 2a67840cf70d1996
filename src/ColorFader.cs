/*
 * Fades the main camera's background toward a random color and, when the score enters a new band
 * of ten, shows a random theme object and stage name and asks the Music Manager for a new sound.
 * Start builds the first theme. Update then reads the score from the Score component on
 * scoreObject each frame and calls changeStyle or changeStyle2. Both of these run newTheme and
 * flip the done flag.
 */
using UnityEngine;

public class ColorFader : MonoBehaviour {
    public GameObject[] themes;
    public string[] stages;
    public GUIText guiStageName;
    
    private int activeStage;
    private int currentStage;

    public float fadeTime = 0.001f;

    Color fadeColor = Color.red;                   // default fade color
    Color Color01 = Color.red;                     // default fade color

    private float addToColor;

    private int activeTheme ;

    public bool menu;
    
    private bool done = false;
    
    public int myScore;
    
    public GameObject scoreObject;
    
    Score scoreScript;
    
    GameObject audioPlayer;
    
    
    void Start() {
        // This color is replaced by newTheme, called just below, before any Update can lerp toward
        // it.
        fadeColor = new Color(Random.Range(0.2f, 0.5f), Random.Range(0.2f, 0.5f), Random.Range(0.2f, 0.5f));
                
        audioPlayer = GameObject.Find("Music Manager");
        
        newTheme();
    }
    
    void newTheme(){
            // Integer Random.Range excludes its upper bound, so any index of stages can be picked;
            // stages and themes each need at least one entry.
            activeStage = Random.Range(0, stages.Length);
            
            
            
            if(menu == false){
                // currentStage is printed before it is incremented, so Start's call shows Stage 0
                // and the first Update call, with a score under 9, shows Stage 1.
                guiStageName.text = "Stage " + currentStage + ": " + stages[activeStage];
            }
            else{
                guiStageName.text = stages[activeStage];
            }
            
            fadeColor = new Color(Random.Range(0.4f, 0.5f), Random.Range(0.4f, 0.5f), Random.Range(0.4f, 0.5f));
            // activeTheme starts at 0, so the first call disables themes[0]. The new pick may
            // repeat the old index and turn it back on.
            themes[activeTheme].SetActive(false);
            
            activeTheme = Random.Range(0, themes.Length);
            themes[activeTheme].SetActive(true);
            
            currentStage++;
            
            float musicSpeed = Random.Range(0.8f, 1.2f);
            audioPlayer.SendMessage("setRandomSound");
    }

    void changeStyle() {
        newTheme();
        done = true;
    }
    
     void changeStyle2() {
     
         newTheme();
     	done = false;
    }


    void Update() {
        // The blend factor is tiny: with fadeTime 0.001 and a frame of about 0.0167 s, each frame
        // moves about 0.0017 percent of the remaining way to fadeColor.
        Camera.main.backgroundColor = Color.Lerp(Camera.main.backgroundColor, fadeColor, Time.deltaTime * fadeTime);
        
   
        myScore = scoreObject.GetComponent<Score>().score;
          
        
        // The done flag alternates so each threshold fires only once. Each check takes the scores up
        // to the next threshold, as a riddle coin can jump past one.
        if(myScore < 9 && done == false){
	        changeStyle();
	    }
	    
	    if(myScore >= 10 && myScore < 20 && done == true){
	        changeStyle2();
	    }
	    
	    if(myScore >= 20 && myScore < 30 && done == false){
	        changeStyle();
	    }
	    
	    if(myScore >= 30 && myScore < 40 && done == true){
	        changeStyle2();
	    }
	    
	    if(myScore >= 40 && myScore < 50 && done == false){
	        changeStyle();
	    }
	    
        if(myScore >= 50 && myScore < 60 && done == true){
	        changeStyle2();
	    }
	    
	    if(myScore >= 60 && myScore < 70 && done == false){
	        changeStyle();
	    }
	    
        if(myScore >= 70 && done == true){
	        changeStyle2();
	    }
	}
}
