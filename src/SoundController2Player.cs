/*
 * Plays a move sound for the two-player game when the stored sound setting is on, choosing the
 * clip by the mover's point count read from hexRenderer2Player on the same object, and plays
 * endSound through gameOverSound. Both methods stay silent unless soundEffects is exactly 1.
 */
using UnityEngine;

public class SoundController2Player : MonoBehaviour 
{

public int soundEffects;
public AudioClip[] sfxArray;
public AudioClip endSound;
public int maxScore;
public int score;
public int score2;

private int currentPlayer = 0;
private string SFX = "soundEffects";
	
	void Start () 
		{
		// With no stored value, the default of 1 turns sound on.
		soundEffects = PlayerPrefs.GetInt(SFX,1);
		
		}
	
		public void playSound ()
		{
		
		if (soundEffects == 1)
		{
		score = gameObject.GetComponent<hexRenderer2Player>().score;
		score2 = gameObject.GetComponent<hexRenderer2Player>().score2;
		currentPlayer = gameObject.GetComponent<hexRenderer2Player>().currentPlayer;
		
		gameOver2Player gameOverInstance = gameObject.GetComponent<gameOver2Player>();
		
		bool gameEnd = gameOverInstance.gameEnd;
				
		// Runs after the turn has passed, so currentPlayer 2 means player 1 just moved and score
		// is player 1's.
		if (gameEnd == false && currentPlayer == 2)
			{
			// Scores past the end of the array reuse the last clip: with five clips, a score of 7
			// plays sfxArray[4].
			if (score	< sfxArray.Length)
				{
				AudioSource.PlayClipAtPoint(sfxArray[score ], new Vector3 (0, 0, 1));
				}
				else 
				{
				AudioSource.PlayClipAtPoint(sfxArray[sfxArray.Length - 1 ], new Vector3 (0, 0, 1));
				}
			}
		else if (gameEnd == false && currentPlayer == 1)
			{
			if (score2	< sfxArray.Length)
				{
				AudioSource.PlayClipAtPoint(sfxArray[score2 ], new Vector3 (0, 0, 1));
				}
				else 
				{
				AudioSource.PlayClipAtPoint(sfxArray[sfxArray.Length - 1 ], new Vector3 (0, 0, 1));
				}
			}
			}
	}
	
	public void gameOverSound ()
			{
			if (soundEffects == 1)
				{
				AudioSource.PlayClipAtPoint(endSound, new Vector3 (0, 0, 1));
				}
			}
}
