/*
 * Applies saved player settings once, at Start. It reads four integers from PlayerPrefs, then uses
 * colorScheme to colour the camera background and the title and Back text. The colorScheme and
 * drawEdges pair picks which active and inactive sprites go into the ColorSetter of the objects
 * named HEXBAR and HEXBAR2. Lookups that may fail are wrapped so one absent object does not stop
 * the rest of the setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class setOptions2Player : MonoBehaviour
{
    public int soundEffects;                // determines game's on/off state for sound effects
    public int musicEffects;                // determines game's on/off state for bgm effects
    public int colorScheme;                 // determines dark/light theme
    public int drawEdges;                   // show boundaries between hexes
    public GameObject[] hexColors;          // holds a bank of hex colors
    public Sprite[] hexBarActive;           // picture for currently selected color
    public Sprite[] hexBarInactive;         // picture of unselected color options
    public Color darkColor;                 // dark theme color
    public Color lightColor;                // light theme color
    public GameObject scoreboardTitle;      // game's title object used for scaling
    public GameObject scoreboardTitle2;     // second title for 2-player
    public GameObject scoreboardBack;       // "Back" button
    /// <summary>
    /// These strings are the PlayerPrefs keys the settings are saved under. A renamed key finds
    /// nothing stored, so Start falls back to its defaults and earlier saved choices are lost.
    /// </summary>
    private string SFX = "soundEffects";    // STOP CHANGING THIS
    private string BGM = "musicEffects";
    private string COL = "colorScheme";
    private string EDG = "drawEdges";

    // Use this for initialization
    void Start()
    {
        // Missing keys default to sound on 1, music on 1, dark scheme 0 and edges drawn 1.
        soundEffects = PlayerPrefs.GetInt(SFX, 1);
        musicEffects = PlayerPrefs.GetInt(BGM, 1);
        colorScheme = PlayerPrefs.GetInt(COL, 0);
        drawEdges = PlayerPrefs.GetInt(EDG, 1);

        // STYLE
        // set color theme          
        if (colorScheme == 0)
        {
            // Scheme 0 is dark: darkColor background with white text. Scheme 1 swaps to a
            // lightColor background with darkColor text. Any other stored value skips both
            // branches and leaves the scene's colours as they are.
            Camera.main.GetComponent<Camera>().backgroundColor = darkColor;
            this.scoreboardTitle.GetComponent<TextMesh>().color = Color.white;
            this.scoreboardBack.GetComponent<TextMesh>().color = Color.white;
            // The second title is reached through a try, so a failure here, such as an unassigned
            // reference, skips only this assignment and Start continues to the hex bar setup.
            try
            {
                this.scoreboardTitle2.GetComponent<TextMesh>().color = Color.white;
            }
            catch { }
        }
        else if (colorScheme == 1)
        {
            Camera.main.GetComponent<Camera>().backgroundColor = lightColor;
            this.scoreboardTitle.GetComponent<TextMesh>().color = darkColor;
            this.scoreboardBack.GetComponent<TextMesh>().color = darkColor;
            try
            {
                this.scoreboardTitle2.GetComponent<TextMesh>().color = darkColor;
            }
            catch { }
        }

        // set hex theme
        if (colorScheme == 0 && drawEdges == 1)
        {
            // The four branches follow one rule: the inactive sprite index equals colorScheme, and
            // the active index is 1 when colorScheme equals drawEdges, otherwise 0. For example,
            // light scheme 1 with edges 0 gives hexBarActive[0] and hexBarInactive[1]. Any other
            // combination assigns nothing.
            try
            {
                // Each bar is found by name inside its own try. If HEXBAR is missing or lacks a
                // ColorSetter, the exception is caught, the message is logged, and HEXBAR2 is
                // still set.
                GameObject hexBar = GameObject.Find("HEXBAR");
                hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
                hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
            }
            catch { Debug.Log("HEXBAR not found"); }

            try
            {
                GameObject hexBar2 = GameObject.Find("HEXBAR2");
                hexBar2.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
                hexBar2.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
            }
            catch { Debug.Log("HEXBAR2 not found"); }
        }
        else if (colorScheme == 0 && drawEdges == 0)
        {
            try
            {
                GameObject hexBar = GameObject.Find("HEXBAR");
                // Dark scheme without edges uses the second active sprite but keeps the first,
                // dark inactive sprite.
                hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
                hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
            }
            catch { Debug.Log("HEXBAR not found"); }

            try
            {
                GameObject hexBar2 = GameObject.Find("HEXBAR2");
                hexBar2.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
                hexBar2.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
            }
            catch { Debug.Log("HEXBAR2 not found"); }
        }
        else if (colorScheme == 1 && drawEdges == 0)
        {
            try
            {
                GameObject hexBar = GameObject.Find("HEXBAR");
                hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
                hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
            }
            catch { Debug.Log("HEXBAR not found"); }

            try
            {
                GameObject hexBar2 = GameObject.Find("HEXBAR2");
                hexBar2.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
                hexBar2.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
            }
            catch { Debug.Log("HEXBAR2 not found"); }
        }
        else if (colorScheme == 1 && drawEdges == 1)
        {
            try
            {
                GameObject hexBar = GameObject.Find("HEXBAR");
                hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
                hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
            }
            catch { Debug.Log("HEXBAR not found"); }

            try
            {
                GameObject hexBar2 = GameObject.Find("HEXBAR2");
                hexBar2.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
                hexBar2.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
            }
            catch { Debug.Log("HEXBAR2 not found"); }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
