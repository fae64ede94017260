using UnityEngine;

/// <summary>
/// Restarts the round in place or returns to the menu after a delay; expects the round's other
/// components on the same object.
/// </summary>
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
		// Sound defaults to on (1) when the key was never saved.
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
		
		if(soundEffects == 1)
		{
			AudioSource.PlayClipAtPoint(startupSound, new Vector3(0,0,1));
		}
		
	}

	public void restartLevel()
	{
		admobController aC = GetComponent<admobController>();
		
		int ac = aC.tryCount;
		
		// On the try that equals tryBeforeAd nothing is reset here; keep this value equal to the
		// ad controller's threshold.
		if(ac != tryBeforeAd)
		{	
			hexRendererShape h = this.gameObject.GetComponent<hexRendererShape>();
			h.resetBoard();
			scoreRendererShape s = this.gameObject.GetComponent<scoreRendererShape>();
			s.resetScore();
			butonControllerShape b = this.gameObject.GetComponent<butonControllerShape>();
			b.colorButtonEnable();
			gameOverShape g = this.gameObject.GetComponent<gameOverShape>();
			g.gameEnd = false;
			g.gameWon = false;
			g.playS = 0;
			cameraAnimator cA =  Camera.main.GetComponent<cameraAnimator>();
			cA.targetX = 0;
		}
	}

	public void returnToMenu()
	{
		hexRendererShape h = this.gameObject.GetComponent<hexRendererShape>();
		h.resetBoard();
		scoreRendererShape s = this.gameObject.GetComponent<scoreRendererShape>();
		s.resetScore();
		gameOverShape g = this.gameObject.GetComponent<gameOverShape>();
		g.gameEnd = false;
		g.gameWon = false;
		cameraAnimator cA =  Camera.main.GetComponent<cameraAnimator>();
		// Moves the camera toward the menu side; cameraAnimator eases it there over the next
		// frames.
		cA.targetX = -7;
		
		// Starts the countdown in Update, so the scene reload waits waitTime seconds (1 by
		// default) for the camera move.
		startLoop = 1;
	}

	void Update ()
	{
		if(startLoop > 0)
		{
			waitTime = waitTime - Time.deltaTime;
			
			if(waitTime <= 0)
			{
				// waitTime is never reset, since the whole scene reloads here.
				Application.LoadLevel(0);
			}
		}
	}
}
