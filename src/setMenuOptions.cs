/*
 * Applies saved display settings to the main menu when it starts. Start reads the sound, music,
 * colour scheme, edge and tutorial settings from PlayerPrefs. If the tutorial flag is still 0, it
 * loads the scene at build index 14. It sets the camera background for scheme 0 or 1. Then it
 * finds each menu object by name and gives its SpriteRenderer the sprite at index colorScheme from
 * the matching array. The loaded settings stay available as public int fields after Start.
 */
using UnityEngine;

public class setMenuOptions : MonoBehaviour {
	/// <summary>
	/// Every sprite array here is indexed by colorScheme, so each needs an element at every stored
	/// scheme value. With schemes 0 and 1, that means at least two elements per array.
	/// </summary>
	public Sprite[] Logo;
	public Sprite[] playButton;
	public Sprite[] VSButton;
	public Sprite[] tutorialButton;
	public Sprite[] optionsButton;
	public Sprite[] classicButton;
	public Sprite[] shapeButton;
	public Sprite[] challengeButton;
	public Sprite[] back1Button;
	public Sprite[] Green8Button;
	public Sprite[] Green12Button;
	public Sprite[] Green16Button;
	public Sprite[] back2Button;
	public Sprite[] hexagonButton;
	public Sprite[] xshapeButton;
	public Sprite[] insectButton;
	public Sprite[] back3Button;
	public Sprite[] Red8Button;
	public Sprite[] Red12Button;
	public Sprite[] Red16Button;
	public Sprite[] back4Button;
    public Sprite[] Cyan8Button;
    public Sprite[] Cyan12Button;
    public Sprite[] Cyan16Button;
    public Sprite[] back5Button;
    /// <summary>
    /// Settings use 1 for on. When no key is stored, sound, music and edges default to 1, and the
    /// colour scheme and tutorial flag default to 0.
    /// </summary>
    public int soundEffects;
	public int musicEffects;
	public int colorScheme;
	public int drawEdges;
    public int playedTutorial;
	public Color darkColor;
	public Color lightColor;
	
	//Player Preferences
	private string SFX = "soundEffects";
	private string BGM = "musicEffects";
    private string COL = "colorScheme";
    private string EDG = "drawEdges";
    private string TUT = "playedTutorial";

