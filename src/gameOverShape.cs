/*
 * Each frame, compares the score from hexRendererShape with the limit from scoreRendererShape,
 * alongside the public gameWon flag. When the round has ended, it sets gameEnd, writes the result
 * text, points the camera at x 7 and plays the chime.
 */
using UnityEngine;

public class gameOverShape : MonoBehaviour
{
    private int score;
    private int scoreLimit;
    public bool gameWon;
    public bool gameEnd;
    public GameObject ScoreboardText;
    public int playS;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        score = GetComponent<hexRendererShape>().score;
        scoreLimit = GetComponent<scoreRendererShape>().scoreLimit;
        // A set gameWon reports a win whatever the score. Reaching the limit without it is a loss.
        if (score >= scoreLimit && gameWon == false)
        {
            // LOST
            this.gameEnd = true;
            ScoreboardText.GetComponent<TextMesh>().text = "YOU LOST!";
            Camera.main.GetComponent<cameraAnimator>().targetX = 7;
            playSound();
        }
        else if (score >= scoreLimit && gameWon == true)
        {
            // WON
            this.gameEnd = true;
            ScoreboardText.GetComponent<TextMesh>().text = "YOU WON!";
            Camera.main.GetComponent<cameraAnimator>().targetX = 7;
            playSound();
        }
        else if (score < scoreLimit && gameWon == true)
        {
            // WON
            this.gameEnd = true;
            ScoreboardText.GetComponent<TextMesh>().text = "YOU WON!";
            Camera.main.GetComponent<cameraAnimator>().targetX = 7;
            playSound();
        }
    }

    /// <summary>
    /// The end branches run again on every later frame, so playS gates the chime: 0 plays it and
    /// becomes 1, keeping later calls silent.
    /// </summary>
    void playSound()
    {
        // play chime
        if (playS == 0)
        {
            soundControllerShape soundControllerInstance = this.gameObject.GetComponent<soundControllerShape>();
            soundControllerInstance.gameOverSound();
            playS = 1;
        }
    }
}
