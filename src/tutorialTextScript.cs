/*
 * Swaps tutorial texts as the board selection grows. Once it passes the seed tile, text01 fades
 * out and text02 fades in after 1.5 seconds; at four or more tiles, text02 fades out too.
 */
using UnityEngine;

public class tutorialTextScript : MonoBehaviour {
	
	public GameObject text01;
	public GameObject text02;
	

	public void setNextText(){
		int score = gameObject.GetComponent<hexRendererTutorial>().lastSelection;
		
		if(score > 1){
			text01.GetComponent<opacityController>().speed = 10;
			text01.GetComponent<opacityController>().targetOpacity = 0;
			text02.GetComponent<opacityController>().targetOpacity = 1;
			text02.GetComponent<opacityController>().waitTime = 1.5f;
		}
		
		if(score >= 4){
			text02.GetComponent<opacityController>().speed = 10;
			text02.GetComponent<opacityController>().targetOpacity = 0;
		}
	}
}
