/*
 * Two-player counterpart: plays the startup clip when sound is on, and restarts by resetting
 * hexRenderer2Player and gameOver2Player and panning the camera back to 0, unless tryCount equals
 * tryBeforeAd. Returning to the menu clears the end flags, pans to x -7 and loads scene 0 after
 * waitTime seconds.
 */
using UnityEngine;

public class levelLoad2Player : MonoBehaviour 
{

	public int soundEffects;
	public AudioClip startupSound;
	private string SFX = "soundEffects";
	
		
	public float waitTime = 1f;
	private int startLoop = 0;
	public int tryBeforeAd = 5;
	
	// Use this for initialization
	void Start () 
	{
	
	soundEffects = PlayerPrefs.GetInt(SFX,1);
	if (soundEffects == 1)
	{
	AudioSource.PlayClipAtPoint(startupSound, new Vector3 (0, 0, 1));
		}
	}
	
	public void restartLevel ()
		{
		if (gameObject.GetComponent<admobController> ().tryCount != tryBeforeAd)
		{
		hexRenderer2Player hexRenderer2PlayerInstance = gameObject.GetComponent<hexRenderer2Player>();
		hexRenderer2PlayerInstance.resetBoard();
		
		gameOver2Player gameOverInstance = gameObject.GetComponent<gameOver2Player>();
		gameOverInstance.gameEnd = false;
		gameOverInstance.gameWon = false;
		gameOverInstance.playS = 0;	
		cameraAnimator cameraAnimatorInstance = Camera.main.GetComponent<cameraAnimator>();
		cameraAnimatorInstance.targetX = 0;
		}
		}
	
	public void returnToMenu ()
		{
		
		gameOver2Player gameOverInstance = gameObject.GetComponent<gameOver2Player>();
		gameOverInstance.gameEnd = false;
		gameOverInstance.gameWon = false;
		
		cameraAnimator cameraAnimatorInstance = Camera.main.GetComponent<cameraAnimator>();
		cameraAnimatorInstance.targetX = -7f;

		// Repeated calls, such as from a held Cancel button, only set this again; waitTime keeps
		// counting down and is not restarted.
		startLoop = 1;
		}
		void Update ()
		{
		if (startLoop > 0)
		{
		waitTime -= Time.deltaTime;
		if (waitTime <= 0)
			{
			Application.LoadLevel(0);
			}
		}
		}
}
