/*
 * Keeps the timer, move counter and saved records for the challenge variant of this board size.
 * Its PlayerPrefs keys end in 16C, so its records stay apart from the other modes. Start reads the
 * records and shows them. Each Update ticks the timer, copies the score from the sibling
 * hexRenderer and runs checkHighScore, which stores better results after the sibling gameOver sets
 * gameWon. restartScoreboard clears the same timer fields that Update advances.
 */
using UnityEngine;

public class scoreboardControl16Challange : MonoBehaviour
{
    /// <summary>
    /// Records loaded in Start and refreshed after every save. Zero stands for no saved result in
    /// both comparisons below.
    /// </summary>
    private int bestTimeMinutes16C;
    private int bestTimeSeconds16C;
    private int highScore16C;
    private string BTM16C = "bestTimeMinutes16C";
    private string BTS16C = "bestTimeSeconds16C";
    private string HS16C = "highScore16C";

    public GameObject gameTime;
    public GameObject bestTime;
    public GameObject moveText;
    public GameObject highScoreText;
    public bool timerON = true;
    public int tryBeforeAd = 5;
    public int Seconds;
    /// <summary>
    /// Accumulates Time.deltaTime up to one minute. It is reset together with Seconds so that
    /// Seconds never shows 60.
    /// </summary>
    private float fltSeconds;
    public int Minutes;
    public int Moves;

    // Use this for initialization
    void Start()
    {
        bestTimeMinutes16C = PlayerPrefs.GetInt(BTM16C, 0);
        bestTimeSeconds16C = PlayerPrefs.GetInt(BTS16C, 0);
        highScore16C = PlayerPrefs.GetInt(HS16C, 0);

        string tempMinutes; 
        string tempSeconds;
        // Two-digit padding: 5 becomes "05" and 12 stays "12", so the text reads like mm:ss.
        if (bestTimeMinutes16C < 10){ tempMinutes = "0" + bestTimeMinutes16C.ToString(); } else{ tempMinutes = bestTimeMinutes16C.ToString(); }
        if (bestTimeSeconds16C < 10){ tempSeconds = "0" + bestTimeSeconds16C.ToString(); } else{ tempSeconds = bestTimeSeconds16C.ToString(); }

        bestTime.GetComponent<TextMesh>().text = tempMinutes + ":" + tempSeconds;

        string tempHighscore;
        if(highScore16C < 10){ tempHighscore = "0" + highScore16C.ToString(); } else { tempHighscore = highScore16C.ToString(); }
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

        // Reads the current score each frame, which keeps the on-screen count and the record
        // comparison in step.
        Moves = GetComponent<hexRenderer>().score;

        if (Moves < 10){ moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString(); } else{ moveText.GetComponent<TextMesh>().text = Moves.ToString(); }

        checkHighScore();

        // Once gameEnd is true the timer freezes, so a winning time stays fixed while
        // checkHighScore keeps running every frame.
        bool gameEnd = GetComponent<gameOver>().gameEnd;
        if (gameEnd == true){ timerON = false;}
    }

    void checkHighScore()
    {
        bool gameWon = GetComponent<gameOver>().gameWon;

        if (gameWon == true)
        {
            
            // A lower move count replaces the record, and a stored 0 is always replaced. Example:
            // a stored 20 and Moves 18 gives 18; Moves 25 leaves 20.
            if(Moves < highScore16C || highScore16C == 0)
            {
                PlayerPrefs.SetInt(HS16C, Moves);
                highScore16C = PlayerPrefs.GetInt(HS16C, 0);
            }

            // Both parts of the time are compared: 4:10 replaces 4:45 or 5:02 but not 3:59. A
            // stored 00:00 is replaced by any time.
            if((Minutes < bestTimeMinutes16C || (Minutes == bestTimeMinutes16C && Seconds < bestTimeSeconds16C))||(bestTimeMinutes16C == 0 && bestTimeSeconds16C == 0))
            {
                PlayerPrefs.SetInt(BTM16C, Minutes);
                PlayerPrefs.SetInt(BTS16C, Seconds);
                // Reads back what was just written, so the cached fields match the saved values.
                bestTimeMinutes16C = PlayerPrefs.GetInt(BTM16C, 0);
                bestTimeSeconds16C = PlayerPrefs.GetInt(BTS16C, 0);
            }

            string tempBMinutes; 
            string tempBSeconds;
            string tempHighscore;

            if (bestTimeMinutes16C < 10){ tempBMinutes = "0" + bestTimeMinutes16C.ToString(); } else{ tempBMinutes = bestTimeMinutes16C.ToString(); }
            if (bestTimeSeconds16C < 10){ tempBSeconds = "0" + bestTimeSeconds16C.ToString(); } else{ tempBSeconds = bestTimeSeconds16C.ToString(); }
            bestTime.GetComponent<TextMesh>().text = tempBMinutes + ":" + tempBSeconds;

            if (highScore16C < 10){ tempHighscore = "0" + highScore16C.ToString(); } else{ tempHighscore = highScore16C.ToString(); }
            highScoreText.GetComponent<TextMesh>().text = tempHighscore;
        }

    }

    public void restartScoreboard()
    {
        // Resets only while tryCount is not equal to tryBeforeAd. On the equal count the previous
        // time stays on screen and the timer is not restarted here.
        if (GetComponent<admobController>().tryCount != tryBeforeAd)
        {
            fltSeconds = 0;
            Seconds = 0;
            Minutes = 0;
            timerON = true;
        }
    }
}
