/*
 * Marks the tutorial as played in preferences at Start. goToNextTutorial fades out the text,
 * slides the button away and stores the scene index, which the delayed loadLevel call loads two
 * seconds later.
 */
using UnityEngine;

public class tutorialScript : MonoBehaviour {
	
	public int playedTutorial;
	
	public GameObject text;
	public GameObject button;

	private int 		level;	
	private string 		TUT = "playedTutorial";
	
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt(TUT, 1);
	}

	public void goToNextTutorial(int loadLevel){
		text.GetComponent<opacityController>().speed = 10;
		text.GetComponent<opacityController>().targetOpacity = 0;
		button.GetComponent<movementController>().targetY = -7;
		level = loadLevel;
		Invoke("loadLevel", 2f);
	}
	
	private void loadLevel(){
		Application.LoadLevel(level);
	}
}
