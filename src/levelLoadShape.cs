/*
 * Plays a startup clip when the stored soundEffects preference is 1 (the default when unset). It
 * also offers restart and return-to-menu actions that reset the sibling components on this object
 * and pan the main camera. returnToMenu also starts a countdown that Update runs down before
 * loading scene index 0.
 */
using UnityEngine;

public class levelLoadShape : MonoBehaviour 
{
	public int soundEffects;
	private string SFX = "soundEffects";
	public AudioClip startupSound;
	public float waitTime = 1f;

	public int tryBeforeAd = 5;

	private int startLoop;
	
	void Start () 
	{	
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
		
		if(soundEffects == 1)
		{
			AudioSource.PlayClipAtPoint(startupSound, new Vector3(0,0,1));
		}
		
	}

	public void restartLevel()
	{
		// Skipped when the ad controller's tryCount equals tryBeforeAd, the same test the
		// scoreboard restartScoreboard methods use to skip their clock reset.
		if(GetComponent<admobController>().tryCount != tryBeforeAd)
		{	
			hexRendererShape hexRendererShapeInstance = this.gameObject.GetComponent<hexRendererShape>();
			hexRendererShapeInstance.resetBoard();
			scoreRendererShape scoreRendererShapeInstance = this.gameObject.GetComponent<scoreRendererShape>();
			scoreRendererShapeInstance.resetScore();
			butonControllerShape butonControllerShapeInstance = this.gameObject.GetComponent<butonControllerShape>();
			butonControllerShapeInstance.colorButtonEnable();
			gameOverShape gameOverInstance = this.gameObject.GetComponent<gameOverShape>();
			gameOverInstance.gameEnd = false;
			gameOverInstance.gameWon = false;
			// playS is cleared here with the game-over flags, which returnToMenu does not do.
			gameOverInstance.playS = 0;
			cameraAnimator cameraAnimatorInstance = Camera.main.GetComponent<cameraAnimator>();
			cameraAnimatorInstance.targetX = 0;
		}
	}

	public void returnToMenu()
	{
		hexRendererShape hexRendererShapeInstance = this.gameObject.GetComponent<hexRendererShape>();
		hexRendererShapeInstance.resetBoard();
		scoreRendererShape scoreRendererShapeInstance = this.gameObject.GetComponent<scoreRendererShape>();
		scoreRendererShapeInstance.resetScore();
		gameOverShape gameOverInstance = this.gameObject.GetComponent<gameOverShape>();
		gameOverInstance.gameEnd = false;
		gameOverInstance.gameWon = false;
		cameraAnimator cameraAnimatorInstance = Camera.main.GetComponent<cameraAnimator>();
		// Pans the camera to x -7, which cameraAnimator reaches gradually during the wait below.
		cameraAnimatorInstance.targetX = -7;
		
		// Starts the countdown in Update; with the default waitTime of 1 the scene loads about one
		// second later.
		startLoop = 1;
	}

	void Update ()
	{
		if(startLoop > 0)
		{
			waitTime = waitTime - Time.deltaTime;
			
			if(waitTime <= 0)
			{
				// Loads build index 0 once waitTime reaches zero; the check repeats each frame
				// until the load takes over.
				Application.LoadLevel(0);
			}
		}
	}
}
