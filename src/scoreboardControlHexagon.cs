/*
 * Runs a match clock and move counter on TextMesh objects, and keeps a best time and a lowest move
 * count in PlayerPrefs under keys ending in Hex. Start shows the stored records. Update advances
 * the clock while timerON, shows minutes:seconds and the move count taken from
 * hexRendererShape.score, checks records, and stops the clock once gameOverShape.gameEnd is set. A
 * stored 0 means no record yet. restartScoreboard zeroes the clock unless the ad controller's
 * tryCount equals tryBeforeAd.
 */
using UnityEngine;

public class scoreboardControlHexagon : MonoBehaviour
{
	private int bestTimeMinutesHex;
	private int bestTimeSecondsHex;
	public bool timerON = true;
	private string BTMHex = "bestTimeMinutesHex";
	private string BTSHex = "bestTimeSecondsHex";
	
	private int highScoreHex;
	
	private string HSHex = "highScoreHex";
	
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
		bestTimeMinutesHex = PlayerPrefs.GetInt(BTMHex, 0);
		bestTimeSecondsHex = PlayerPrefs.GetInt(BTSHex, 0);
		
		highScoreHex = PlayerPrefs.GetInt(HSHex, 0);
		
		string bestTimeMinutesCheck;
		string bestTimeSecondsCheck;
		
		// Values below 10 get a leading zero, so 7 minutes 5 seconds shows as 07:05; larger values
		// print as they are.
		if(bestTimeMinutesHex < 10)
		{
			bestTimeMinutesCheck = "0" + bestTimeMinutesHex.ToString();
		}
		else 
		{
			bestTimeMinutesCheck = bestTimeMinutesHex.ToString ();
		}
		
		if(bestTimeSecondsHex < 10)
		{
			bestTimeSecondsCheck = "0" + bestTimeSecondsHex.ToString();
		}
		else 
		{
			bestTimeSecondsCheck = bestTimeSecondsHex.ToString ();
		}
		
		bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
		
		string printString;
		
		if(highScoreHex < 10)
		{
			printString = "0" + highScoreHex.ToString();
		}
		else
		{
			printString = highScoreHex.ToString();
		}
		
		highScoreText.GetComponent<TextMesh>().text = printString;

	}

	void Update () 
	{
		if(timerON)
		{
			fltSeconds = fltSeconds + Time.deltaTime;
		
			// Seconds is the whole part of the float total. At 60 the minute rolls over, and the
			// fraction of a second already counted is dropped.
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
		
		
		
		// Moves copies the board's score each frame, so the display and the record check use the
		// current count.
		Moves = GetComponent<hexRendererShape>().score;
		
		if(Moves < 10)
		{
			moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString();
		}
		else
		{
			moveText.GetComponent<TextMesh>().text = Moves.ToString();
		}
		
		// Runs every frame, so records are checked again on each frame while gameWon stays set.
		// Because the comparisons are strict, an equal result writes nothing unless the record is
		// still 0.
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
			// A record of 0 counts as unset, so the first win stores its move count; after that
			// only fewer moves replace it. For example, record 12 and a win in 9 stores 9.
			if(Moves < highScoreHex || highScoreHex == 0 )
			{
				PlayerPrefs.SetInt(HSHex, Moves);

				highScoreHex = PlayerPrefs.GetInt(HSHex, 0);
			}
			
			
			// Minutes are compared first and seconds only on a minute tie, so 1:50 beats 2:05. A
			// stored 00:00 counts as no record.
			if(Minutes < bestTimeMinutesHex || (Minutes == bestTimeMinutesHex && Seconds < bestTimeSecondsHex) || (bestTimeMinutesHex == 0 && bestTimeSecondsHex == 0))
			{
				PlayerPrefs.SetInt(BTMHex, Minutes);
				PlayerPrefs.SetInt(BTSHex, Seconds);
			
				bestTimeMinutesHex = PlayerPrefs.GetInt(BTMHex, 0);
				bestTimeSecondsHex = PlayerPrefs.GetInt(BTSHex, 0);
			}
			
			// Redraws both record displays with the same zero padding as Start, so a new record
			// shows at once.
			string bestTimeMinutesCheck;
			string bestTimeSecondsCheck;
				
			if(bestTimeMinutesHex < 10)
			{
				bestTimeMinutesCheck = "0" + bestTimeMinutesHex.ToString();
			}
			else 
			{
				bestTimeMinutesCheck = bestTimeMinutesHex.ToString ();
			}
			
			if(bestTimeSecondsHex < 10)
			{
				bestTimeSecondsCheck = "0" + bestTimeSecondsHex.ToString();
			}
			else 
			{
				bestTimeSecondsCheck = bestTimeSecondsHex.ToString ();
			}
		
			bestTime.GetComponent<TextMesh>().text = bestTimeMinutesCheck + ":" + bestTimeSecondsCheck;
		
			string printString;
		
			if(highScoreHex < 10)
			{
				printString = "0" + highScoreHex.ToString();
			}
			else
			{
				printString = highScoreHex.ToString();
			}
		
			highScoreText.GetComponent<TextMesh>().text = printString;
		}
		
	}

	public void restartScoreboard()
	{
		// Skipped when tryCount equals tryBeforeAd (5 by default), the same test
		// levelLoadShape.restartLevel uses to skip its board reset.
		if(GetComponent<admobController>().tryCount != tryBeforeAd)
		{	
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			
			// Turning the clock back on lets Update count up again from 00:00.
			timerON = true;
		}
	}
}
