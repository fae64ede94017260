/*
 * Keeps the match clock, move counter and stored records for a board, using PlayerPrefs keys
 * ending in I. Start shows the saved best time and lowest move count. Update advances the clock
 * while timerON, prints minutes:seconds and the move count taken from hexRendererShape.score,
 * checks for new records, and stops the clock when gameOverShape.gameEnd turns true. A stored 0
 * means no record. restartScoreboard zeroes the clock unless the ad controller's tryCount equals
 * tryBeforeAd.
 */
using UnityEngine;

public class scoreboardControlInsect : MonoBehaviour
{
	private int bestTimeMinutesI;
	private int bestTimeSecondsI;
	public bool timerON = true;
	private string BTMI = "bestTimeMinutesI";
	private string BTSI = "bestTimeSecondsI";
	
	private int highScoreI;
	
	private string HSI = "highScoreI";
	
	public int tryBeforeAd = 5;
	
	public GameObject gameTime;
	public GameObject bestTime;
	public GameObject moveText;
	public GameObject highScoreText;
	
	public int Seconds;
	float fltSeconds;
	public int Minutes;
	public int Moves;


	void Start()
	{
		bestTimeMinutesI = PlayerPrefs.GetInt(BTMI, 0);
		bestTimeSecondsI = PlayerPrefs.GetInt(BTSI, 0);
		
		highScoreI = PlayerPrefs.GetInt(HSI, 0);
		
		string bestTimeMinutesCheck;
		string bestTimeSecondsCheck;
		
		// Below 10 a leading zero is added, so 3 minutes 9 seconds reads 03:09.
		if(bestTimeMinutesI < 10)
		{
			bestTimeMinutesCheck = "0" + bestTimeMinutesI.ToString();
		}
		else 
		{
			bestTimeMinutesCheck = bestTimeMinutesI.ToString ();
		}
		
		if(bestTimeSecondsI < 10)
		{
			bestTimeSecondsCheck = "0" + bestTimeSecondsI.ToString();
		}
		else 
		{
			bestTimeSecondsCheck = bestTimeSecondsI.ToString ();
		}
		
		bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
		
		string printString;
		
		if(highScoreI < 10)
		{
			printString = "0" + highScoreI.ToString();
		}
		else
		{
			printString = highScoreI.ToString();
		}
		
		highScoreText.GetComponent<TextMesh>().text = printString;

	}

	void Update () 
	{
		if(timerON)
		{
			fltSeconds = fltSeconds + Time.deltaTime;
		
			// Truncates the float total to whole seconds. On reaching 60, Minutes goes up by one
			// and the float restarts at 0, losing the part of a second already counted.
			Seconds = (int)fltSeconds;
			
			if(Seconds >= 60)
			{
				Minutes += 1;
				Seconds = 0;
				fltSeconds = 0;
			}
		}
		
		
		string minutes;
		
		if(Minutes < 10)
		{
			minutes = "0" + Minutes.ToString();
		}
		else 
		{
			minutes = Minutes.ToString ();
		}
		
		string seconds;
		
		if(Seconds < 10)
		{
			seconds = "0" + Seconds.ToString();
		}
		else 
		{
			seconds = Seconds.ToString ();
		}
		
		gameTime.GetComponent<TextMesh>().text = minutes + ":" + seconds;
		
		
		
		// Moves is read from the board every frame, so the record check below sees the latest
		// count.
		Moves = GetComponent<hexRendererShape>().score;
		
		if(Moves < 10)
		{
			moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString();
		}
		else
		{
			moveText.GetComponent<TextMesh>().text = Moves.ToString();
		}
		
		// Called each frame; while gameWon stays true the same numbers are compared again, and
		// strict comparisons leave an equal record untouched unless it is 0.
		checkHighScore();
		
		bool gameEnd = GetComponent<gameOverShape>().gameEnd;
		
		if(gameEnd)
		{
			timerON = false;
		}
	}

	private void checkHighScore()
	{
		bool gameWon = GetComponent<gameOverShape>().gameWon;
		
		if(gameWon)
		{
			// A 0 record is treated as empty, so the first win always stores its moves; later only
			// a smaller count wins. For example, record 15 and a win in 11 stores 11.
			if(Moves < highScoreI || highScoreI == 0 )
			{
				PlayerPrefs.SetInt(HSI, Moves);

				highScoreI = PlayerPrefs.GetInt(HSI, 0);
			}
			
			
			// Minutes decide first and seconds break a minute tie, so 0:45 beats 1:02. Both stored
			// parts at 0 count as no record yet.
			if(Minutes < bestTimeMinutesI || (Minutes == bestTimeMinutesI && Seconds < bestTimeSecondsI) || (bestTimeMinutesI == 0 && bestTimeSecondsI == 0))
			{
				PlayerPrefs.SetInt(BTMI, Minutes);
				PlayerPrefs.SetInt(BTSI, Seconds);
			
				bestTimeMinutesI = PlayerPrefs.GetInt(BTMI, 0);
				bestTimeSecondsI = PlayerPrefs.GetInt(BTSI, 0);
			}
			
			// Rewrites both record labels with the same padding used in Start.
			string bestTimeMinutesCheck;
			string bestTimeSecondsCheck;
				
			if(bestTimeMinutesI < 10)
			{
				bestTimeMinutesCheck = "0" + bestTimeMinutesI.ToString();
			}
			else 
			{
				bestTimeMinutesCheck = bestTimeMinutesI.ToString ();
			}
			
			if(bestTimeSecondsI < 10)
			{
				bestTimeSecondsCheck = "0" + bestTimeSecondsI.ToString();
			}
			else 
			{
				bestTimeSecondsCheck = bestTimeSecondsI.ToString ();
			}
		
			bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
		
			string printString;
		
			if(highScoreI < 10)
			{
				printString = "0" + highScoreI.ToString();
			}
			else
			{
				printString = highScoreI.ToString();
			}
		
			highScoreText.GetComponent<TextMesh>().text = printString;
		}
		
	}
	
	public void restartScoreboard()
	{
		// The clock is kept running when tryCount equals tryBeforeAd, matching the test
		// levelLoadShape.restartLevel uses to skip its reset.
		if(GetComponent<admobController>().tryCount != tryBeforeAd)
		{	
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			
			// Restarting the clock lets Update count from 00:00 again.
			timerON = true;
		}
	}

}
