/*
 * Runs the two-player board: player 1 grows a region from corner (0,0), tracked in isSelected, and
 * player 2 grows one from the opposite corner, tracked in isSelected2. CheckForColor and
 * CheckForColor2 each accept a colour only if it differs from both players' last colours. An
 * accepted move repaints that player's region, floods neighbour cells of that colour until a pass
 * adds none, scores the move and hands the turn over through currentPlayer. The game is flagged
 * won once the two regions together cover the grid, and gameOver2Player then compares selection
 * and selection2.
 */
using UnityEngine;

public class hexRenderer2Player : MonoBehaviour 
{


  public GameObject HEX;
  public Vector2 startPosition = new Vector2( -2f, 2f);

  public Vector2 hexScale = new Vector2( 1.0f, 1.0f);

	public int maxScore = 20;
	public int currentPlayer = 1;
	/// <summary>
	/// Negative and distinct, so they match no colour index the deal produces and do not block
	/// either player's first move.
	/// </summary>
	int player1LastColor = -1;
	int player2LastColor = -2;
	public float xDistance = .364f;
	public float yDistance = .22f;
	public float verticalDistance = .424f;

	public int yLimit = 12;
	public int xLimit = 12;
	
	private GameObject[,] hexArray;
	
	// Each region starts as its seeded corner, so only a move that grows it scores.
	private int lastSelection = 1;
	private int lastSelection2 = 1;
	public int score = 0;
	public int score2 = 0;
	/// <summary>
	/// Region sizes, public because gameOver2Player reads them each frame to pick the winner.
	/// </summary>
	public int selection = 0;
	public int selection2 = 0;
	
	private int swt = 0;
	
	public float xRender;
	public float yRender;

	public bool chalangeMode = false;
	
