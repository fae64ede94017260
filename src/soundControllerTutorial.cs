/*
 * Plays tutorial sound effects when the saved soundEffects preference is 1, which is the default.
 * playSound picks the clip indexed by the board score on the same object until maxScore is reached
 * or the board finishes, and gameOverSound plays endSound.
 */
using UnityEngine;


public class soundControllerTutorial : MonoBehaviour {
	
	public int soundEffects;
	public AudioClip[] sfxArray;
	public AudioClip endSound;
	public int maxScore;
	public int score;
	public bool finished;
	
	private string SFX = "soundEffects";
	
	// Use this for initialization
	void Start () {
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
	
	}
	
	public void playSound(){
		if(soundEffects == 1){
				score = this.GetComponent<hexRendererTutorial>().score;
				if(score < maxScore && !finished){
					AudioSource.PlayClipAtPoint(sfxArray[score], new Vector3(0,0,1));
				}
		}
	}
	
	public void gameOverSound(){
		if(soundEffects == 1){
			AudioSource.PlayClipAtPoint(endSound, new Vector3(0,0,1));
		}
	}
}
