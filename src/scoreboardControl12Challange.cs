/*
 * Timer, move count and best records for the challenge version of the board. It matches
 * scoreboardControl12 except that its PlayerPrefs keys end in 12C, so challenge records never
 * overwrite or compare with the normal ones. Update advances the clock while timerON is true,
 * copies hexRenderer.score into Moves and checks gameOver every frame. Records are lowest-is-best,
 * with 0 standing for no record. restartScoreboard is gated on admobController.tryCount.
 */
using UnityEngine;

public class scoreboardControl12Challange : MonoBehaviour {

	public GameObject gameTime;
	public GameObject bestTime;
	public GameObject moveText;
	public GameObject highScoreText;
	public int Seconds;
	/// <summary>
	/// Seconds within the current minute as a float; Seconds holds its integer part.
	/// </summary>
	private float fltSeconds;
	public int Minutes;
	public int Moves;
	private int bestTimeMinutes12C;
	private int bestTimeSeconds12C;
	private string BTM12C = "bestTimeMinutes12C";
	private string BTS12C = "bestTimeSeconds12C";
	private int highScore12C;
	private string HS12C = "highScore12C";
	public bool timerON = true;
	/// <summary>
	/// A tryCount equal to this blocks restartScoreboard from resetting the clock.
	/// </summary>
	public int tryBeforeAd = 5;

	// Use this for initialization
	void Start () {
		bestTimeMinutes12C = PlayerPrefs.GetInt(BTM12C, 0);
		bestTimeSeconds12C = PlayerPrefs.GetInt(BTS12C, 0);
		highScore12C = PlayerPrefs.GetInt (HS12C, 0);

		string bestTimeMinutesCheck;
		// Two-digit padding: 3 shows as "03" and 42 as "42".
		if(bestTimeMinutes12C < 10){
			bestTimeMinutesCheck = "0" + bestTimeMinutes12C.ToString();
		}
		else{
			bestTimeMinutesCheck = bestTimeMinutes12C.ToString();
		}
		
		string bestTimeSecondsCheck;
		if(bestTimeSeconds12C < 10){
			bestTimeSecondsCheck = "0" + bestTimeSeconds12C.ToString();
		}
		else{
			bestTimeSecondsCheck = bestTimeSeconds12C.ToString();
		}
		
		bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
		
		string printString;
		if(highScore12C < 10){
			printString = "0" + highScore12C.ToString();
		}
		else{
			printString = highScore12C.ToString();
		}
		highScoreText.GetComponent<TextMesh>().text = printString;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (timerON) {
			// At 60 whole seconds the minute goes up and the float is zeroed, so any fraction past
			// 60 is lost. For example, 60.02 becomes 1:00 exactly.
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
		
		// Needs a hexRenderer on this GameObject; the move text updates every frame from its
		// score.
		Moves = GetComponent<hexRenderer> ().score;
		if (Moves < 10) {
			moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString();
		} else {
			moveText.GetComponent<TextMesh>().text = Moves.ToString();
		}
		
		// The win check comes before the end check, so the winning frame's time is already
		// counted.
		checkHighScore ();
		
		bool gameEnd = GetComponent<gameOver> ().gameEnd;
	// Stops the clock once gameOver reports the end; the display still refreshes the frozen value.
	if (gameEnd)
	{
	  timerON = false;

	}

	}
	
	/// <summary>
	/// Runs each frame while gameWon is true. Strict comparisons mean a record equal to the current
	/// result is left alone.
	/// </summary>
	private void checkHighScore(){
		bool gameWon = GetComponent<gameOver>().gameWon;
		if (gameWon) {
			// A lower move count replaces the record, and an empty record (0) is always replaced.
			if(Moves < highScore12C || highScore12C == 0){
				PlayerPrefs.SetInt(HS12C, Moves);
				highScore12C = PlayerPrefs.GetInt(HS12C, 0);
			}
			
			// Minutes decide first and seconds break a tie. With a record of 2:10, a win at 2:09
			// saves and a win at 3:00 does not.
			if(Minutes < bestTimeMinutes12C || (Minutes == bestTimeMinutes12C && Seconds < bestTimeSeconds12C) || (bestTimeMinutes12C == 0 && bestTimeSeconds12C == 0)){
				PlayerPrefs.SetInt(BTM12C, Minutes);
				PlayerPrefs.SetInt(BTS12C, Seconds);
				bestTimeMinutes12C = PlayerPrefs.GetInt(BTM12C, 0);
				bestTimeSeconds12C = PlayerPrefs.GetInt(BTS12C, 0);				
			}
			
			string bestTimeMinutesCheck;
			if (bestTimeMinutes12C < 10) {
				bestTimeMinutesCheck = "0" + bestTimeMinutes12C.ToString ();
			} else {
				bestTimeMinutesCheck = bestTimeMinutes12C.ToString ();
			}
			
			string bestTimeSecondsCheck;
			if (bestTimeSeconds12C < 10) {
				bestTimeSecondsCheck = "0" + bestTimeSeconds12C.ToString ();
			} else {
				bestTimeSecondsCheck = bestTimeSeconds12C.ToString ();
			}
			
			bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
			
			string printString;
			if(highScore12C < 10){
				printString = "0" + highScore12C.ToString();
			}
			else{
				printString = highScore12C.ToString();
			}
			highScoreText.GetComponent<TextMesh>().text = printString;
		}
	}
	

	public void restartScoreboard(){
		// With tryCount equal to tryBeforeAd, the timer keeps its stopped state and values.
		if (GetComponent<admobController>().tryCount != tryBeforeAd) {
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			timerON = true;
		}
	}
}
