/*
 * Builds a single-player grid of hex objects, deals each a random colour and seeds corner (0,0) as
 * the player's region. Each CheckForColor paints the region with the chosen colour, then repeats
 * neighbour passes that add any adjacent cell already of that colour. ScorePoints then counts the
 * region, adds a point if it grew, and sets gameOver.gameWon once the region covers every cell not
 * counted in nullHex. Region membership lives in each cell's ColorSetter.isSelected, so all passes
 * read and write the board through those components.
 */
using UnityEngine;

public class hexRenderer : MonoBehaviour 
{


  public GameObject HEX;
  public Vector2 startPosition = new Vector2( -2f, 2f);

  public Vector2 hexScale = new Vector2( 1.0f, 1.0f);

	public int maxScore = 20;
	public float xDistance = .364f;
	public float yDistance = .22f;
	public float verticalDistance = .424f;

	public int yLimit = 12;
	public int xLimit = 12;
	
	private GameObject[,] hexArray;
	
	private int lastSelection = 0;
	public int score = 0;
	public int nullHex = 0;
	
	/// <summary>
	/// Alternates between 0 and 1 at every placed cell and is never reset, so with an even xLimit
	/// every row starts at 0.
	/// </summary>
	private int swt = 0;
	
	private float xRender;
	private float yRender;

	public bool chalangeMode = false;
	
	private int variableX;
	private int variableY;
	private bool grew;
	
