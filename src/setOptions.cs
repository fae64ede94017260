/*
 * Applies saved colour and edge settings to a scene with scoreboard text and, optionally, hex
 * bars. Start loads four settings from PlayerPrefs. For scheme 0 or 1 it sets the camera
 * background and recolours the title, back and extra text meshes. It then picks which sprite pair
 * to give the ColorSetter on the objects named HEXBAR and HEXBAR2. The bar lookups sit in try
 * blocks, so Start can finish in scenes that lack those objects.
 */
using UnityEngine;

public class setOptions : MonoBehaviour {
    public GameObject[] hexColors;
    /// <summary>
    /// Elements 0 and 1 of these arrays are the two bar styles. The chosen style is written into
    /// ColorSetter.hexColors slot 0 from hexBarActive and slot 1 from hexBarInactive.
    /// </summary>
    public Sprite[] hexBarActive;
    public Sprite[] hexBarInactive;
	public int soundEffects;
	public int musicEffects;
	public int colorScheme;
	public int drawEdges;
	public Color darkColor;
	public Color lightColor;
	
	//Player Preferences
	private string SFX = "soundEffects";
	private string BGM = "musicEffects";
	private string COL = "colorScheme";
	private string EDG = "drawEdges";

    public GameObject scoreboardTitle;
    public GameObject scoreboardTitle2;
    public GameObject scoreboardBack;
    public GameObject[] otherText;

	void Start () {
		soundEffects = PlayerPrefs.GetInt (SFX, 1);
		musicEffects = PlayerPrefs.GetInt (BGM, 1);
		colorScheme = PlayerPrefs.GetInt (COL, 0);
		// Defaults match the menu: dark scheme 0 and edges 1 when nothing has been saved.
		drawEdges = PlayerPrefs.GetInt (EDG, 1);

        if (colorScheme == 0)
        {
            Camera.main.backgroundColor = darkColor;
            scoreboardTitle.GetComponent<TextMesh>().color = Color.white;
            scoreboardBack.GetComponent<TextMesh>().color = Color.white;
            // Each otherText entry needs a TextMesh. A null entry or a missing component throws
            // here and ends Start before the bars are set.
            for (int i = 0; i < otherText.Length; i++){otherText[i].GetComponent<TextMesh>().color = Color.white;}
            // The empty catch ignores any exception, so a scene without scoreboardTitle2 or its
            // TextMesh still continues.
            try{scoreboardTitle2.GetComponent<TextMesh> ().color = Color.white;}catch{}
        }
        else if (colorScheme == 1)
        {
            Camera.main.backgroundColor = lightColor;
            scoreboardTitle.GetComponent<TextMesh>().color = darkColor;
            scoreboardBack.GetComponent<TextMesh>().color = darkColor;
            for (int i = 0; i < otherText.Length; i++){otherText[i].GetComponent<TextMesh>().color = darkColor;}
            try{scoreboardTitle2.GetComponent<TextMesh> ().color = darkColor;}catch{}
        }

        // The style index comes from the pair of settings. It is 0 when scheme and edges differ (0
        // and 1, or 1 and 0) and 1 when they match (0 and 0, or 1 and 1). Values outside 0 and 1
        // match no branch and leave the bars untouched.
        if (colorScheme == 0 && drawEdges == 1) //Dark Tile
        {
			try{
                // Any exception in this block logs the same message and HEXBAR2 is still tried
                // next. Causes include the object being missing, lacking ColorSetter, or an array
                // that is too short.
                GameObject tempBar = GameObject.Find("HEXBAR");
                tempBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
                tempBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];    
            } catch { Debug.Log("HEXBAR not found"); }
            try{
                GameObject tempBar2 = GameObject.Find("HEXBAR2");
                tempBar2.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
                tempBar2.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
			} catch { Debug.Log("HEXBAR2 not found"); }
		} 
		else if(colorScheme == 0 && drawEdges == 0) //White Edge
		{
			try{
                GameObject tempBar = GameObject.Find("HEXBAR");
                tempBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
                tempBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
            }catch { Debug.Log("HEXBAR not found"); }
            try{
                GameObject tempBar2 = GameObject.Find ("HEXBAR2");
                tempBar2.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
                tempBar2.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
            }catch { Debug.Log("HEXBAR2 not found"); }
        }
        else if (colorScheme == 1 && drawEdges == 0) //White Tile
        {
			// Same index as the dark-scheme branch with edges on: the light scheme with edges off
			// also uses style 0.
			try{
                GameObject tempBar = GameObject.Find("HEXBAR");
                tempBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
                tempBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
            }catch { Debug.Log("HEXBAR not found"); }
            try{
                GameObject tempBar2 = GameObject.Find("HEXBAR2");
                tempBar2.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
                tempBar2.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
            }catch { Debug.Log("HEXBAR2 not found"); }
        }
        else if (colorScheme == 1 && drawEdges == 1) //Dark Edge
        {
			// The light scheme with edges on uses style 1, as does the dark scheme with edges off.
			try{
                GameObject tempBar = GameObject.Find("HEXBAR");
                tempBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
                tempBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];               
			}catch { Debug.Log("HEXBAR not found"); }
            try{
                GameObject tempBar2 = GameObject.Find("HEXBAR2");
                tempBar2.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
                tempBar2.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1]; 
            } catch { Debug.Log("HEXBAR2 not found"); }          
        }
    }

    void Update()
    {

    }
}
