/*
 * Each frame reads the turn from hexRenderer2Player and the end flag from gameOver2Player. It then
 * enables only the current player's colour buttons and sets the two indicator hexes so the mover's
 * shows colour 0 and the other colour 1. After the game ends, both button sets are disabled and
 * Retry and Return are enabled, and Cancel sends the game back to the menu.
 */
using UnityEngine;

using UnityEngine.UI;


public class butonController2Player : MonoBehaviour 
{
	
	/// <summary>
	/// Every loop below runs up to buttonSize, so it must not exceed the length of either button
	/// array.
	/// </summary>
	public int buttonSize = 8;
  	public Button[] colorButtons = new Button[8];
  	public Button[] colorButtons2 = new Button[8];
	public Button Retry;
	public Button Return;
	
	private int currentPlayer;
	
	public GameObject hexPlayerOne;
	public GameObject hexPlayerTwo;
	
	void Start ()
	{
	
	Retry.interactable = false;
	Return.interactable = false;
	}
	
	void Update ()
	{
	
	currentPlayer = gameObject.GetComponent<hexRenderer2Player>().currentPlayer;
	
	gameOver2Player gameOverInstance = GetComponent<gameOver2Player>();
				
	bool gameEnd = gameOverInstance.gameEnd;
	if (  currentPlayer == 1 && gameEnd == false)
	{
	colorButtonEnable();
	colorButtonDisable2();
	hexPlayerOne.GetComponent<ColorSetter>().selectedColor = 0;
	hexPlayerTwo.GetComponent<ColorSetter>().selectedColor = 1;
	}	
	else if (currentPlayer == 2 && gameEnd == false)
	{
	colorButtonEnable2();
	colorButtonDisable();
	hexPlayerOne.GetComponent<ColorSetter>().selectedColor = 1;
	hexPlayerTwo.GetComponent<ColorSetter>().selectedColor = 0;
	}
	
	if (gameEnd == true)
	{
	Retry.interactable = true;
	Return.interactable = true;
	colorButtonDisable();
	colorButtonDisable2();
	}
	else 
	{
	Retry.interactable = false;
	Return.interactable = false;
	}
	
	// GetButton is true on every frame the button is held, so returnToMenu can run several times;
	// each call sets the same state again.
	if (Input.GetButton ("Cancel"))
	{
	levelLoad2Player levelLoad2PlayerInstance = gameObject.GetComponent<levelLoad2Player>();
	levelLoad2PlayerInstance.returnToMenu();
	}
	
}
		
	public	void colorButtonEnable()
		{
		for (int i = 0; i < buttonSize; i++)
		{
		colorButtons[i].interactable = true;
		}
		
		}
		void colorButtonDisable()
		{
		for (int i = 0; i < buttonSize; i++)
		{
		colorButtons[i].interactable = false;
		}
		
		}	public	void colorButtonEnable2()
		{
		for (int i = 0; i < buttonSize; i++)
		{
		colorButtons2[i].interactable = true;
		}
		
		}
		void colorButtonDisable2()
		{
		for (int i = 0; i < buttonSize; i++)
		{
		colorButtons2[i].interactable = false;
		}
		
		}
}