		void Start ()
		{
		
		int colorSchemeValue = PlayerPrefs.GetInt("colorScheme", 0);
		int drawEdgesValue = PlayerPrefs.GetInt("drawEdges", 1);
		// The prefab index is 1 when the two stored settings differ and 0 when they match; values
		// other than 0 or 1 leave HEX as assigned in the inspector.
		if (colorSchemeValue == 0 && drawEdgesValue == 1)
		{
		HEX = gameObject.GetComponent<setOptions>().hexColors[1];
		}
		else if (colorSchemeValue == 0 && drawEdgesValue == 0)
		{
		HEX = gameObject.GetComponent<setOptions>().hexColors[0];
		}
		else if (colorSchemeValue == 1 && drawEdgesValue == 0)
		{
		HEX = gameObject.GetComponent<setOptions>().hexColors[1];
		}
		else if (colorSchemeValue == 1 && drawEdgesValue == 1)
		{
		HEX = gameObject.GetComponent<setOptions>().hexColors[0];
		}
				
		hexArray = new GameObject [xLimit,yLimit];
				
		int x = 0;
		int y = 0;
		
		xRender = startPosition.x;
		yRender = startPosition.y;	
				
		for (y = 0; y < yLimit; y++)
		{
				// x is declared outside the loop and reset to 0 after each row, so every row
				// starts at column 0; every grid scan in this class follows the same pattern.
				for (; x < xLimit; x++)
			{	
				// Each step moves right by xDistance and alternately down and up by yDistance, so
				// even columns sit higher than odd ones, which is the layout the neighbour offsets
				// in CalculateEcuations assume. With 12 columns the six downs and six ups cancel,
				// and each row then drops verticalDistance from where it began.
				if (swt == 0)
				{
				hexArray[x,y] = (GameObject)Instantiate(HEX,new Vector2(xRender,yRender), transform.rotation);
			
				xRender += xDistance;
				yRender = yRender - yDistance;
				swt = 1;
				}
				else 
				{
				hexArray[x,y] = (GameObject)Instantiate(HEX,new Vector2(xRender,yRender ), transform.rotation);
			
				xRender += xDistance;
				yRender = yRender + yDistance;
				swt = 0;
				}	
				if (chalangeMode == true)
				{
				// Random.Range with integers excludes its upper bound, so colour 0 is never dealt.
				// Challenge mode draws 1 to Length - 1 and normal mode draws 1 to Length - 2; with
				// six colours, that is 1 to 5 against 1 to 4.
				hexArray[x,y].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[x,y].GetComponent<ColorSetter>().hexColors.Length );
				}
				else 
				{
				hexArray[x,y].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[x,y].GetComponent<ColorSetter>().hexColors.Length - 1 );
				}
				hexArray[x,y].transform.localScale = hexScale;
			}
				xRender = startPosition.x;
				yRender = yRender - verticalDistance;
				x = 0;
		}
		// Seeded before the void count below, so the starting corner is always selected, whatever
		// colour it was dealt, and never counted as void.
		hexArray[0,0].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[0,0].GetComponent<ColorSetter>().isSelected = true;	
		// Only in challenge mode does Start take the void count; otherwise nullHex keeps its field
		// value.
		if (chalangeMode == true)
		{
		hexArray[1,0].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[1,0].GetComponent<ColorSetter>().hexColors.Length - 1); // X = 2, Y = 1
		hexArray[0,1].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[0,1].GetComponent<ColorSetter>().hexColors.Length - 1); // X = 1, Y = 2
		hexArray[xLimit - 2,  yLimit - 1].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[xLimit - 2, yLimit - 1].GetComponent<ColorSetter>().hexColors.Length - 1); // X = max + 2, Y = max
		hexArray[xLimit - 1,  yLimit - 2].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[xLimit - 1, yLimit - 2].GetComponent<ColorSetter>().hexColors.Length - 1); // X = max, Y = max - 2
		calculateNullHex();
		}
						
		}
		
	/// <summary>
	/// sentColor is used as given; if it equals the region's current colour, no neighbour can join,
	/// because the last flood already took every adjacent cell of that colour, and no point is
	/// scored.
	/// </summary>
	public void CheckForColor (int sentColor)
		{
		int x = 0;
		int y = 0;
		
		int selection = 0;
			
	for (y = 0; y < yLimit; y++)
		{
		for (; x < xLimit; x++)
			{	
			if (hexArray[x,y].GetComponent<ColorSetter>().isSelected == true)
				{
				hexArray[x,y].GetComponent<ColorSetter>().selectedColor = sentColor;
				selection++;
				}
			}
				x = 0;
				
		}
		// Each pass grows the region only one or two cells per row scan, so passes repeat until one
		// adds no cell.
		do
		{
		grew = false;
		CalculateEcuations (sentColor);
		}
		while (grew);
	
	ScorePoints();
	}
	
	private void CalculateEcuations (int sentColor)
	{
	
	int x = 0;
	
		for (int y = 0; y < yLimit; y++)
		{
			for (; x < xLimit; x++)
			{
				if(hexArray[x,y].GetComponent<ColorSetter>().isSelected == true)	
				{
				// Even columns reach rows y - 1 and y on each side, and odd columns reach rows y
				// and y + 1. CheckVariable drops offsets that fall off the board, so (0,0) reaches
				// only (1,0) and (0,1).
				if (x % 2 ==0)
				{
							variableX = x;
							variableY = y - 1;
							CheckVariable ( variableX,  variableY,  sentColor);
							variableX = x + 1;
							variableY = y - 1;
							CheckVariable ( variableX,  variableY,  sentColor);
							variableX = x + 1;
							variableY = y;
							CheckVariable ( variableX,  variableY,  sentColor);
							variableX = x;
							variableY = y + 1;
							CheckVariable ( variableX,  variableY,  sentColor);
							variableX = x - 1;
							variableY = y;
							CheckVariable ( variableX,  variableY,  sentColor);	
							variableX = x - 1;
							variableY = y - 1;
							CheckVariable ( variableX,  variableY,  sentColor);
							
				}
				if (x % 2 != 0)
				{
							variableX = x;
							variableY = y - 1;
							CheckVariable ( variableX,  variableY,  sentColor);
							variableX = x + 1;
							variableY = y;
							CheckVariable ( variableX,  variableY,  sentColor);
							variableX = x + 1;
							variableY = y + 1;
							CheckVariable ( variableX,  variableY,  sentColor);
							variableX = x;
							variableY = y + 1;
							CheckVariable ( variableX,  variableY,  sentColor);
							variableX = x - 1;
							variableY = y + 1;
							CheckVariable ( variableX,  variableY,  sentColor);
							variableX = x - 1;
							variableY = y;
							CheckVariable ( variableX,  variableY,  sentColor);	
				}
				
			}
		}
				x = 0;
				
		}	
		
	}
	
	/// <summary>
	/// A cell joins only if it lies on the board, already holds sentColor and is not yet in the
	/// region. Setting grew makes CheckForColor run another pass, and since each such pass adds a
	/// cell, there are at most xLimit * yLimit passes.
	/// </summary>
	private void CheckVariable (int varX, int varY, int sentColor)
	{
		if  (varX >= 0 && varX < xLimit && varY >= 0 && varY < yLimit)
		{
			if (hexArray[varX,varY].GetComponent<ColorSetter>().selectedColor == sentColor && hexArray[varX,varY].GetComponent<ColorSetter>().isSelected == false)
			{
			
				hexArray[varX,varY].GetComponent<ColorSetter>().isSelected = true;
				grew = true;
			}
		}
	}
	
	private void ScorePoints()
		{
		int x = 0;
		int y = 0;
		
		int currentSelection = 0;
		
		for (y = 0; y < yLimit; y++)
		{
					
			for (; x < xLimit; x++)
			{	
			if (hexArray[x,y].GetComponent<ColorSetter>().isSelected == true)
			{
				currentSelection++;
			}
			}
				x = 0;
				
		}	
		
		// A move earns one point however many cells it adds, and none when nothing joins.
		if (currentSelection  > lastSelection && score <= maxScore)
		{
		score++;
		}
		
		lastSelection = currentSelection;
		
		// Example: a 12 by 12 board with 5 void cells is won when the region holds 139 cells.
		if (currentSelection  == xLimit * yLimit - nullHex)
		{
		gameOver gameOverInstance = gameObject.GetComponent<gameOver>();
		gameOverInstance.gameWon = true;
		}
		}
	
	public void resetBoard()
	{
	int x = 0;
	
		for (int y = 0; y < yLimit; y++)
		{
			for (; x < xLimit; x++)
			{
			if (chalangeMode == true)
				{
				hexArray[x,y].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[x,y].GetComponent<ColorSetter>().hexColors.Length );
				}
				else 
				{
				hexArray[x,y].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[x,y].GetComponent<ColorSetter>().hexColors.Length - 1 );
				}
			hexArray[x,y].GetComponent<ColorSetter>().isSelected = false;
			}
				x = 0;				
				
		}
	score = 0;
	
	lastSelection = 0;
	
	hexArray[0,0].GetComponent<ColorSetter>().selectedColor = 0;
	hexArray[0,0].GetComponent<ColorSetter>().isSelected = true;
	
	// As in Start, the cells beside both corners are rerolled without the void colour.
	if (chalangeMode == true)
	{
	hexArray[1,0].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[1,0].GetComponent<ColorSetter>().hexColors.Length - 1);
	hexArray[0,1].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[0,1].GetComponent<ColorSetter>().hexColors.Length - 1);
	hexArray[xLimit - 2,  yLimit - 1].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[xLimit - 2, yLimit - 1].GetComponent<ColorSetter>().hexColors.Length - 1);
	hexArray[xLimit - 1,  yLimit - 2].GetComponent<ColorSetter>().selectedColor  = Random.Range(1, hexArray[xLimit - 1, yLimit - 2].GetComponent<ColorSetter>().hexColors.Length - 1);
	}
	
	// The new colours hold new void cells, so the win test needs them counted again.
	calculateNullHex();
	}
	
	/// <summary>
	/// Recounts from zero on every call, so calling it after resetBoard rerolls the colours
	/// replaces the old count instead of adding to it.
	/// </summary>
	void calculateNullHex()
	{
	int x = 0;
	
	nullHex = 0;
	
	for (int y = 0; y < yLimit; y++)
		{
			for (; x < xLimit; x++)
			{
			if (hexArray[x,y].GetComponent<ColorSetter>().selectedColor == 9)
				{
				nullHex ++;
				}
			}
				x = 0;		
			}
	}
	
}
