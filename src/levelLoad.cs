/*
 * Plays the startup clip when the stored sound setting is on, and provides the single-player
 * restart and return-to-menu actions. Both reset the board, score strip, game-over flags and
 * camera through components on the same object, and restart also re-enables the colour buttons.
 * Returning also starts a countdown in Update that loads scene 0 after waitTime seconds.
 */
using UnityEngine;

public class levelLoad : MonoBehaviour 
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
		
		// Restart does nothing when tryCount equals tryBeforeAd exactly; with the default of 5, a
		// count of 5 skips it and any other count resets.
		if (gameObject.GetComponent<admobController> ().tryCount != tryBeforeAd)
		{
		hexRenderer hexRendererInstance = gameObject.GetComponent<hexRenderer>();
		hexRendererInstance.resetBoard();
		
		scoreRenderer scoreRendererInstance = gameObject.GetComponent<scoreRenderer>();
		scoreRendererInstance.resetScore();
		
		butonController butonControllerInstance = gameObject.GetComponent<butonController>();
		butonControllerInstance.colorButtonEnable();
		
		gameOver gameOverInstance = gameObject.GetComponent<gameOver>();
		gameOverInstance.gameEnd = false;
		gameOverInstance.gameWon = false;
		gameOverInstance.playS = 0;	
		
		cameraAnimator cameraAnimatorInstance = Camera.main.GetComponent<cameraAnimator>();
		cameraAnimatorInstance.targetX = 0;
			}
		}
	
	public void returnToMenu ()
		{
		
		hexRenderer hexRendererInstance = gameObject.GetComponent<hexRenderer>();
		hexRendererInstance.resetBoard();
		
		scoreRenderer scoreRendererInstance = gameObject.GetComponent<scoreRenderer>();
		scoreRendererInstance.resetScore();
		
		gameOver gameOverInstance = gameObject.GetComponent<gameOver>();
		gameOverInstance.gameEnd = false;
		gameOverInstance.gameWon = false;
		
		cameraAnimator cameraAnimatorInstance = Camera.main.GetComponent<cameraAnimator>();
		cameraAnimatorInstance.targetX = -7f;
		
		startLoop = 1;
		}
		void Update ()
		{
		if (startLoop > 0)
		{
		// Once startLoop is set, each frame subtracts the frame time, so the default of 1 gives
		// about a one-second pause before loading.
		waitTime -= Time.deltaTime;
		if (waitTime <= 0)
			{
			Application.LoadLevel(0);
			}
		}
		}
}
