/*
 * Each frame, shows the sprite from hexColors picked by the selectedColor index.
 */
using UnityEngine;

public class ColorSetter : MonoBehaviour 
{
	public Sprite[] hexColors;
	public bool isSelected;
	public bool isSelected2;
	public int selectedColor;

	void Update () 
	{
		GetComponent<SpriteRenderer>().sprite = hexColors[selectedColor];
	}
}