	private int variableX;
	private int variableY;
	private bool grew;
	
	
	void Start ()
		{
		
		int colorSchemeValue = PlayerPrefs.GetInt("colorScheme", 0);
		int drawEdgesValue = PlayerPrefs.GetInt("drawEdges", 1);
		if (colorSchemeValue == 0 && drawEdgesValue == 1)
		{
		HEX = gameObject.GetComponent<setOptions2Player>().hexColors[1];
		}
		else if (colorSchemeValue == 0 && drawEdgesValue == 0)
		{
		HEX = gameObject.GetComponent<setOptions2Player>().hexColors[0];
		}
		else if (colorSchemeValue == 1 && drawEdgesValue == 0)
		{
		HEX = gameObject.GetComponent<setOptions2Player>().hexColors[1];
		}
		else if (colorSchemeValue == 1 && drawEdgesValue == 1)
		{
		HEX = gameObject.GetComponent<setOptions2Player>().hexColors[0];
		}
				
		hexArray = new GameObject [xLimit,yLimit];
				
		int x = 0;
		int y = 0;
		
		xRender = startPosition.x;
		yRender = startPosition.y;
		
	
				
		// Grid placement and colour deal match the single-player board, including the zigzag the
		// neighbour offsets rely on; no void count is taken here, so the win test below needs
		// every cell.
		for (y = 0; y < yLimit; y++)
		{
				for (; x < xLimit; x++)
			{	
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
		hexArray[0,0].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[0,0].GetComponent<ColorSetter>().isSelected = true;
		
		// Player 2's seed uses isSelected2, so the two regions never share a flag, and each scan
		// below reads only its own player's flag.
		hexArray[xLimit - 1,  yLimit - 1].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[xLimit - 1,  yLimit - 1].GetComponent<ColorSetter>().isSelected2 = true;
						
		}
		
	public void CheckForColor (int sentColor)
		{
		
		// Rejecting player 2's last colour keeps the regions apart: after player 2 moves, its
		// whole region holds that colour, so player 1's flood cannot enter it. Rejecting player
		// 1's own last colour refuses a move that could add no cell. A rejected colour changes
		// nothing, and the turn stays with player 1.
		if( player2LastColor != sentColor)
		{
			if ( sentColor!= player1LastColor)
			{
			int x = 0;
			int y = 0;
		
			selection = 0;
			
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
		
			// Passes repeat as in single player until one adds no cell.
			do
			{
			grew = false;
			CalculateEcuations (sentColor);
			}
			while (grew);
			// ScorePoints reads selection2 as left by player 2's last move, so the win test sees
			// both current sizes.
			ScorePoints();
			player1LastColor = sentColor;

			// currentPlayer changes only on an accepted move; butonController2Player reads it
			// every frame to switch button sets.
			currentPlayer = 2;
			}
		}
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
				// Same offsets as the single-player board: even columns reach rows y - 1 and y on
				// each side, and odd columns reach rows y and y + 1.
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
	/// Checks only player 1's flag; a cell of player 2's region never matches here, because it
	/// holds player2LastColor, which sentColor cannot equal.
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
		selection = 0;
		
		for (y = 0; y < yLimit; y++)
		{
					
			for (; x < xLimit; x++)
			{	
			if (hexArray[x,y].GetComponent<ColorSetter>().isSelected == true)
			{
				selection++;
			}
			}
				x = 0;
				
		}	
		
		// One point per move that grows the region; because lastSelection starts at 1, a first
		// move that adds no cell scores nothing.
		if (selection > lastSelection)
		{
		score++;
		}
		
		lastSelection = selection;
		
		// Example: on a 12 by 12 board the game ends when the two regions hold 144 cells between
		// them, such as 80 and 64.
		if (selection + selection2 == xLimit * yLimit )
		{
			gameOver2Player gameOverInstance = gameObject.GetComponent<gameOver2Player>();
			
			gameOverInstance.gameWon = true;
		}
		}
		
		public void CheckForColor2 (int sentColor)
		{
		// Mirror of CheckForColor for player 2, using isSelected2, CalculateEcuations2 and
		// ScorePoints2, and handing the turn back to player 1.
		if ( sentColor!= player1LastColor && sentColor!= player2LastColor)
		{
			int x = 0;
			int y = 0;
		
			selection2 = 0;
			for (y = 0; y < yLimit; y++)
				{
				for (; x < xLimit; x++)
					{	
						if (hexArray[x,y].GetComponent<ColorSetter>().isSelected2 == true)
						{
							hexArray[x,y].GetComponent<ColorSetter>().selectedColor = sentColor;
							selection2++;
						}
				}
							x = 0;		
			}
		
			do
			{
			grew = false;
			CalculateEcuations2 (sentColor);
			}
			while (grew);
		
			ScorePoints2();
			player2LastColor = sentColor;
			
			currentPlayer = 1;
			}
		}
	
	private void CalculateEcuations2 (int sentColor)
	{
	
	int x = 0;
	for (int y = 0; y < yLimit; y++)
		{
			for (; x < xLimit; x++)
			{
				if(hexArray[x,y].GetComponent<ColorSetter>().isSelected2 == true)	
				{
				if (x % 2 ==0)
				{
							variableX = x;
							variableY = y - 1;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							variableX = x + 1;
							variableY = y - 1;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							variableX = x + 1;
							variableY = y;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							variableX = x;
							variableY = y + 1;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							variableX = x - 1;
							variableY = y;
							CheckVariable2 ( variableX,  variableY,  sentColor);	
							variableX = x - 1;
							variableY = y - 1;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							
				}
				if (x % 2 != 0)
				{
							variableX = x;
							variableY = y - 1;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							variableX = x + 1;
							variableY = y;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							variableX = x + 1;
							variableY = y + 1;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							variableX = x;
							variableY = y + 1;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							variableX = x - 1;
							variableY = y + 1;
							CheckVariable2 ( variableX,  variableY,  sentColor);
							variableX = x - 1;
							variableY = y;
							CheckVariable2 ( variableX,  variableY,  sentColor);	
				}
	
			}
			}
				x = 0;
				
			}	
		
		}
		
	
	private void CheckVariable2 (int varX, int varY, int sentColor)
	{
		if  (varX >= 0 && varX < xLimit && varY >= 0 && varY < yLimit)
		{
			// Same join rule for player 2 on isSelected2; player 1's region is kept out by the
			// same colour rule.
			if (hexArray[varX,varY].GetComponent<ColorSetter>().selectedColor == sentColor && hexArray[varX,varY].GetComponent<ColorSetter>().isSelected2 == false)
			{
			
				hexArray[varX,varY].GetComponent<ColorSetter>().isSelected2 = true;
				grew = true;
			}
		}
	}
	
	private void ScorePoints2()
		{
		int x = 0;
		int y = 0;
		
		selection2 = 0;
		
		for (y = 0; y < yLimit; y++)
		{
					
			for (; x < xLimit; x++)
			{	
			if (hexArray[x,y].GetComponent<ColorSetter>().isSelected2 == true)
			{
				selection2++;
			}
			}
				x = 0;
				
		}	
		
		// lastSelection2 starts at 1 for player 2's one-cell seed, so scoring works as it does for
		// player 1.
		if (selection2  > lastSelection2)
		{
		score2++;
		}
		
		lastSelection2 = selection2 ;
		if (selection + selection2  == xLimit * yLimit)
			{
			gameOver2Player gameOverInstance = gameObject.GetComponent<gameOver2Player>();
			gameOverInstance.gameWon = true;
		    }
		}
	
	/// <summary>
	/// Puts every turn and scoring field back to its starting value, including the negative last
	/// colours, so the next game starts with player 1 and unrestricted colours; selection and
	/// selection2 stay 0 until the next move recounts them.
	/// </summary>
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
			hexArray[x,y].GetComponent<ColorSetter>().isSelected2 = false;
			}
				x = 0;				
				
		}
		score = 0;
		score2 = 0;
		lastSelection = 1;
		lastSelection2 = 1;
		currentPlayer = 1;
		player1LastColor = -1;
		player2LastColor = -2;
		selection = 0;
		selection2 = 0;
		
	hexArray[0,0].GetComponent<ColorSetter>().selectedColor = 0;
	hexArray[0,0].GetComponent<ColorSetter>().isSelected = true;
	
	hexArray[xLimit - 1,  yLimit - 1].GetComponent<ColorSetter>().selectedColor = 0;
	hexArray[xLimit - 1,  yLimit - 1].GetComponent<ColorSetter>().isSelected2 = true;
	}
}
