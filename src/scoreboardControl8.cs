/*
 * Drives the scoreboard for the 8 board mode. Start shows the records saved under the keys held in
 * BTM8, BTS8 and HS8. Update advances the clock, mirrors hexRenderer.score into Moves and calls
 * checkHighScore every frame. When gameOver.gameWon is true, that method writes any better move
 * count or time to PlayerPrefs and redraws the record texts. restartScoreboard zeroes the clock
 * that Update advances, unless tryCount equals tryBeforeAd.
 */
using UnityEngine;

public class scoreboardControl8 : MonoBehaviour
{
    /// <summary>
    /// Saved best time and move record for this mode. A 0 is treated as an empty record when
    /// deciding whether to overwrite.
    /// </summary>
    private int bestTimeMinutes8;
    private int bestTimeSeconds8;
    private int highScore8;
    private string BTM8 = "bestTimeMinutes8";
    private string BTS8 = "bestTimeSeconds8";
    private string HS8 = "highScore8";

    public GameObject gameTime;
    public GameObject bestTime;
    public GameObject moveText;
    public GameObject highScoreText;
    public bool timerON = true;
    public int tryBeforeAd = 5;
    public int Seconds;
    /// <summary>
    /// Running seconds for the current minute. It wraps to 0 together with Seconds at 60 while
    /// Minutes is incremented.
    /// </summary>
    private float fltSeconds;
    public int Minutes;
    public int Moves;

    // Use this for initialization
    void Start()
    {
        bestTimeMinutes8 = PlayerPrefs.GetInt(BTM8, 0);
        bestTimeSeconds8 = PlayerPrefs.GetInt(BTS8, 0);
        highScore8 = PlayerPrefs.GetInt(HS8, 0);

        string tempMinutes; 
        string tempSeconds;
        // Adds a leading zero below 10, so 0 minutes 9 seconds reads 00:09.
        if (bestTimeMinutes8 < 10){ tempMinutes = "0" + bestTimeMinutes8.ToString(); } else{ tempMinutes = bestTimeMinutes8.ToString(); }
        if (bestTimeSeconds8 < 10){ tempSeconds = "0" + bestTimeSeconds8.ToString(); } else{ tempSeconds = bestTimeSeconds8.ToString(); }

        bestTime.GetComponent<TextMesh>().text = tempMinutes + ":" + tempSeconds;

        string tempHighscore;
        if(highScore8 < 10){ tempHighscore = "0" + highScore8.ToString(); } else { tempHighscore = highScore8.ToString(); }
        highScoreText.GetComponent<TextMesh>().text = tempHighscore;
    }

    // Update is called once per frame
    void Update()
    {

        if (timerON == true)
        {
            fltSeconds += Time.deltaTime;
            Seconds = (int)fltSeconds;
            if (Seconds >= 60)
            {
                Minutes++;
                Seconds = 0;
                fltSeconds = 0;
            }
        }
        string tempMinutes; 
        string tempSeconds;
        if (Minutes < 10){ tempMinutes = "0" + Minutes.ToString(); } else{ tempMinutes = Minutes.ToString(); }
        if (Seconds < 10){ tempSeconds = "0" + Seconds.ToString(); } else{ tempSeconds = Seconds.ToString(); }

        gameTime.GetComponent<TextMesh>().text = tempMinutes + ":" + tempSeconds;

        // Takes the live score from the sibling hexRenderer. It must run before checkHighScore so
        // the comparison sees the current count.
        Moves = GetComponent<hexRenderer>().score;

        if (Moves < 10){ moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString(); } else{ moveText.GetComponent<TextMesh>().text = Moves.ToString(); }

        checkHighScore();

        // The timer stops when gameOver.gameEnd becomes true, freezing the Minutes and Seconds
        // that checkHighScore compares.
        bool gameEnd = GetComponent<gameOver>().gameEnd;
        if (gameEnd == true){ timerON = false;}
    }

    void checkHighScore()
    {
        bool gameWon = GetComponent<gameOver>().gameWon;

        if (gameWon == true)
        {
            
            // Saves Moves when it is lower than the record or when no record exists (0). Example:
            // a record of 9 and Moves 7 saves 7.
            if(Moves < highScore8 || highScore8 == 0)
            {
                PlayerPrefs.SetInt(HS8, Moves);
                highScore8 = PlayerPrefs.GetInt(HS8, 0);
            }

            // Lexicographic minute-then-second comparison: 1:40 beats 1:50 and 2:00 but not 0:59.
            // A stored 00:00 always allows the save.
            if((Minutes < bestTimeMinutes8 || (Minutes == bestTimeMinutes8 && Seconds < bestTimeSeconds8))||(bestTimeMinutes8 == 0 && bestTimeSeconds8 == 0))
            {
                PlayerPrefs.SetInt(BTM8, Minutes);
                PlayerPrefs.SetInt(BTS8, Seconds);
                bestTimeMinutes8 = PlayerPrefs.GetInt(BTM8, 0);
                bestTimeSeconds8 = PlayerPrefs.GetInt(BTS8, 0);
            }

            string tempBMinutes; 
            string tempBSeconds;
            string tempHighscore;

            // Redraws the records every frame while gameWon stays true, using the cached fields
            // just refreshed above.
            if (bestTimeMinutes8 < 10){ tempBMinutes = "0" + bestTimeMinutes8.ToString(); } else{ tempBMinutes = bestTimeMinutes8.ToString(); }
            if (bestTimeSeconds8 < 10){ tempBSeconds = "0" + bestTimeSeconds8.ToString(); } else{ tempBSeconds = bestTimeSeconds8.ToString(); }
            bestTime.GetComponent<TextMesh>().text = tempBMinutes + ":" + tempBSeconds;

            if (highScore8 < 10){ tempHighscore = "0" + highScore8.ToString(); } else{ tempHighscore = highScore8.ToString(); }
            highScoreText.GetComponent<TextMesh>().text = tempHighscore;
        }

    }

    public void restartScoreboard()
    {
        // The counters restart only when tryCount is not equal to tryBeforeAd. Otherwise the old
        // time and timerON are kept as they were.
        if (GetComponent<admobController>().tryCount != tryBeforeAd)
        {
            fltSeconds = 0;
            Seconds = 0;
            Minutes = 0;
            timerON = true;
        }
    }
}
