/*
 * Lays out scoreLimit squares in yLimit rows of xLimit columns, all colour 0. setScore lights the
 * square for the single-player score in colour 1 and leaves earlier squares lit, so the strip
 * fills as points rise, and resetScore turns every square back to 0.
 */
using UnityEngine;

public class scoreRenderer : MonoBehaviour 
{

  public GameObject Square;
  public Vector2 startPosition = new Vector2( -1.575f, 4f);
  
  public int scoreLimit = 20;
  
	float xDistance = .35f;
	float yDistance = .27f;
	
	public int yLimit = 2;
	public int xLimit = 10;
	
	private GameObject[] scoreArray;
	
	private int score= 0;
	
	private float xRender;
	private float yRender;	
	
	void Start ()
		{
		// Both loops index this array with a running counter, so xLimit times yLimit must not
		// exceed scoreLimit; the defaults give 2 times 10 = 20.
		scoreArray = new GameObject [scoreLimit];
		
		int x = 0;
		int y = 0;
		int i = 0;
		
		xRender = startPosition.x;
		yRender = startPosition.y;
		
		
		for (y = 0; y < yLimit; y++)
		{
				for (; x < xLimit; x++)
			{	
				
				scoreArray[ i] = (GameObject)Instantiate(Square,new Vector2(xRender,yRender), transform.rotation);
			
				xRender += xDistance;
				
				scoreArray[i].GetComponent<ColorSetter>().selectedColor  = 0;
				i++;	
					
			}
				
				xRender = startPosition.x;
				yRender = yRender - yDistance;
				x = 0;
		}	
		}
		
		public void setScore ()
		{
		score = gameObject.GetComponent<hexRenderer>().score;
		// A score of 1 lights index 0, so this needs a score from 1 to scoreLimit.
		scoreArray[score -1].GetComponent<ColorSetter>().selectedColor  = 1;
		
		}
		public void resetScore ()
		{
		int x = 0;
		int y = 0;
		int i = 0;
		
				
		for (y = 0; y < yLimit; y++)
		{
				for (; x < xLimit; x++)
			{	
				
				
				scoreArray[ i].GetComponent<ColorSetter>().selectedColor  = 0;
				i++;
					
			}
			
				x = 0;
				
		}
		}}
