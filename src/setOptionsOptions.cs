using UnityEngine;

/// <summary>
/// Reads saved options once at start. If a key was never saved, sound and music default on, the
/// scheme defaults to dark, and edges default on.
/// </summary>
public class setOptionsOptions : MonoBehaviour
{
	//Shared Settings fo Hex Board
	public int 		soundEffects;
	public int 		musicEffects;
	public int		colorScheme;
	public int		drawEdges;
	public Color 	darkColor;
	public Color 	lightColor;
	
	private string 	SFX = "soundEffects";
	private string 	BGM = "musicEffects";
	private string 	COL = "colorScheme";
	private string 	EDG = "drawEdges";
	
	// Use this for initialization
	void Start () {
		
		//Obtain settings from player preferences
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
		musicEffects = PlayerPrefs.GetInt(BGM, 1);
		colorScheme = PlayerPrefs.GetInt(COL, 0);
		drawEdges = PlayerPrefs.GetInt(EDG, 1);
		
		//Set UI Background Color
		if(colorScheme == 0){
			Camera.main.GetComponent<Camera>().backgroundColor = darkColor;
		}else if(colorScheme == 1){
			Camera.main.GetComponent<Camera>().backgroundColor = lightColor;
		}
	
	}
	

}
