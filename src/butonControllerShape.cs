using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Requires gameOverShape and levelLoadShape on the same GameObject. Update looks both up every frame.
/// </summary>
public class butonControllerShape : MonoBehaviour
{
    public Button Retry;
    public Button Return;
    public Button Back;
    public int buttonSize = 8;
    /// <summary>
    /// buttonSize bounds both loops, so it must not exceed the length of colorButtons.
    /// </summary>
    public Button[] colorButtons = new Button[8];

    // Use this for initialization
    void Start()
    {
        Retry.interactable = false;
    }

    // Update is called once per frame
    void Update()
    {
        gameOverShape gameOverInstance = GetComponent<gameOverShape>();
        bool gameEnd = gameOverInstance.gameEnd;
        if (gameEnd)
        {
            Retry.interactable = true;
            Return.interactable = true;
            // Only the end of the game disables the color buttons. Nothing in Update turns them
            // back on; that only happens through colorButtonEnable.
            colorButtonDisable();
            // The Back button follows the camera every frame, offset 9.2 left and 6.8 up once the
            // game ends, and 2.2 left and 3.7 up while play goes on.
            Back.transform.position = new Vector3(Camera.main.transform.position.x - 9.2f, Camera.main.transform.position.y + 6.8f, 0);
        }
        else
        {
            Retry.interactable = false;
            Return.interactable = false;
            Back.transform.position = new Vector3(Camera.main.transform.position.x - 2.2f, Camera.main.transform.position.y + 3.7f, 0);

        }
        // Checked every frame while the button is held, so returnToMenu can be called on several
        // frames.
        if (Input.GetButton("Cancel"))
        {
            levelLoadShape levelLoadShapeInstance = this.gameObject.GetComponent<levelLoadShape>();
            levelLoadShapeInstance.returnToMenu();
        }
    }

    // enables tile color buttons
    public void colorButtonEnable()
    {
        for (int i = 0; i < buttonSize; i++)
            colorButtons[i].interactable = true;
    }

    // disables tile color buttons
    private void colorButtonDisable()
    {
        for (int i = 0; i < buttonSize; i++)
            colorButtons[i].interactable = false;
    }
}
