using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Requires gameOver and levelLoad on the same GameObject. Update looks both up every frame.
/// </summary>
public class butonController : MonoBehaviour
{
    public Button Retry;
    public Button Return;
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
        gameOver gameOverInstance = GetComponent<gameOver>();
        bool gameEnd = gameOverInstance.gameEnd;
        if (gameEnd)
        {
            Retry.interactable = true;
            Return.interactable = true;
            // Only the end of the game disables the color buttons; colorButtonEnable turns them
            // back on.
            colorButtonDisable();
        }
        else
        {
            Retry.interactable = false;
            Return.interactable = false;
        }
        if (Input.GetButton("Cancel"))
        {
            levelLoad levelLoadInstance = this.gameObject.GetComponent<levelLoad>();
            levelLoadInstance.returnToMenu();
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
