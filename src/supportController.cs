/*
 * Drives a support screen: Start stores 0 under the supportScreen preference, and the not-now
 * button slides supportSprite down and returns to scene 0 after one second. The other two buttons
 * open store pages.
 */
using UnityEngine;

public class supportController : MonoBehaviour {
	
	public GameObject supportSprite;
	public int supportScreen;
	
	private string SPM = "supportScreen";
	
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt(SPM, 0);
	}
	
	public void notNowPressed(){
		supportSprite.GetComponent<movementController>().targetY = -8;
		Invoke("returnToMenu", 1);
	}
	
	private void returnToMenu(){
		Application.LoadLevel(0);
	}
	
	public void buyButtonPressed(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZalsaNor.PixelMatch");
	}
		
	public void rateButtonPressed(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZalsaNor.PixelMatchFree");
	}
}
