/*
 * Runs the in-game scoreboard for one board mode. Start loads the stored best time and
 * fewest-moves record from PlayerPrefs under the keys in BTM16, BTS16 and HS16, and shows them.
 * Update advances a minute:second timer each frame and copies the move count from the sibling
 * hexRenderer's score. It then calls checkHighScore, which compares the run with the stored
 * records once the sibling gameOver reports a win, saves any improvement and redraws both record
 * texts. The timer fields are shared by Update and restartScoreboard, which zeroes them and
 * restarts counting.
 */
using UnityEngine;

public class scoreboardControl16 : MonoBehaviour
{
    /// <summary>
    /// Cached copies of the stored records. A value of 0 means no record yet, because the
    /// comparisons in checkHighScore treat 0 as empty.
    /// </summary>
    private int bestTimeMinutes16;
    private int bestTimeSeconds16;
    private int highScore16;
    private string BTM16 = "bestTimeMinutes16";
    private string BTS16 = "bestTimeSeconds16";
    private string HS16 = "highScore16";

    public GameObject gameTime;
    public GameObject bestTime;
    public GameObject moveText;
    public GameObject highScoreText;
    public bool timerON = true;
    public int tryBeforeAd = 5;
    public int Seconds;
    /// <summary>
    /// Elapsed seconds within the current minute as a float. Seconds holds its truncated value, and
    /// both go back to 0 when a minute completes.
    /// </summary>
    private float fltSeconds;
    public int Minutes;
    public int Moves;

    // Use this for initialization
    void Start()
    {
        bestTimeMinutes16 = PlayerPrefs.GetInt(BTM16, 0);
        bestTimeSeconds16 = PlayerPrefs.GetInt(BTS16, 0);
        highScore16 = PlayerPrefs.GetInt(HS16, 0);

        string tempMinutes; 
        string tempSeconds;
        // Pads to two digits, so a stored 3 minutes 7 seconds shows as 03:07. Values of 100 or
        // more show all their digits.
        if (bestTimeMinutes16 < 10){ tempMinutes = "0" + bestTimeMinutes16.ToString(); } else{ tempMinutes = bestTimeMinutes16.ToString(); }
        if (bestTimeSeconds16 < 10){ tempSeconds = "0" + bestTimeSeconds16.ToString(); } else{ tempSeconds = bestTimeSeconds16.ToString(); }

        bestTime.GetComponent<TextMesh>().text = tempMinutes + ":" + tempSeconds;

        string tempHighscore;
        if(highScore16 < 10){ tempHighscore = "0" + highScore16.ToString(); } else { tempHighscore = highScore16.ToString(); }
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

        // Moves is refreshed from hexRenderer.score before checkHighScore runs, so the record
        // check uses this frame's count.
        Moves = GetComponent<hexRenderer>().score;

        if (Moves < 10){ moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString(); } else{ moveText.GetComponent<TextMesh>().text = Moves.ToString(); }

        checkHighScore();

        // Stops the clock once gameOver.gameEnd is set. Later calls to checkHighScore then compare
        // the same frozen values and find no further improvement.
        bool gameEnd = GetComponent<gameOver>().gameEnd;
        if (gameEnd == true){ timerON = false;}
    }

    void checkHighScore()
    {
        bool gameWon = GetComponent<gameOver>().gameWon;

        if (gameWon == true)
        {
            
            // Fewer moves is better, and a stored 0 counts as no record. Example: with a stored 0
            // and Moves 14, 14 is saved; a later win with 12 replaces it.
            if(Moves < highScore16 || highScore16 == 0)
            {
                PlayerPrefs.SetInt(HS16, Moves);
                highScore16 = PlayerPrefs.GetInt(HS16, 0);
            }

            // Minutes are compared first, then seconds within the same minute. A run of 2:05 beats
            // a stored 2:30 or 3:00 but not 1:59, and a stored 00:00 counts as no record.
            if((Minutes < bestTimeMinutes16 || (Minutes == bestTimeMinutes16 && Seconds < bestTimeSeconds16))||(bestTimeMinutes16 == 0 && bestTimeSeconds16 == 0))
            {
                PlayerPrefs.SetInt(BTM16, Minutes);
                PlayerPrefs.SetInt(BTS16, Seconds);
                bestTimeMinutes16 = PlayerPrefs.GetInt(BTM16, 0);
                bestTimeSeconds16 = PlayerPrefs.GetInt(BTS16, 0);
            }

            string tempBMinutes; 
            string tempBSeconds;
            string tempHighscore;

            if (bestTimeMinutes16 < 10){ tempBMinutes = "0" + bestTimeMinutes16.ToString(); } else{ tempBMinutes = bestTimeMinutes16.ToString(); }
            if (bestTimeSeconds16 < 10){ tempBSeconds = "0" + bestTimeSeconds16.ToString(); } else{ tempBSeconds = bestTimeSeconds16.ToString(); }
            bestTime.GetComponent<TextMesh>().text = tempBMinutes + ":" + tempBSeconds;

            if (highScore16 < 10){ tempHighscore = "0" + highScore16.ToString(); } else{ tempHighscore = highScore16.ToString(); }
            highScoreText.GetComponent<TextMesh>().text = tempHighscore;
        }

    }

    public void restartScoreboard()
    {
        // The reset happens only when tryCount differs from tryBeforeAd (5 by default). When they
        // are equal, the timer keeps its values and timerON is left as it was.
        if (GetComponent<admobController>().tryCount != tryBeforeAd)
        {
            fltSeconds = 0;
            Seconds = 0;
            Minutes = 0;
            timerON = true;
        }
    }
}
