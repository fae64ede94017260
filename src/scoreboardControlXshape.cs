using UnityEngine;

/// <summary>
/// Same timer and records as the hexagon scoreboard, under the X-shape keys.
/// </summary>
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
		// Zero means no record yet, and the win check treats it that way.
		bestTimeMinutesX = PlayerPrefs.GetInt(BTMX, 0);
		bestTimeSecondsX = PlayerPrefs.GetInt(BTSX, 0);
		
		highScoreX = PlayerPrefs.GetInt(HSX, 0);
		
		string bTMX;
		string bTSX;
		
		if(bestTimeMinutesX < 10)
		{
			bTMX = "0" + bestTimeMinutesX.ToString();
		}
		else 
		{
			bTMX = bestTimeMinutesX.ToString ();
		}
		
		if(bestTimeSecondsX < 10)
		{
			bTSX = "0" + bestTimeSecondsX.ToString();
		}
		else 
		{
			bTSX = bestTimeSecondsX.ToString ();
		}
		
		bestTime.GetComponent<TextMesh>().text = bTMX + ":" + bTSX;
		
		string hSX;
		
		if(highScoreX < 10)
		{
			hSX = "0" + highScoreX.ToString();
		}
		else
		{
			hSX = highScoreX.ToString();
		}
		
		highScoreText.GetComponent<TextMesh>().text = hSX;

	}

	void Update () 
	{
		if(timerON)
		{
			fltSeconds = fltSeconds + Time.deltaTime;
		
			// Seconds is the whole part of the float; at 60 both reset and Minutes goes up.
			Seconds = (int)fltSeconds;
			
			if(Seconds >= 60)
			{
				Minutes += 1;
				Seconds = 0;
				fltSeconds = 0;
			}
		}
		
		
		string sM;
		
		if(Minutes < 10)
		{
			sM = "0" + Minutes.ToString();
		}
		else 
		{
			sM = Minutes.ToString ();
		}
		
		string sS;
		
		if(Seconds < 10)
		{
			sS = "0" + Seconds.ToString();
		}
		else 
		{
			sS = Seconds.ToString ();
		}
		
		gameTime.GetComponent<TextMesh>().text = sM + ":" + sS;
		
		
		
		// Moves comes from the board's score every frame.
		Moves = GetComponent<hexRendererShape>().score;
		
		if(Moves < 10)
		{
			moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString();
		}
		else
		{
			moveText.GetComponent<TextMesh>().text = Moves.ToString();
		}
		
		// Runs every frame; the stored value only changes when beaten.
		checkHighScore();
		
		bool gE = GetComponent<gameOverShape>().gameEnd;
		
		if(gE)
		{
			timerON = false;
		}
	}

	private void checkHighScore()
	{
		bool gW = GetComponent<gameOverShape>().gameWon;
		
		if(gW)
		{
			// A stored 0 counts as empty, so the first win always saves.
			if(Moves < highScoreX || highScoreX == 0 )
			{
				PlayerPrefs.SetInt(HSX, Moves);

				highScoreX = PlayerPrefs.GetInt(HSX, 0);
			}
			
			
			// Compares minutes first, then seconds; a 00:00 record counts as empty.
			if(Minutes < bestTimeMinutesX || (Minutes == bestTimeMinutesX && Seconds < bestTimeSecondsX) || (bestTimeMinutesX == 0 && bestTimeSecondsX == 0))
			{
				PlayerPrefs.SetInt(BTMX, Minutes);
				PlayerPrefs.SetInt(BTSX, Seconds);
			
				bestTimeMinutesX = PlayerPrefs.GetInt(BTMX, 0);
				bestTimeSecondsX = PlayerPrefs.GetInt(BTSX, 0);
			}
			
			string bTMX;
			string bTSX;
				
			if(bestTimeMinutesX < 10)
			{
				bTMX = "0" + bestTimeMinutesX.ToString();
			}
			else 
			{
				bTMX = bestTimeMinutesX.ToString ();
			}
			
			if(bestTimeSecondsX < 10)
			{
				bTSX = "0" + bestTimeSecondsX.ToString();
			}
			else 
			{
				bTSX = bestTimeSecondsX.ToString ();
			}
		
			bestTime.GetComponent<TextMesh>().text = bTMX + ":" + bTSX;
		
			string hSX;
		
			if(highScoreX < 10)
			{
				hSX = "0" + highScoreX.ToString();
			}
			else
			{
				hSX = highScoreX.ToString();
			}
		
			highScoreText.GetComponent<TextMesh>().text = hSX;
		}
		
	}
	
	public void restartScoreboard()
	{
		admobController aC = GetComponent<admobController>();
		
		int ac = aC.tryCount;
		
		// Must match the threshold used in levelLoadShape so board and timer reset together.
		if(ac != tryBeforeAd)
		{	
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			
			timerON = true;
		}
	}
}
