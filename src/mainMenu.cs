/*
 * Runs a sliding main menu with four fixed button slots, then loads the level the player picks.
 * The public pressedButton1 to pressedButton4 methods are the slot entry points, and each reads
 * buttonMode to choose a handler, so the same slot means a different button on each page. A
 * handler sets targetX or targetY on movementController components: one group of buttons slides
 * off screen to x = ±7 and the next slides onto the slots at x = ±1.3. It then either changes
 * buttonMode, or stores a level index in scene and schedules startGame half a second later so the
 * slide can play first. Start also counts launches in PlayerPrefs.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour {

	/// <summary>
	/// Build index that startGame passes to Application.LoadLevel. Each level handler assigns it
	/// before its Invoke call, so the delayed load picks up the value.
	/// </summary>
	private int scene;
	/// <summary>
	/// PlayerPrefs key for the launch counter.
	/// </summary>
	private string SPM = "supportScreen";
	/// <summary>
	/// Public, but Start overwrites it with the stored count, so any value set in the Inspector has
	/// no effect.
	/// </summary>
	public int supportScreen;
	/// <summary>
	/// Page now shown in the slots: 1 top menu, 2 mode page, 3 Green page, 4 hexagon/xshape/insect
	/// page, 5 Red page, 6 Cyan page. With any other value the pressedButton methods do nothing.
	/// </summary>
	private int buttonMode = 1;
	public bool playStartupSound;
	public AudioClip startupSound;
	/// <summary>
	/// Each of these objects needs a movementController. GetComponent returns null when it is
	/// missing, and the handler then throws when it assigns a target through that null.
	/// </summary>
	public GameObject titleLogo, playButton, vsButton, tutorialButton, optionsButton, classicButton, shapeButton, 
	challengeButton, back1Button, Green8Button, Green12Button, Green16Button, back2Button, hexagonButton, xshapeButton, 
	insectButton, back3Button, Red8Button, Red12Button, Red16Button, back4Button, Cyan8Button, Cyan12Button, Cyan16Button, back5Button;
	
	// Use this for initialization
	void Start () {

		// Reads 0 when the key has never been saved, which is the first launch.
		supportScreen = PlayerPrefs.GetInt(SPM, 0);

		// Once the stored count is 5, every later Start loads level 23 and the counter is never
		// raised again. Nothing returns from this branch, so the startup sound and the scene reset
		// below still run.
		if(supportScreen == 5){
			Application.LoadLevel(23);
		}
		else{
			// Counts launches up to 5: a stored 4 becomes 5 and is saved, so the next launch takes
			// the branch above.
			supportScreen += 1;
			PlayerPrefs.SetInt(SPM, supportScreen);
		}

		// PlayClipAtPoint makes its own temporary audio source at (0, 0, 1), so the clip does not
		// depend on an AudioSource on this object.
		if (playStartupSound) {
				AudioSource.PlayClipAtPoint(startupSound, new Vector3(0, 0, 1));
		}
	
		scene = 0;
	}

	/// <summary>
	/// Top-left slot. By mode, 1 to 6: Play, classic, Green8, hexagon, Red8, Cyan8.
	/// </summary>
	public void pressedButton1(){

		if (buttonMode == 1) {
			playButtonPressed();
		}
		else if(buttonMode == 2){
			classicButtonPressed();
		}
		else if(buttonMode == 3){
			Green8ButtonPressed();
		}
		else if(buttonMode == 4){
			hexagonButtonPressed();
		}
		else if(buttonMode == 5){
			Red8ButtonPressed();
		}
		else if(buttonMode == 6){
			Cyan8ButtonPressed();
		}
	}

	/// <summary>
	/// Top-right slot. By mode: VS, shape, Green12, xshape, Red12, Cyan12.
	/// </summary>
	public void pressedButton2(){
		
		if (buttonMode == 1) {
			VSButtonPressed ();
		}
		else if(buttonMode == 2){
			shapeButtonPressed();
		}
		else if(buttonMode == 3){
			Green12ButtonPressed();
		}
		else if(buttonMode == 4){
			xshapeButtonPressed();
		}
		else if(buttonMode == 5){
			Red12ButtonPressed();
		}
		else if(buttonMode == 6){
			Cyan12ButtonPressed();
		}
	}

	/// <summary>
	/// Bottom-left slot. On the top page it is tutorial; on every other page it is that page's back
	/// button.
	/// </summary>
	public void pressedButton3(){
		
		if (buttonMode == 1) {
			tutorialButtonPressed();
		}
		else if(buttonMode == 2){
			back1ButtonPressed();
		}
		else if(buttonMode == 3){
			back2ButtonPressed();
		}
		else if(buttonMode == 4){
			back3ButtonPressed();
		}
		else if(buttonMode == 5){
			back4ButtonPressed();
		}
		else if(buttonMode == 6){
			back5ButtonPressed();
		}
	}

	/// <summary>
	/// Bottom-right slot. By mode: options, challenge, Green16, insect, Red16, Cyan16.
	/// </summary>
	public void pressedButton4(){
		
		if (buttonMode == 1) {
			optionButtonPressed();
		}
		else if(buttonMode == 2){
			challengeButtonPressed();
		}
		else if(buttonMode == 3){
			Green16ButtonPressed();
		}
		else if(buttonMode == 4){
			insectButtonPressed();
		}
		else if(buttonMode == 5){
			Red16ButtonPressed();
		}
		else if(buttonMode == 6){
			Cyan16ButtonPressed();
		}
	}
		
	/// <summary>
	/// Raises the logo to y 6.8 and slides the whole top page away before loading level 1.
	/// buttonMode stays 1, so the top-page slots still dispatch until the level loads.
	/// </summary>
	public void optionButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		playButton.GetComponent<movementController> ().targetX = -7;
		vsButton.GetComponent<movementController> ().targetX = 7;
		tutorialButton.GetComponent<movementController> ().targetX = -7;
		optionsButton.GetComponent<movementController> ().targetX = 7;
			
		scene = 1;
		Invoke ("startGame", 0.5f);
	}
	
	/// <summary>
	/// Same slide-out as options, but loads level 14.
	/// </summary>
	public void tutorialButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		playButton.GetComponent<movementController> ().targetX = -7;
		vsButton.GetComponent<movementController> ().targetX = 7;
		tutorialButton.GetComponent<movementController> ().targetX = -7;
		optionsButton.GetComponent<movementController> ().targetX = 7;
		
		scene = 14;
		Invoke ("startGame", 0.5f);
	}
	
	/// <summary>
	/// Opens the mode page (buttonMode 2). The left column goes to -x and the right column to +x,
	/// both when leaving and when arriving, which matches the two-column slot layout.
	/// </summary>
	private void playButtonPressed(){
		playButton.GetComponent<movementController> ().targetX = -7;
		vsButton.GetComponent<movementController> ().targetX = 7;
		tutorialButton.GetComponent<movementController> ().targetX = -7;
		optionsButton.GetComponent<movementController> ().targetX = 7;
		
		classicButton.GetComponent<movementController> ().targetX = -1.3f;
		shapeButton.GetComponent<movementController> ().targetX = 1.3f;
		back1Button.GetComponent<movementController> ().targetX = -1.3f;
		challengeButton.GetComponent<movementController> ().targetX = 1.3f;
			
		buttonMode = 2;
	}

	/// <summary>
	/// Goes straight to the Cyan page (mode 6) and skips the mode page. That is why back5 returns
	/// to the top page and not to mode 2.
	/// </summary>
	private void VSButtonPressed(){
		playButton.GetComponent<movementController> ().targetX = -7;
		vsButton.GetComponent<movementController> ().targetX = 7;
		tutorialButton.GetComponent<movementController> ().targetX = -7;
		optionsButton.GetComponent<movementController> ().targetX = 7;

		Cyan8Button.GetComponent<movementController> ().targetX = -1.3f;
		Cyan12Button.GetComponent<movementController> ().targetX = 1.3f;
		back5Button.GetComponent<movementController> ().targetX = -1.3f;
		Cyan16Button.GetComponent<movementController> ().targetX = 1.3f;

		buttonMode = 6;
	}
		
	/// <summary>
	/// Mirrors playButtonPressed value for value: the top page returns to ±1.3, the mode page
	/// leaves to ±7, and buttonMode goes back to 1.
	/// </summary>
	private void back1ButtonPressed(){
		playButton.GetComponent<movementController> ().targetX = -1.3f;
		vsButton.GetComponent<movementController> ().targetX = 1.3f;
		tutorialButton.GetComponent<movementController> ().targetX = -1.3f;
		optionsButton.GetComponent<movementController> ().targetX = 1.3f;
		
		classicButton.GetComponent<movementController> ().targetX = -7;
		shapeButton.GetComponent<movementController> ().targetX = 7;
		back1Button.GetComponent<movementController> ().targetX = -7;
		challengeButton.GetComponent<movementController> ().targetX = 7;
		buttonMode = 1;
	}

	/// <summary>
	/// Mirrors VSButtonPressed and returns to the top page.
	/// </summary>
	private void back5ButtonPressed(){
		playButton.GetComponent<movementController> ().targetX = -1.3f;
		vsButton.GetComponent<movementController> ().targetX = 1.3f;
		tutorialButton.GetComponent<movementController> ().targetX = -1.3f;
		optionsButton.GetComponent<movementController> ().targetX = 1.3f;
		
		Cyan8Button.GetComponent<movementController> ().targetX = -7;
		Cyan12Button.GetComponent<movementController> ().targetX = 7;
		back5Button.GetComponent<movementController> ().targetX = -7;
		Cyan16Button.GetComponent<movementController> ().targetX = 7;
		buttonMode = 1;
	}

	/// <summary>
	/// Mode page out, Green page in (mode 3).
	/// </summary>
	private void classicButtonPressed(){
		classicButton.GetComponent<movementController> ().targetX = -7;
		shapeButton.GetComponent<movementController> ().targetX = 7;
		back1Button.GetComponent<movementController> ().targetX = -7;
		challengeButton.GetComponent<movementController> ().targetX = 7;
		
		Green8Button.GetComponent<movementController> ().targetX = -1.3f;
		Green12Button.GetComponent<movementController> ().targetX = 1.3f;
		back2Button.GetComponent<movementController> ().targetX = -1.3f;
		Green16Button.GetComponent<movementController> ().targetX = 1.3f;

		buttonMode = 3;
	}
	
	/// <summary>
	/// Mode page out, hexagon/xshape/insect page in (mode 4).
	/// </summary>
	private void shapeButtonPressed(){
		classicButton.GetComponent<movementController> ().targetX = -7;
		shapeButton.GetComponent<movementController> ().targetX = 7;
		back1Button.GetComponent<movementController> ().targetX = -7;
		challengeButton.GetComponent<movementController> ().targetX = 7;
		
		hexagonButton.GetComponent<movementController> ().targetX = -1.3f;
		xshapeButton.GetComponent<movementController> ().targetX = 1.3f;
		back3Button.GetComponent<movementController> ().targetX = -1.3f;
		insectButton.GetComponent<movementController> ().targetX = 1.3f;

		buttonMode = 4;
	}

	/// <summary>
	/// Returns to the mode page (2), not to the top page, because this page was opened from there.
	/// </summary>
	private void back3ButtonPressed(){
		classicButton.GetComponent<movementController> ().targetX = -1.3f;
		shapeButton.GetComponent<movementController> ().targetX = 1.3f;
		back1Button.GetComponent<movementController> ().targetX = -1.3f;
		challengeButton.GetComponent<movementController> ().targetX = 1.3f;
		
		hexagonButton.GetComponent<movementController> ().targetX = -7;
		xshapeButton.GetComponent<movementController> ().targetX = 7;
		back3Button.GetComponent<movementController> ().targetX = -7;
		insectButton.GetComponent<movementController> ().targetX = 7;
			
		buttonMode = 2;
	}
	
	/// <summary>
	/// Returns from the Green page to the mode page.
	/// </summary>
	private void back2ButtonPressed(){
		classicButton.GetComponent<movementController> ().targetX = -1.3f;
		shapeButton.GetComponent<movementController> ().targetX = 1.3f;
		back1Button.GetComponent<movementController> ().targetX = -1.3f;
		challengeButton.GetComponent<movementController> ().targetX = 1.3f;
		
		Green8Button.GetComponent<movementController> ().targetX = -7;
		Green12Button.GetComponent<movementController> ().targetX = 7;
		back2Button.GetComponent<movementController> ().targetX = -7;
		Green16Button.GetComponent<movementController> ().targetX = 7;
			
		buttonMode = 2;
	}
	
	/// <summary>
	/// Green8, Green12 and Green16 load levels 2, 3 and 4. Each slides only its own page out and
	/// leaves buttonMode at 3.
	/// </summary>
	private void Green8ButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		Green8Button.GetComponent<movementController> ().targetX = -7;
		Green12Button.GetComponent<movementController> ().targetX = 7;
		back2Button.GetComponent<movementController> ().targetX = -7;
		Green16Button.GetComponent<movementController> ().targetX = 7;

		scene = 2;
		Invoke ("startGame", 0.5f);
	}
	
	private void Green12ButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		Green8Button.GetComponent<movementController> ().targetX = -7;
		Green12Button.GetComponent<movementController> ().targetX = 7;
		back2Button.GetComponent<movementController> ().targetX = -7;
		Green16Button.GetComponent<movementController> ().targetX = 7;
		
		scene =3;
		Invoke ("startGame", 0.5f);
	}
	
	private void Green16ButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		Green8Button.GetComponent<movementController> ().targetX = -7;
		Green12Button.GetComponent<movementController> ().targetX = 7;
		back2Button.GetComponent<movementController> ().targetX = -7;
		Green16Button.GetComponent<movementController> ().targetX = 7;
		
		scene =4;
		Invoke ("startGame", 0.5f);
	}

	/// <summary>
	/// Red8, Red12 and Red16 load levels 8, 9 and 10.
	/// </summary>
	private void Red8ButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		Red8Button.GetComponent<movementController> ().targetX = -7;
		Red12Button.GetComponent<movementController> ().targetX = 7;
		back4Button.GetComponent<movementController> ().targetX = -7;
		Red16Button.GetComponent<movementController> ().targetX = 7;
		
		scene =8;
		Invoke ("startGame", 0.5f);
	}
	
	private void Red12ButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		Red8Button.GetComponent<movementController> ().targetX = -7;
		Red12Button.GetComponent<movementController> ().targetX = 7;
		back4Button.GetComponent<movementController> ().targetX = -7;
		Red16Button.GetComponent<movementController> ().targetX = 7;
		
		scene =9;
		Invoke ("startGame", 0.5f);
	}
	
	private void Red16ButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		Red8Button.GetComponent<movementController> ().targetX = -7;
		Red12Button.GetComponent<movementController> ().targetX = 7;
		back4Button.GetComponent<movementController> ().targetX = -7;
		Red16Button.GetComponent<movementController> ().targetX = 7;
		
		scene =10;
		Invoke ("startGame", 0.5f);
	}

	/// <summary>
	/// Cyan8, Cyan12 and Cyan16 load levels 5, 6 and 7.
	/// </summary>
	private void Cyan8ButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		Cyan8Button.GetComponent<movementController> ().targetX = -7;
		Cyan12Button.GetComponent<movementController> ().targetX = 7;
		back5Button.GetComponent<movementController> ().targetX = -7;
		Cyan16Button.GetComponent<movementController> ().targetX = 7;
		
		scene =5;
		Invoke ("startGame", 0.5f);
	}
	
	private void Cyan12ButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		Cyan8Button.GetComponent<movementController> ().targetX = -7;
		Cyan12Button.GetComponent<movementController> ().targetX = 7;
		back5Button.GetComponent<movementController> ().targetX = -7;
		Cyan16Button.GetComponent<movementController> ().targetX = 7;
		
		scene =6;
		Invoke ("startGame", 0.5f);
	}
	
	private void Cyan16ButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		Cyan8Button.GetComponent<movementController> ().targetX = -7;
		Cyan12Button.GetComponent<movementController> ().targetX = 7;
		back5Button.GetComponent<movementController> ().targetX = -7;
		Cyan16Button.GetComponent<movementController> ().targetX = 7;
		
		scene =7;
		Invoke ("startGame", 0.5f);
	}

	/// <summary>
	/// Hexagon, xshape and insect load levels 11, 12 and 13.
	/// </summary>
	private void hexagonButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		hexagonButton.GetComponent<movementController> ().targetX = -7;
		xshapeButton.GetComponent<movementController> ().targetX = 7;
		back3Button.GetComponent<movementController> ().targetX = -7;
		insectButton.GetComponent<movementController> ().targetX = 7;
		
		scene = 11;
		Invoke ("startGame", 0.5f);
	}
	
	private void xshapeButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		hexagonButton.GetComponent<movementController> ().targetX = -7;
		xshapeButton.GetComponent<movementController> ().targetX = 7;
		back3Button.GetComponent<movementController> ().targetX = -7;
		insectButton.GetComponent<movementController> ().targetX = 7;
		
		scene = 12;
		Invoke ("startGame", 0.5f);
	}
	
	private void insectButtonPressed(){
		titleLogo.GetComponent<movementController> ().targetY = 6.8f;
		hexagonButton.GetComponent<movementController> ().targetX = -7;
		xshapeButton.GetComponent<movementController> ().targetX = 7;
		back3Button.GetComponent<movementController> ().targetX = -7;
		insectButton.GetComponent<movementController> ().targetX = 7;
		
		scene = 13;
		Invoke ("startGame", 0.5f);
	}

	/// <summary>
	/// Mode page out, Red page in (mode 5).
	/// </summary>
	private void challengeButtonPressed(){
		classicButton.GetComponent<movementController> ().targetX = -7;
		shapeButton.GetComponent<movementController> ().targetX = 7;
		back1Button.GetComponent<movementController> ().targetX = -7;
		challengeButton.GetComponent<movementController> ().targetX = 7;
		
		Red8Button.GetComponent<movementController> ().targetX = -1.3f;
		Red12Button.GetComponent<movementController> ().targetX = 1.3f;
		back4Button.GetComponent<movementController> ().targetX = -1.3f;
		Red16Button.GetComponent<movementController> ().targetX = 1.3f;
		
		buttonMode = 5;
	}
	
	/// <summary>
	/// Returns from the Red page to the mode page.
	/// </summary>
	private void back4ButtonPressed(){;
		classicButton.GetComponent<movementController> ().targetX = -1.3f;
		shapeButton.GetComponent<movementController> ().targetX = 1.3f;
		back1Button.GetComponent<movementController> ().targetX = -1.3f;
		challengeButton.GetComponent<movementController> ().targetX = 1.3f;
		
		Red8Button.GetComponent<movementController> ().targetX = -7;
		Red12Button.GetComponent<movementController> ().targetX = 7;
		back4Button.GetComponent<movementController> ().targetX = -7;
		Red16Button.GetComponent<movementController> ().targetX = 7;

		buttonMode = 2;
	}
	
	
	/// <summary>
	/// No slot dispatches to this; it is public so a button can call it directly.
	/// </summary>
	public void endGame(){
		Application.Quit ();
	}

	/// <summary>
	/// Reached only through Invoke with its name as a string, so renaming it means changing every
	/// "startGame" string as well.
	/// </summary>
	private void startGame(){
		Application.LoadLevel (scene);
	}

	// Update is called once per frame
	void Update () {
		// GetButton is true on every frame the "Cancel" input is held, so this quits from any page
		// at any time.
		if (Input.GetButton ("Cancel")) {
			Application.Quit();
		}
	}
}
