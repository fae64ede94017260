/*
 * Each frame copies both region sizes from hexRenderer2Player. Once gameWon is set, it marks the
 * game ended, pans the camera to x 7, plays the end sound and labels each player won, lost or
 * drawn by comparing the region sizes.
 */
using UnityEngine;

public class gameOver2Player : MonoBehaviour 
{

	private int score = 0;
	private int score2 = 0;
	
	public bool gameWon = false;
	public bool gameEnd = false;
	public GameObject GameOverP1;
	public GameObject GameOverP2;
	
	public int playS;
	
	void Start ()
	 {

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	score = gameObject.GetComponent<hexRenderer2Player>().selection;
	score2 = gameObject.GetComponent<hexRenderer2Player>().selection2;
	
	if (gameWon == true)
		{
		gameEnd = true;
		cameraAnimator cameraAnimatorInstance = Camera.main.GetComponent<cameraAnimator>();
		cameraAnimatorInstance.targetX = 7f;
		playSound();
		if (score > score2)
			{
			GameOverP1.GetComponent<TextMesh>().text = "YOU WON!";
			GameOverP2.GetComponent<TextMesh>().text = "YOU LOST!";
			}
		else if (score < score2)
			{
			GameOverP1.GetComponent<TextMesh>().text = "YOU LOST!";
			GameOverP2.GetComponent<TextMesh>().text = "YOU WON!";
			}
		else if (score == score2)
			{
			GameOverP1.GetComponent<TextMesh>().text = "DRAW!";
			GameOverP2.GetComponent<TextMesh>().text = "DRAW!";
			}
		}
	}
	
	void playSound ()
	{
	// playS limits the end sound to one play even though Update calls this every frame;
	// levelLoad2Player.restartLevel sets it back to 0.
	if (playS == 0)
			{
					
			SoundController2Player SoundControllerInstance = gameObject.GetComponent<SoundController2Player>();
			SoundControllerInstance.gameOverSound();
			playS = 1;
			}		
	}
}
