/*
 * Runs the clock, move count and best records for one board. Each frame, Update advances a
 * minutes:seconds timer while timerON is true, reads the move count from hexRenderer.score and
 * checks gameOver for a win or an end. Records are lowest-is-best and saved in PlayerPrefs under
 * keys ending in 12, where 0 means no record yet. restartScoreboard resets the clock unless
 * admobController.tryCount equals tryBeforeAd.
 */
using UnityEngine;

public class scoreboardControl12 : MonoBehaviour {
	
	public GameObject gameTime;
	public GameObject bestTime;
	public GameObject moveText;
	public GameObject highScoreText;
	public int Seconds;
	/// <summary>
	/// Frame time gathered within the current minute; Seconds is its truncated value.
	/// </summary>
	private float fltSeconds;
	public int Minutes;
	public int Moves;
	private int bestTimeMinutes12;
	private int bestTimeSeconds12;
	private string BTM12 = "bestTimeMinutes12";
	private string BTS12 = "bestTimeSeconds12";
	private int highScore12;
	private string HS12 = "highScore12";
	public bool timerON = true;
	/// <summary>
	/// When admobController.tryCount equals this, restartScoreboard leaves the clock untouched.
	/// </summary>
	public int tryBeforeAd = 5;

	// Use this for initialization
	void Start () {
		bestTimeMinutes12 = PlayerPrefs.GetInt(BTM12, 0);
		bestTimeSeconds12 = PlayerPrefs.GetInt(BTS12, 0);
		highScore12 = PlayerPrefs.GetInt (HS12, 0);

		string bestTimeMinutesCheck;
		// Pads to two digits, so 7 shows as "07"; values of 100 or more print three digits.
		if(bestTimeMinutes12 < 10){
			bestTimeMinutesCheck = "0" + bestTimeMinutes12.ToString();
		}
		else{
			bestTimeMinutesCheck = bestTimeMinutes12.ToString();
		}
		
		string bestTimeSecondsCheck;
		if(bestTimeSeconds12 < 10){
			bestTimeSecondsCheck = "0" + bestTimeSeconds12.ToString();
		}
		else{
			bestTimeSecondsCheck = bestTimeSeconds12.ToString();
		}
		
		bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
		
		string printString;
		if(highScore12 < 10){
			printString = "0" + highScore12.ToString();
		}
		else{
			printString = highScore12.ToString();
		}
		highScoreText.GetComponent<TextMesh>().text = printString;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (timerON) {
			// Rolls over at 60: 59.98 plus 0.03 gives 60.01, so Seconds is 60, Minutes goes up by
			// one and both reset to 0, dropping the 0.01.
			fltSeconds += Time.deltaTime;
			Seconds = (int)fltSeconds;
			if(Seconds >= 60)
			{
				Minutes++;
				Seconds = 0;
				fltSeconds = 0;
			}
		}
		
		string minutes;
		if (Minutes < 10) {
			minutes = "0" + Minutes.ToString ();
		} else {
			minutes = Minutes.ToString ();
		}
		
		string seconds;
		if (Seconds < 10) {
			seconds = "0" + Seconds.ToString ();
		} else {
			seconds = Seconds.ToString ();
		}
		
		gameTime.GetComponent<TextMesh> ().text = minutes + ":" + seconds;
		
		// hexRenderer, gameOver and admobController are looked up on this same GameObject, the
		// first two every frame.
		Moves = GetComponent<hexRenderer> ().score;
		if (Moves < 10) {
			moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString();
		} else {
			moveText.GetComponent<TextMesh>().text = Moves.ToString();
		}
		
		// Runs before the end check, so on the winning frame the clock has already added that
		// frame's time.
		checkHighScore ();
		
		bool gameEnd = GetComponent<gameOver> ().gameEnd;
		// After gameEnd the clock stops, but the text keeps redrawing the frozen time.
		if (gameEnd)
		{
			timerON = false;
		}
	}
	
	/// <summary>
	/// Called every frame, so while gameWon stays true it keeps comparing. After a save the stored
	/// values equal the current ones, and the strict less-than tests stop further writes.
	/// </summary>
	private void checkHighScore(){
		bool gameWon = GetComponent<gameOver>().gameWon;
		if (gameWon) {
			// Fewer moves is better. A stored 0 means no record, so the first win always saves.
			if(Moves < highScore12 || highScore12 == 0){
				PlayerPrefs.SetInt(HS12, Moves);
				// Read back after saving so the display shows exactly what was stored.
				highScore12 = PlayerPrefs.GetInt(HS12, 0);
			}
			
			// Compares minutes first, then seconds. With a record of 1:05, a win at 0:59 saves (0
			// < 1) and a win at 1:05 does not. A stored 00:00 counts as no record.
			if(Minutes < bestTimeMinutes12 || (Minutes == bestTimeMinutes12 && Seconds < bestTimeSeconds12) || (bestTimeMinutes12 == 0 && bestTimeSeconds12 == 0)){
				PlayerPrefs.SetInt(BTM12, Minutes);
				PlayerPrefs.SetInt(BTS12, Seconds);
				bestTimeMinutes12 = PlayerPrefs.GetInt(BTM12, 0);
				bestTimeSeconds12 = PlayerPrefs.GetInt(BTS12, 0);				
			}
			
			string bestTimeMinutesCheck;
			if (bestTimeMinutes12 < 10) {
				bestTimeMinutesCheck = "0" + bestTimeMinutes12.ToString ();
			} else {
				bestTimeMinutesCheck = bestTimeMinutes12.ToString ();
			}
			
			string bestTimeSecondsCheck;
			if (bestTimeSeconds12 < 10) {
				bestTimeSecondsCheck = "0" + bestTimeSeconds12.ToString ();
			} else {
				bestTimeSecondsCheck = bestTimeSeconds12.ToString ();
			}
			
			bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
			
			string printString;
			if(highScore12 < 10){
				printString = "0" + highScore12.ToString();
			}
			else{
				printString = highScore12.ToString();
			}
			highScoreText.GetComponent<TextMesh>().text = printString;
		}
	}
	
	
	public void restartScoreboard(){
		// If tryCount equals tryBeforeAd, for example both 5, nothing resets and timerON keeps its
		// value.
		if (GetComponent<admobController>().tryCount != tryBeforeAd) {
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			timerON = true;
		}
	}
}
