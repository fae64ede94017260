/*
 * Shows the options screen and stores its settings in PlayerPrefs. The button methods only write
 * keys. Update reads all four keys back every frame and sets each ColorSetter indicator, so the
 * fields and indicators catch up one frame later. acceptOptions slides the board down and reloads
 * level 0 after one second.
 */
using UnityEngine;

public class optionsMenu : MonoBehaviour {
	
	private string SFX = "soundEffects";
	private string BGM = "musicEffects";
	private string COL = "colorScheme";
	private string EDG = "drawEdges";
	public int soundEffects;
	public int musicEffects;
	public int colorScheme;
	public int drawEdges;
	public GameObject board;
	public GameObject darkIndicator;
	public GameObject lightIndicator;
	public GameObject borderIndicator;
	public GameObject soundIndicator;
	
	// Use this for initialization
	void Start () {
		// Defaults for missing keys: sound on, music on, dark scheme, edges on. Update uses the
		// same defaults.
		soundEffects = PlayerPrefs.GetInt (SFX, 1);
		musicEffects = PlayerPrefs.GetInt (BGM, 1);
		colorScheme = PlayerPrefs.GetInt (COL, 0);
		drawEdges = PlayerPrefs.GetInt (EDG, 1);
	}

	public void setDarkActive(){
		PlayerPrefs.SetInt (COL, 0);
	}
	
	public void setLightActive(){
		PlayerPrefs.SetInt (COL, 1);
	}

	/// <summary>
	/// Flips the stored value based on drawEdges as Update last read it. Any stored value other
	/// than 0 or 1 leaves the key unchanged.
	/// </summary>
	public void setBorders (){
		if (drawEdges == 0) {
			PlayerPrefs.SetInt (EDG, 1);
		} else if (drawEdges == 1) {
			PlayerPrefs.SetInt (EDG,0);
		}
	}

	/// <summary>
	/// Same toggle as setBorders, for sound effects.
	/// </summary>
	public void setSound(){
		if (soundEffects == 0) {
			PlayerPrefs.SetInt (SFX, 1);
		} else if (soundEffects == 1) {
			PlayerPrefs.SetInt (SFX,0);
		} 
	}
	
	public void acceptOptions(){
		// board needs a movementController; the one-second Invoke delay gives it time to slide out
		// before the reload.
		board.GetComponent<movementController> ().targetY = -9;
		Invoke("restartGame", 1);
	}
	
	private void restartGame(){
		Application.LoadLevel (0);
	}
	
	// Update is called once per frame
	void Update () {
			soundEffects = PlayerPrefs.GetInt (SFX, 1);
			musicEffects = PlayerPrefs.GetInt (BGM, 1);
			colorScheme = PlayerPrefs.GetInt (COL, 0);
			drawEdges = PlayerPrefs.GetInt (EDG, 1);
				
			// A scheme of 0 lights the dark indicator and 1 lights the light one. Any other value
			// leaves both as they were.
			if(colorScheme == 0){
				darkIndicator.GetComponent<ColorSetter>().selectedColor = 1;
				lightIndicator.GetComponent<ColorSetter>().selectedColor = 0;

			}
			else if(colorScheme == 1){
				darkIndicator.GetComponent<ColorSetter>().selectedColor = 0;
				lightIndicator.GetComponent<ColorSetter>().selectedColor = 1;

			}
			
			if (drawEdges == 0) {
				borderIndicator.GetComponent<ColorSetter> ().selectedColor = 0;
			} else if (drawEdges == 1) {
				borderIndicator.GetComponent<ColorSetter> ().selectedColor = 1;
			}
			
			if (soundEffects == 0) {
				soundIndicator.GetComponent<ColorSetter> ().selectedColor = 0;
			} else if (soundEffects == 1) {
				soundIndicator.GetComponent<ColorSetter> ().selectedColor = 1;
			}
	}
}
