/*
 * Tracks elapsed time and moves for a board and stores its best time and lowest move count in
 * PlayerPrefs under keys ending in X. Start loads and displays the records. Update runs the clock
 * while timerON, shows minutes:seconds and the move count from hexRendererShape.score, compares
 * them with the records, and switches the clock off once gameOverShape.gameEnd is set. A stored 0
 * stands for no record. restartScoreboard zeroes the clock unless the ad controller's tryCount
 * equals tryBeforeAd.
 */
using UnityEngine;

public class scoreboardControlXshape : MonoBehaviour
{
	private int bestTimeMinutesX;
	private int bestTimeSecondsX;
	public bool timerON = true;
	private string BTMX = "bestTimeMinutesX";
	private string BTSX = "bestTimeSecondsX";
	
	private int highScoreX;
	
	private string HSX = "highScoreX";
	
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
		bestTimeMinutesX = PlayerPrefs.GetInt(BTMX, 0);
		bestTimeSecondsX = PlayerPrefs.GetInt(BTSX, 0);
		
		highScoreX = PlayerPrefs.GetInt(HSX, 0);
		
		string bestTimeMinutesCheck;
		string bestTimeSecondsCheck;
		
		// Numbers below 10 get a leading zero, so 4 minutes 2 seconds shows 04:02.
		if(bestTimeMinutesX < 10)
		{
			bestTimeMinutesCheck = "0" + bestTimeMinutesX.ToString();
		}
		else 
		{
			bestTimeMinutesCheck = bestTimeMinutesX.ToString ();
		}
		
		if(bestTimeSecondsX < 10)
		{
			bestTimeSecondsCheck = "0" + bestTimeSecondsX.ToString();
		}
		else 
		{
			bestTimeSecondsCheck = bestTimeSecondsX.ToString ();
		}
		
		bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
		
		string printString;
		
		if(highScoreX < 10)
		{
			printString = "0" + highScoreX.ToString();
		}
		else
		{
			printString = highScoreX.ToString();
		}
		
		highScoreText.GetComponent<TextMesh>().text = printString;

	}

	void Update () 
	{
		if(timerON)
		{
			fltSeconds = fltSeconds + Time.deltaTime;
		
			// Seconds is the truncated float total. At 60 it rolls into Minutes and the float
			// restarts from 0, dropping the part of a second already counted.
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
		
		
		
		// The move count follows the board's score each frame, so display and records use the
		// current value.
		Moves = GetComponent<hexRendererShape>().score;
		
		if(Moves < 10)
		{
			moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString();
		}
		else
		{
			moveText.GetComponent<TextMesh>().text = Moves.ToString();
		}
		
		// Runs every frame; repeat checks during a win change nothing unless a result is strictly
		// better or the record is still 0.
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
			// A 0 record is empty, so the first win saves its moves; later wins must use fewer.
			// For example, record 20 and a win in 14 stores 14.
			if(Moves < highScoreX || highScoreX == 0 )
			{
				PlayerPrefs.SetInt(HSX, Moves);

				highScoreX = PlayerPrefs.GetInt(HSX, 0);
			}
			
			
			// Minutes are compared before seconds, so 2:10 beats 3:00 and 2:10 beats 2:30. A
			// stored 00:00 means no record.
			if(Minutes < bestTimeMinutesX || (Minutes == bestTimeMinutesX && Seconds < bestTimeSecondsX) || (bestTimeMinutesX == 0 && bestTimeSecondsX == 0))
			{
				PlayerPrefs.SetInt(BTMX, Minutes);
				PlayerPrefs.SetInt(BTSX, Seconds);
			
				bestTimeMinutesX = PlayerPrefs.GetInt(BTMX, 0);
				bestTimeSecondsX = PlayerPrefs.GetInt(BTSX, 0);
			}
			
			// Refreshes both record labels with the same zero padding as Start.
			string bestTimeMinutesCheck;
			string bestTimeSecondsCheck;
				
			if(bestTimeMinutesX < 10)
			{
				bestTimeMinutesCheck = "0" + bestTimeMinutesX.ToString();
			}
			else 
			{
				bestTimeMinutesCheck = bestTimeMinutesX.ToString ();
			}
			
			if(bestTimeSecondsX < 10)
			{
				bestTimeSecondsCheck = "0" + bestTimeSecondsX.ToString();
			}
			else 
			{
				bestTimeSecondsCheck = bestTimeSecondsX.ToString ();
			}
		
			bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
		
			string printString;
		
			if(highScoreX < 10)
			{
				printString = "0" + highScoreX.ToString();
			}
			else
			{
				printString = highScoreX.ToString();
			}
		
			highScoreText.GetComponent<TextMesh>().text = printString;
		}
		
	}
	
	public void restartScoreboard()
	{
		// Left untouched when tryCount equals tryBeforeAd, the same test
		// levelLoadShape.restartLevel uses to skip its board reset.
		if(GetComponent<admobController>().tryCount != tryBeforeAd)
		{	
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			
			// With the clock back on, Update counts from 00:00 again.
			timerON = true;
		}
	}
}
