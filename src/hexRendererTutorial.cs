/*
 * Builds a grid of hex tiles and grows a selection outward from the top-left tile, one picked
 * colour at a time. Start instantiates xLimit by yLimit copies of HEX in a zigzag layout, gives
 * each a random colour through its ColorSetter, and seeds (0,0) as the only selected tile. Each
 * CheckForColor call repaints the selection to the picked colour, grows it over connected tiles of
 * that colour, then scores the pick and checks for a full board. When every tile not counted in
 * nullHex is selected, it plays the end sound and loads the scene at levelLoad. resetBoard rerolls
 * the same tiles in place.
 */
using UnityEngine;

public class hexRendererTutorial : MonoBehaviour {

	public GameObject HEX;
	/// <summary>
	/// Indexed [column, row]; filled once in Start and read by every other method, all of which
	/// assume every cell holds a tile.
	/// </summary>
	private GameObject[,] hexArray;
	// Starts at the one seeded hex, so only a move that grows the selection scores.
	public int lastSelection = 1;
	public int score;
	public int levelLoad;
	/// <summary>
	/// Number of tiles holding colour 9, recounted by calculateNullHex; the win check subtracts it
	/// from the tile total.
	/// </summary>
	public int nullHex;
	
	/// <summary>
	/// Zigzag phase: 0 places a tile at the row baseline, 1 places it yDistance lower. It is not
	/// reset per row, and with the default 12 columns each row ends back on 0.
	/// </summary>
	private int swt;
	private float xRender;
	private float yRender;
	
	public Vector2 startPosition = new Vector2(-2,2);
	public Vector2 hexScale = new Vector2(1,1);
	/// <summary>
	/// Horizontal step between columns; yDistance is the up or down offset between neighbouring
	/// columns, and verticalDistance is the step between rows.
	/// </summary>
	public float xDistance = 0.364f;
	public float yDistance = 0.22f;
	public float verticalDistance = 0.424f;
	
	public int yLimit = 12;
	public int xLimit = 12;
	
	//Magic Points
	public bool chalangeMode;
	/// <summary>
	/// Scratch coordinates for the neighbour being tested in CalculateEcuations; they carry nothing
	/// between calls.
	/// </summary>
	private int variableX;
	private int variableY;
	/// <summary>
	/// Set by CheckVariable when a tile joins the selection; CheckForColor clears it before each
	/// pass and repeats while it is set.
	/// </summary>
	private bool grew;
	
	// Use this for initialization
	void Start () {
		// The array size is fixed here, and every later loop reads xLimit and yLimit again, so
		// those fields must keep these values.
		hexArray = new GameObject[xLimit, yLimit];
		
		int x = 0;
		int y = 0;
		
		xRender = startPosition.x;
		yRender = startPosition.y;
		
		for(y = 0; y < yLimit; y++){
			for(x = 0; x < xLimit; x++){
				//Lógica para definir y renderizar las hexagonos.
				if(swt == 0){					
					// Trace from (-2,2) with the defaults: tile 0 lands at (-2,2), tile 1 at
					// (-1.636,1.78), tile 2 at (-1.272,2.0), so odd columns sit yDistance lower
					// than even ones.
					hexArray[x,y] = (GameObject) Instantiate(HEX, new Vector2(xRender, yRender),transform.rotation);
					xRender += xDistance;
					yRender -= yDistance;
					swt = 1;
				}else{					
					hexArray[x,y] = (GameObject) Instantiate(HEX, new Vector2(xRender, yRender), transform.rotation);
					xRender += xDistance;
					yRender += yDistance;
					swt = 0;
				}
				
				// Randomizar el color inicial de los hexagonos
				if(chalangeMode == true){
					// Integer Random.Range excludes its upper bound, so colours run from 1 to
					// hexColors.Length - 2, and 0 is never rolled.
					hexArray[x,y].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[x,y].GetComponent<ColorSetter>().hexColors.Length - 1);
				}else{
					hexArray[x,y].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[x,y].GetComponent<ColorSetter>().hexColors.Length - 1);
				}
				
				//Set Hexagon Scale
				hexArray[x,y].transform.localScale = hexScale;
			}
			
