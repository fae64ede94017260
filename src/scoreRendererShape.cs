/*
 * At start, builds a grid of Square objects, yLimit rows of xLimit (2×10 by default), and shows
 * score progress by switching each cell's ColorSetter index between 0 and 1. setScore lights one
 * cell per point, and resetScore sets every cell back to 0.
 */
using UnityEngine;

public class scoreRendererShape : MonoBehaviour
{
	public GameObject Square;
	public Vector2 startPosition = new Vector2(-1.575f, 4);
	
	private GameObject[] scoreArray;
	public int scoreLimit = 20;
	
	private int score;
	
	private float xDistance = 0.35f;
	private float yDistance = 0.27f;
	
	public int yLimit = 2;
	public int xLimit = 10;
	
	private float xRender;
	private float yRender;

	void Start() 
	{
		// The array has scoreLimit slots but the loops fill yLimit*xLimit cells, so scoreLimit
		// must be at least that product.
		scoreArray = new GameObject[scoreLimit];
		
		int i = 0;
		int j= 0;
		int k = 0;

		xRender = startPosition.x;
		yRender = startPosition.y;
		
		for(j= 0;j < yLimit ;j++)
		{
			for(i= 0;i < xLimit ;i++)
			{
				// Cells run left to right from startPosition, 0.35 apart, and each row sits 0.27
				// lower. Since k counts row by row, cell 12 is row 1, column 2.
				scoreArray[k] =  Instantiate(Square, new Vector2(xRender,yRender), transform.rotation) as GameObject;

				xRender += xDistance;
				
				scoreArray[k].GetComponent<ColorSetter>().selectedColor = 0;
				k++;
			}

			xRender = startPosition.x;
			yRender -= yDistance;
			i=0;
		}
	}

	
	
	public void setScore()
	{
		score = GetComponent<hexRendererShape>().score;
		
		// A score of 1 lights index 0. A score of 0 or one above the array size falls outside the
		// array.
		scoreArray[score-1].GetComponent<ColorSetter>().selectedColor = 1;
	}

	public void resetScore()
	{
		int i = 0;
		int j= 0;
		int k= 0;
		
		for(j= 0;j < yLimit ;j++)
		{
			for(i= 0;i < xLimit ;i++)
			{
				scoreArray[k].GetComponent<ColorSetter>().selectedColor = 0;
				k++;
			}
			i=0;
		}
	}
}