	void Start () {
		// The key strings must match those used wherever these settings are written, or the
		// defaults given here are read instead.
		soundEffects = PlayerPrefs.GetInt (SFX, 1);
		musicEffects = PlayerPrefs.GetInt (BGM, 1);
		colorScheme = PlayerPrefs.GetInt (COL, 0);
		drawEdges = PlayerPrefs.GetInt (EDG, 1);
        playedTutorial = PlayerPrefs.GetInt(TUT, 0);

        // A stored 0 requests the scene at build index 14. Nothing returns after the call, so the
        // rest of Start still runs.
        if (playedTutorial == 0) {Application.LoadLevel(14);}
		
		// Only the values 0 and 1 change the background. Any other stored scheme leaves the camera
		// colour from the scene but is still used as the sprite index below.
		if(colorScheme == 0){
			Camera.main.backgroundColor = darkColor;
        }else if(colorScheme == 1){
			Camera.main.backgroundColor = lightColor;
		}
		
		// GameObject.Find returns null when no active object has the name. Each name must
		// therefore match an active object with a SpriteRenderer, or Start throws at that line and
		// the later assignments are skipped.
		GameObject tempLogo = GameObject.Find ("Logo");
		tempLogo.GetComponent<SpriteRenderer>().sprite = Logo[colorScheme];
		
		GameObject tempPlay = GameObject.Find ("PlayButton");
		tempPlay.GetComponent<SpriteRenderer>().sprite = playButton[colorScheme];
		
		GameObject tempVS = GameObject.Find ("VSButton");
		tempVS.GetComponent<SpriteRenderer>().sprite = VSButton[colorScheme];
		
		GameObject tempTut = GameObject.Find ("TutorialButton");
		tempTut.GetComponent<SpriteRenderer>().sprite = tutorialButton[colorScheme];
		
		GameObject tempOpt = GameObject.Find ("OptionsButton");
		tempOpt.GetComponent<SpriteRenderer>().sprite = optionsButton[colorScheme];
		
		// The second group of buttons begins here. Its objects must be active when Start runs for
		// Find to reach them.
		GameObject tempClassic = GameObject.Find ("classicButton");
		tempClassic.GetComponent<SpriteRenderer>().sprite = classicButton[colorScheme];
		
		GameObject tempShape = GameObject.Find ("shapeButton");
		tempShape.GetComponent<SpriteRenderer>().sprite = shapeButton[colorScheme];
		
		GameObject tempChallenge = GameObject.Find ("challengeButton");
		tempChallenge.GetComponent<SpriteRenderer>().sprite = challengeButton[colorScheme];
		
		GameObject tempBack1 = GameObject.Find ("back1Button");
		tempBack1.GetComponent<SpriteRenderer>().sprite = back1Button[colorScheme];
		
		GameObject temphex = GameObject.Find ("hexagonButton");
		temphex.GetComponent<SpriteRenderer>().sprite = hexagonButton[colorScheme];
		
		GameObject tempX = GameObject.Find ("xshapeButton");
		tempX.GetComponent<SpriteRenderer>().sprite = xshapeButton[colorScheme];
		
		GameObject tempInsect = GameObject.Find ("insectButton");
		tempInsect.GetComponent<SpriteRenderer>().sprite = insectButton[colorScheme];
		
		GameObject tempBack3 = GameObject.Find ("back3Button");
		tempBack3.GetComponent<SpriteRenderer>().sprite = back3Button[colorScheme];
		
		// The 8, 12 and 16 buttons take their sprites from the Green arrays. The Red and Cyan
		// groups below follow the same pattern with their own arrays.
		GameObject temp8G = GameObject.Find ("8GreenButton");
		temp8G.GetComponent<SpriteRenderer>().sprite = Green8Button[colorScheme];
		
		GameObject temp12G = GameObject.Find ("12GreenButton");
		temp12G.GetComponent<SpriteRenderer>().sprite = Green12Button[colorScheme];
		
		GameObject temp16G = GameObject.Find ("16GreenButton");
		temp16G.GetComponent<SpriteRenderer>().sprite = Green16Button[colorScheme];
		
		GameObject tempBack2 = GameObject.Find ("back2Button");
		tempBack2.GetComponent<SpriteRenderer>().sprite = back2Button[colorScheme];
		
		GameObject temp8R = GameObject.Find ("8RedButton");
		temp8R.GetComponent<SpriteRenderer>().sprite = Red8Button[colorScheme];
		
		GameObject temp12R = GameObject.Find ("12RedButton");
		temp12R.GetComponent<SpriteRenderer>().sprite = Red12Button[colorScheme];
		
		GameObject temp16R = GameObject.Find ("16RedButton");
		temp16R.GetComponent<SpriteRenderer>().sprite = Red16Button[colorScheme];
		
		GameObject tempBack4 = GameObject.Find ("back4Button");
		tempBack4.GetComponent<SpriteRenderer>().sprite = back4Button[colorScheme];
		
		GameObject tempC8 = GameObject.Find ("8CyanButton");
		tempC8.GetComponent<SpriteRenderer>().sprite = Cyan8Button[colorScheme];
		
		GameObject tempC12 = GameObject.Find ("12CyanButton");
		tempC12.GetComponent<SpriteRenderer>().sprite = Cyan12Button[colorScheme];
		
		GameObject tempC16 = GameObject.Find ("16CyanButton");
		tempC16.GetComponent<SpriteRenderer>().sprite = Cyan16Button[colorScheme];
		
		// This is the last assignment in Start. An exception anywhere above leaves this button and
		// every one after the failure with its scene sprite.
		GameObject tempBack5 = GameObject.Find ("back5Button");
		tempBack5.GetComponent<SpriteRenderer>().sprite = back5Button[colorScheme];
		
	}	
}