			// Back to the left edge and one row down; after an even number of columns, yRender is
			// already back at the row baseline.
			xRender = startPosition.x;
			yRender -= verticalDistance;
			x = 0;	
		}
		
		// The fixed indices below need at least 6 columns and 5 rows.
		if(chalangeMode == true){
			//Pieces Magicas
			hexArray[1,0].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[1,0].GetComponent<ColorSetter>().hexColors.Length - 1);
			hexArray[0,1].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[0,1].GetComponent<ColorSetter>().hexColors.Length - 1);
			// These fixed tiles get colour 9, which calculateNullHex counts and the win check
			// leaves out.
			hexArray[3,1].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[2,1].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[1,4].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[2,4].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[5,2].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[4,4].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[xLimit - 2, yLimit - 1].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[xLimit - 2, yLimit - 1].GetComponent<ColorSetter>().hexColors.Length - 1);
			hexArray[xLimit - 1, yLimit - 2].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[xLimit - 1, yLimit - 2].GetComponent<ColorSetter>().hexColors.Length - 1);
		}
		
		hexArray[0,0].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[0,0].GetComponent<ColorSetter>().isSelected = true;
		
		// Must run after every colour assignment above, including the challenge overrides.
		calculateNullHex();
	}
	
	/// <summary>
	/// Recolouring the whole selection first means the flood tests neighbours against the
	/// selection's new colour.
	/// </summary>
	public void CheckForColor(int sentColor){
		int xPos = 0;
		int yPos = 0;
		int sum = 0;
		
		for(yPos = 0; yPos < yLimit; yPos++){
			for(xPos = 0; xPos < xLimit; xPos++){
				if(hexArray[xPos, yPos].GetComponent<ColorSetter>().isSelected == true){
					hexArray[xPos, yPos].GetComponent<ColorSetter>().selectedColor = sentColor;
					
					sum += 1;
				}
			}
			xPos = 0;
		}
		// A pass only adds same-colour neighbours of hexes already selected. Repeating it until one
		// adds nothing lets one pick reach every match connected to the selection.
		do{
			grew = false;
			CalculateEcuations(sentColor);
		}while(grew);
		
		ScorePoints();
	}
	
	//Calcular la posición de cada Hexagono, Crear Ecuaciones e interactuar.
	private void CalculateEcuations(int sentColor){
		// One pass tests the six neighbours of each selected tile. Offsets depend on column parity
		// because odd columns sit lower; for example, even tile (2,3) checks (2,2), (3,2), (3,3),
		// (2,4), (1,3) and (1,2).
		int xPos = 0;
		int yPos = 0;
		
		for(yPos = 0; yPos < yLimit; yPos++){
			for(xPos = 0; xPos < xLimit; xPos++){
				// A tile selected earlier in this same scan is expanded when the scan reaches it,
				// so one pass can reach past direct neighbours.
				if(hexArray[xPos, yPos].GetComponent<ColorSetter>().isSelected == true){
					
					//*Posiciones Pares
					if(xPos % 2 == 0){
						
						//Upper Hexagon Position
						variableX = xPos;
						variableY = yPos - 1;
						
						CheckVariable(variableX, variableY, sentColor);
						
						//Upper Right Hexagon Position
						variableX = xPos + 1;
						variableY = yPos - 1;
						
						CheckVariable(variableX, variableY, sentColor);
						
						//Lower Right Hexagon Position
						variableX =	xPos + 1;
						variableY = yPos;
						
						CheckVariable(variableX, variableY, sentColor);
									
						//Lower Hexagon Position
						variableX =	xPos;
						variableY =	yPos + 1;
						
						CheckVariable(variableX, variableY, sentColor);
						
						//Lower Left Hexagon Position
						variableX = xPos - 1;
						variableY = yPos;
						
						CheckVariable(variableX, variableY, sentColor);
						
						//Upper Left Hexagon Position
						variableX = xPos - 1;
						variableY = yPos - 1;
						
						CheckVariable(variableX, variableY, sentColor);
						
					}
					
					//*Posiciones Impares
					if(xPos % 2 != 0){
					
						//Upper Hexagon Position
						variableX = xPos;
						// For odd tile (3,3) the neighbours are (3,2), (4,3), (4,4), (3,4), (2,4)
						// and (2,3): the side neighbours are one row lower than for even columns.
						variableY = yPos - 1;
						
						CheckVariable(variableX, variableY, sentColor);
						
						//Upper Right Hexagon Position
						variableX = xPos + 1;
						variableY = yPos;
						
						CheckVariable(variableX, variableY, sentColor);
						
						//Lower Right Hexagon Position
						variableX =	xPos + 1;
						variableY =	yPos + 1;
						
						CheckVariable(variableX, variableY, sentColor);
									
						//Lower Hexagon Position
						variableX =	xPos;
						variableY =	yPos + 1;
						
						CheckVariable(variableX, variableY, sentColor);
						
						//Lower Left Hexagon Position
						variableX = xPos - 1;
						variableY = yPos + 1;
						
						CheckVariable(variableX, variableY, sentColor);
						
						//Upper Left Hexagon Position
						variableX = xPos - 1;
						variableY = yPos;
						
						CheckVariable(variableX, variableY, sentColor);						
						
					}
				}
			}
			xPos = 0;
		}
	}
	
		
	private void CheckVariable(int varX, int varY, int sentColor){
		// The bounds tests come first, so && stops before indexing off the board, as with (0,-1)
		// from the top row.
		if(varX >= 0 && varX < xLimit && 
			varY >= 0 && varY < yLimit && 
				hexArray[varX, varY].GetComponent<ColorSetter>().selectedColor == sentColor &&
					hexArray[varX, varY].GetComponent<ColorSetter>().isSelected == false)
				{
					hexArray[varX, varY].GetComponent<ColorSetter>().isSelected = true;
					// Only unselected tiles reach here, so grew marks real growth and the repeat
					// loop in CheckForColor ends.
					grew = true;
		}
	}
	
	/// <summary>
	/// Counts the selection after a pick: growing from 1 to 5 tiles adds one point and sets
	/// lastSelection to 5, while a pick that adds nothing scores nothing.
	/// </summary>
	private void ScorePoints(){
		int x = 0;
		int y = 0;
		int currentSelection = 0;
		
		for(y = 0; y < yLimit; y++){
			for(x = 0; x < xLimit; x++){
				if(hexArray[x, y].GetComponent<ColorSetter>().isSelected == true){
					currentSelection++;
				}
			}
			x = 0;
		}
		
		if(currentSelection > lastSelection){
			score++;
			
		}
		
		lastSelection = currentSelection;
		
		// Win check: on a 12 by 12 board with 6 colour-9 tiles, 138 selected tiles are needed.
		if(currentSelection == (xLimit * yLimit) - nullHex){
			// Needs cameraAnimator on the main camera and soundControllerTutorial on this object;
			// setting finished stops further pick sounds.
			Camera.main.GetComponent<cameraAnimator>().targetX = 7;
			soundControllerTutorial sound = gameObject.GetComponent<soundControllerTutorial>();
			sound.finished = true;
			sound.gameOverSound();
			// Invoke looks the method up by name, so renaming loadNextTutorial breaks this delayed
			// load.
			Invoke("loadNextTutorial", 0.5f);
		}
		
	}
	
	public void loadNextTutorial(){
		Application.LoadLevel(levelLoad);
	}
	
	/// <summary>
	/// Clears every selection, re-seeds (0,0), keeps the corners open and counts the null hexes of the
	/// new colours again.
	/// </summary>
	public void resetBoard(){
		int x = 0;
		int y = 0;
		
		for(y = 0; y < yLimit; y++){
			for(x = 0; x < xLimit; x++){
				if(chalangeMode == true){
					// In challenge mode the roll reaches hexColors.Length - 1, one higher than in
					// Start; the corner neighbours below are rolled again from the narrower range.
					hexArray[x,y].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[x,y].GetComponent<ColorSetter>().hexColors.Length);
				}else{
					hexArray[x,y].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[x,y].GetComponent<ColorSetter>().hexColors.Length - 1);
				}
				hexArray[x,y].GetComponent<ColorSetter>().isSelected = false;
				
			}
			x = 0;
		}
		
		score = 0;
		// Matches the single re-seeded tile, so the next growing pick scores.
		lastSelection = 1;
		
		hexArray[0,0].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[0,0].GetComponent<ColorSetter>().isSelected = true;
		
		// As in Start, the hexes beside both corners never hold the null colour.
		if(chalangeMode == true){
			hexArray[1,0].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[1,0].GetComponent<ColorSetter>().hexColors.Length - 1);
			hexArray[0,1].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[0,1].GetComponent<ColorSetter>().hexColors.Length - 1);
			hexArray[xLimit - 2, yLimit - 1].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[xLimit - 2, yLimit - 1].GetComponent<ColorSetter>().hexColors.Length - 1);
			hexArray[xLimit - 1, yLimit - 2].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[xLimit - 1, yLimit - 2].GetComponent<ColorSetter>().hexColors.Length - 1);
		}
		
		calculateNullHex();
	}
	
	private void calculateNullHex(){
		int x = 0;
		int y = 0;
		
		// Zeroed first, so a recount from resetBoard does not add to the old total.
		nullHex = 0;
		
		for(y = 0; y < yLimit; y++){
			for(x = 0; x < xLimit; x++){
				if(hexArray[x, y].GetComponent<ColorSetter>().selectedColor == 9){
					nullHex +=1;
				}
			}
			x = 0;
		}
	}
}
