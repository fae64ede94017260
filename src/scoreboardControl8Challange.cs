/*
 * Tracks time, moves and personal records for the challenge variant of the 8 board. Its records
 * are saved under keys ending in 8C, separate from the other scoreboards. Start loads and displays
 * those records. Update advances the clock, mirrors the sibling hexRenderer score and calls
 * checkHighScore. After the sibling gameOver sets gameWon, checkHighScore saves any improvement.
 * restartScoreboard clears the timer state that Update advances.
 */
using UnityEngine;

public class scoreboardControl8Challange : MonoBehaviour
{
    /// <summary>
    /// Cached saved records. The value 0 is reserved as "nothing saved yet" by the checks in
    /// checkHighScore.
    /// </summary>
    private int bestTimeMinutes8C;
    private int bestTimeSeconds8C;
    private int highScore8C;
    private string BTM8C = "bestTimeMinutes8C";
    private string BTS8C = "bestTimeSeconds8C";
    private string HS8C = "highScore8C";

    public GameObject gameTime;
    public GameObject bestTime;
    public GameObject moveText;
    public GameObject highScoreText;
    public bool timerON = true;
    public int tryBeforeAd = 5;
    public int Seconds;
    /// <summary>
    /// Fractional seconds accumulated from Time.deltaTime. It is cleared on each minute rollover so
    /// that Seconds stays within 0 to 59.
    /// </summary>
    private float fltSeconds;
    public int Minutes;
    public int Moves;

    // Use this for initialization
    void Start()
    {
        bestTimeMinutes8C = PlayerPrefs.GetInt(BTM8C, 0);
        bestTimeSeconds8C = PlayerPrefs.GetInt(BTS8C, 0);
        highScore8C = PlayerPrefs.GetInt(HS8C, 0);

        string tempMinutes; 
        string tempSeconds;
        // Zero-padded formatting: a best time of 0 minutes 45 seconds is drawn as 00:45.
        if (bestTimeMinutes8C < 10){ tempMinutes = "0" + bestTimeMinutes8C.ToString(); } else{ tempMinutes = bestTimeMinutes8C.ToString(); }
        if (bestTimeSeconds8C < 10){ tempSeconds = "0" + bestTimeSeconds8C.ToString(); } else{ tempSeconds = bestTimeSeconds8C.ToString(); }

        bestTime.GetComponent<TextMesh>().text = tempMinutes + ":" + tempSeconds;

        string tempHighscore;
        if(highScore8C < 10){ tempHighscore = "0" + highScore8C.ToString(); } else { tempHighscore = highScore8C.ToString(); }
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

        // The move count is copied in before the record check, so a win is compared against the
        // latest score.
        Moves = GetComponent<hexRenderer>().score;

        if (Moves < 10){ moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString(); } else{ moveText.GetComponent<TextMesh>().text = Moves.ToString(); }

        checkHighScore();

        // Freezes the clock at game end, so the time used for the record no longer changes on
        // later frames.
        bool gameEnd = GetComponent<gameOver>().gameEnd;
        if (gameEnd == true){ timerON = false;}
    }

    void checkHighScore()
    {
        bool gameWon = GetComponent<gameOver>().gameWon;

        if (gameWon == true)
        {
            
            // Lower is better for moves, and an empty record (0) accepts any count. Example: a
            // stored 15 and Moves 11 saves 11; Moves 15 does not.
            if(Moves < highScore8C || highScore8C == 0)
            {
                PlayerPrefs.SetInt(HS8C, Moves);
                highScore8C = PlayerPrefs.GetInt(HS8C, 0);
            }

            // The minute decides first and the second breaks ties, so 3:20 beats 3:21 and 4:00 but
            // not 2:59. A stored 00:00 is always overwritten.
            if((Minutes < bestTimeMinutes8C || (Minutes == bestTimeMinutes8C && Seconds < bestTimeSeconds8C))||(bestTimeMinutes8C == 0 && bestTimeSeconds8C == 0))
            {
                PlayerPrefs.SetInt(BTM8C, Minutes);
                PlayerPrefs.SetInt(BTS8C, Seconds);
                // Refreshes the cached record from PlayerPrefs right after writing it, so the
                // display below shows the stored value.
                bestTimeMinutes8C = PlayerPrefs.GetInt(BTM8C, 0);
                bestTimeSeconds8C = PlayerPrefs.GetInt(BTS8C, 0);
            }

            string tempBMinutes; 
            string tempBSeconds;
            string tempHighscore;

            if (bestTimeMinutes8C < 10){ tempBMinutes = "0" + bestTimeMinutes8C.ToString(); } else{ tempBMinutes = bestTimeMinutes8C.ToString(); }
            if (bestTimeSeconds8C < 10){ tempBSeconds = "0" + bestTimeSeconds8C.ToString(); } else{ tempBSeconds = bestTimeSeconds8C.ToString(); }
            bestTime.GetComponent<TextMesh>().text = tempBMinutes + ":" + tempBSeconds;

            if (highScore8C < 10){ tempHighscore = "0" + highScore8C.ToString(); } else{ tempHighscore = highScore8C.ToString(); }
            highScoreText.GetComponent<TextMesh>().text = tempHighscore;
        }

    }

    public void restartScoreboard()
    {
        // Skips the reset when tryCount equals tryBeforeAd, leaving the clock stopped on its
        // previous values.
        if (GetComponent<admobController>().tryCount != tryBeforeAd)
        {
            fltSeconds = 0;
            Seconds = 0;
            Minutes = 0;
            timerON = true;
        }
    }
}
