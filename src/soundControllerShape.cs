/*
 * Plays move and end sounds at a fixed point when the stored soundEffects preference is 1 (default
 * 1), read once at start.
 */
using UnityEngine;

public class soundControllerShape : MonoBehaviour 
{
	public int soundEffects;
	private string SFX = "soundEffects";
	public AudioClip[] sfxArray;
	public AudioClip endSound;
	public int maxScore;
	public int score;
	void Start () 
	{
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
	}

	public void playSound()
	{
		if(soundEffects == 1)
		{
			score = GetComponent<hexRendererShape>().score;
			
			gameOverShape gameOverInstance = GetComponent<gameOverShape>();
			bool gameEnd = gameOverInstance.gameEnd;

			if(score < maxScore && !gameEnd)
			{
				// The clip is chosen by the board's current score, so sfxArray needs at least
				// maxScore clips. No sound plays at or above maxScore or after the game ends.
				AudioSource.PlayClipAtPoint(sfxArray[score], new Vector3(0,0,1));
			}
		}
	}

	public void gameOverSound()
	{
		if(soundEffects == 1)
		{
			AudioSource.PlayClipAtPoint(endSound, new Vector3(0,0,1));
		}
	}
}
