using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a grid of hexagon tiles, keeps one connected selected region that grows by colour
/// matching, and scores and reports a win on it. The shape flags are checked in the order hexagon,
/// X, insect, so if several are set only the first one counts.
/// </summary>
public class hexRendererShape : MonoBehaviour {

    //Array that keeps a registry to all the hexagons
    private GameObject[,] hexArray;

    //YLimit and Xlimit are the bounderies for the For loop
    public int yLimit = 12;
    /// <summary>
    /// The shape modes write to fixed indices. Hexagon mode needs at least 12 by 12, insect mode at
    /// least 14 by 14, and X mode at least 16 by 16. A smaller grid throws IndexOutOfRangeException
    /// in Start and resetBoard.
    /// </summary>
    public int xLimit = 12;
    //Location and Scale of the Grid

    public Vector2 startPosition = new Vector2 (-2f,2f);
    /// <summary>
    /// Applied as the localScale of every tile, so it does not change the spacing set by xDistance,
    /// yDistance and verticalDistance.
    /// </summary>
    public Vector2 hexScale = new Vector2 (1f,1f);

    /// <summary>
    /// Overwritten in Start from setOptions, so a prefab assigned in the inspector is replaced
    /// whenever the colour scheme and edge settings match one of the four cases.
    /// </summary>
    public GameObject HEX;

    //Board shapes
    public bool hexagonMode;
    public bool xshapeMode;
    /// <summary>
    /// Only read in Start, ScorePoints and resetBoard. Changing a flag mid-game changes the win
    /// count without re-voiding the board.
    /// </summary>
    public bool insectMode;

    //Switch used to alternate the height of each hexagon in a row
    private int swt;

    //Current placement of the next hexagon
    private float xRender;
    /// <summary>
    /// World position of the next tile. It is reset to startPosition.x at the start of each row and
    /// stepped down once per row.
    /// </summary>
    private float yRender;

    //Neighbor coordinates used when checking the ecuations
    private int variableX;
    /// <summary>
    /// Fields rather than locals, so they only hold the last neighbour checked. They carry no
    /// meaning between calls.
    /// </summary>
    private int variableY;

    //Last Selections was being used to check to see if the score would increase or not
    private int lastSelection=0;

    //Set when a growth pass adds a tile, so CheckForColor runs passes until one adds none
    private bool grew;

    //Score System which gives the score based off the number of tiles selected by the player
    public int score = 0;
    /// <summary>
    /// Score is incremented while it is still &lt;= maxScore, so with 20 it can reach 21.
    /// </summary>
    public int maxScore = 20;
    public float xDistance = 0.364f;
    public float yDistance = 0.22f;
    /// <summary>
    /// Step down between rows. With an even xLimit the zig-zag ends back at the row's starting
    /// height, so each row sits exactly 0.424 below the last.
    /// </summary>
    public float verticalDistance = 0.424f;

	// Use this for initialization
	void Start () {

        // Both settings come from PlayerPrefs. Any value other than 0 or 1 matches no branch, so
        // HEX stays as assigned in the inspector.
        int currentColorScheme = PlayerPrefs.GetInt("colorScheme",0);
        int drawEdges = PlayerPrefs.GetInt("drawEdges", 1);

        // Scheme 1 swaps the mapping of scheme 0. With edges on, scheme 0 uses hexColors[1] and
        // scheme 1 uses hexColors[0].
        if (currentColorScheme == 0 && drawEdges == 1)
        {
            HEX = GetComponent<setOptions>().hexColors[1];
        }
        else if (currentColorScheme == 0 && drawEdges == 0)
        {
            HEX = GetComponent<setOptions>().hexColors[0];
        }
        else if (currentColorScheme == 1 && drawEdges == 0)
        {
            HEX = GetComponent<setOptions>().hexColors[1];
        }
        else if (currentColorScheme == 1 && drawEdges == 1)
        {
            HEX = GetComponent<setOptions>().hexColors[0];
        }


        //The HexngArray/Grid is Initializated
        hexArray = new GameObject[xLimit, yLimit];

        //These two lines are used to keep up with placement
        int column = 0, row = 0;
        // Tiles are laid from startPosition to the right and downward. Index [x, y] grows with
        // screen x and goes down the screen as y grows.
        xRender = startPosition.x;
        yRender = startPosition.y;

        //Nested for loop that is used to create the hexagons
        for (row = 0; row < yLimit; row++)
        {

            // Stores tiles as hexArray[column, row]. All later code uses this order.
            for (column = 0; column < xLimit; column++)
            {
                //When swt's value is 0 the hexagon will be spawned slightly lower than the last hexagon
                if (swt == 0)
                {
                    // Even column: the next tile is placed 0.22 lower. With defaults, tile 0 is at
                    // (-2, 2) and tile 1 at (-1.636, 1.78).
                    hexArray[column, row] = (GameObject)Instantiate(HEX, new Vector2(xRender, yRender), this.transform.rotation);
                    
                    //Increment Both numbers for the offset to make columns possible
                    xRender += xDistance;
                    yRender = yRender - yDistance;
                    
                    //Setting swt to 1, the opposite of 0.
                    //This will invert the heights for each column
                    swt = 1;

                }
                //When swt's value is anything but 0 the hexagon will be spawned slightly higher than the last hexagon
                else
                {
                    // Odd column: the next tile goes back up by 0.22.
                    hexArray[column, row] = (GameObject)Instantiate(HEX, new Vector2(xRender, yRender), this.transform.rotation);
                    
                    //Increment Both numbers for the offset to make columns possible
                    xRender += xDistance;
                    // Each pair of columns returns yRender to the row's start height, because the
                    // two yDistance steps cancel.
                    yRender = yRender + yDistance;
                    
                    //Setting swt to 0. This will invert the heights for each column
                    swt = 0;

                }

                //initializes the selectedColor to the ColorSetter
                //deteremines the color when two of the same colors are selected
                hexArray[column, row].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[column, row].GetComponent<ColorSetter>().hexColors.Length - 1);
                

                //Sets the scale that is used to stretch or squeeze the hexagon
                hexArray[column,row].transform.localScale = hexScale;
                

            }
            
            //Resets the xRender and Ydistance to puts the hexagons in the right place
            xRender = startPosition.x;
            // The row offset is applied after the zig-zag. It only lines up exactly when xLimit is
            // even.
            yRender = yRender-verticalDistance;
            column = 0;

        }

        // Shape setup runs after every tile has a random colour, so these fixed values overwrite
        // the random ones.
        if (hexagonMode)
        {
            //Selects the starting tile of the grid
            hexArray[5, 5].GetComponent<ColorSetter>().selectedColor = 0;
            // Colour 0 is never produced by the random fill (Random.Range(int,int) excludes its
            // upper bound, so values run 1 to Length-2). This makes the start tile the one tile
            // unlike any other at load.
            hexArray[5, 5].GetComponent<ColorSetter>().isSelected = true;

            //Fills in the Voids of the Hexagon
            hexArray[0, 0].GetComponent<ColorSetter>().selectedColor = 9;
            // Void tiles get colour 9 and are never selected here. They can still join the region
            // through CheckVariable if the player sends colour 9.
            hexArray[1, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 0].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[6, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[7, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 0].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 1].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[8, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 1].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 2].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[10, 2].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 9].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[9, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 9].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 10].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[7, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 10].GetComponent<ColorSetter>().selectedColor = 9;



            // Column 11 and row 11 are voided in full. This is the outer border beyond the shape.
            // It assumes xLimit and yLimit are at least 12.
            for (int x = 0; x < 12; x++)
            {
                hexArray[x, 11].GetComponent<ColorSetter>().selectedColor = 9;
            }

            for (int y = 0; y < 12; y++)
            {
                hexArray[11, y].GetComponent<ColorSetter>().selectedColor = 9;
            }
        }
        else if (xshapeMode)
        {
            // The X shape uses indices up to 15, so the grid must be at least 16 by 16.
            hexArray[7, 6].GetComponent<ColorSetter>().selectedColor = 0;
            hexArray[7, 6].GetComponent<ColorSetter>().isSelected = true;

            // Each array lists the columns voided in one row. Some arrays are used for two rows:
            // two for rows 2 and 9, three for rows 3 and 10, six for rows 6 and 7.
            int[] zero = { 0 ,1 ,2 ,3 ,4 ,6 ,7 ,8 ,10 ,11 ,12 ,13 ,14 ,15 };
            int[] one = { 0, 1, 2, 6, 7, 8, 12, 13, 14, 15 };
            int[] two = { 0, 6, 7, 8, 14, 15 };
            int[] three = { 6, 7, 8, 15 };
            int[] four = { 0, 1, 6, 8, 13, 14, 15 };
            int[] five = { 0, 1, 2, 3, 11, 12, 13, 14, 15 };
            int[] six = { 0, 1, 2, 3, 4, 10, 11, 12, 13, 14, 15 };
            int[] seven = { 0, 1, 2, 12, 13, 14, 15 };
            int[] eight = { 0, 1, 6, 7, 8, 13, 14, 15 };
            int[] nine = { 0, 1, 2, 3, 6, 7, 8, 11, 12, 13, 14, 15 };

            for (int x = 0; x < zero.Length; x++)
            {
                hexArray[zero[x], 0].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < one.Length; x++)
            {
                hexArray[one[x], 1].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < two.Length; x++)
            {
                hexArray[two[x], 2].GetComponent<ColorSetter>().selectedColor = 9;
                hexArray[two[x], 9].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < three.Length; x++)
            {
                hexArray[three[x], 3].GetComponent<ColorSetter>().selectedColor = 9;
                hexArray[three[x], 10].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < four.Length; x++)
            {
                hexArray[four[x], 4].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < five.Length; x++)
            {
                hexArray[five[x], 5].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < six.Length; x++)
            {
                hexArray[six[x], 6].GetComponent<ColorSetter>().selectedColor = 9;
                hexArray[six[x], 7].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < seven.Length; x++)
            {
                hexArray[seven[x], 8].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < eight.Length; x++)
            {
                hexArray[eight[x], 11].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < nine.Length; x++)
            {
                hexArray[nine[x], 12].GetComponent<ColorSetter>().selectedColor = 9;
            }
            // Rows 13 to 15 are voided across all 16 columns.
            for (int x = 0; x < 16; x++)
            {
                hexArray[x, 13].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < 16; x++)
            {
                hexArray[x, 14].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < 16; x++)
            {
                hexArray[x, 15].GetComponent<ColorSetter>().selectedColor = 9;
            }
        }
        else if (insectMode)
        {
            // The insect shape uses indices up to 13, so the grid must be at least 14 by 14.
            hexArray[6, 6].GetComponent<ColorSetter>().selectedColor = 0;
            hexArray[6, 6].GetComponent<ColorSetter>().isSelected = true;

            hexArray[0, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[6, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 0].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 1].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 2].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[2, 3].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 3].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 3].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 3].GetComponent<ColorSetter>().selectedColor = 9;


            hexArray[2, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 4].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 6].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 6].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 6].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 6].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 7].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 7].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[3, 8].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 8].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 8].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 8].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[2, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 9].GetComponent<ColorSetter>().selectedColor = 9;


            hexArray[2, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 10].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 11].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[5, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[7, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 12].GetComponent<ColorSetter>().selectedColor = 9;

            // Row 13 and column 13 are voided in full, as the border around the insect.
            for (int x = 0; x < 14; x++)
            {
                hexArray[x, 13].GetComponent<ColorSetter>().selectedColor = 9;
            }

            for (int y = 0; y < 14; y++)
            {
                hexArray[13, y].GetComponent<ColorSetter>().selectedColor = 9;
            }

        }

				}


    //Obtains the color that is selected and checks to see if it's near a tile with the same color, also calculates score
    //Color #9 is White and is used to make void
    public void CheckForColor (int sentColor)
    {
        // reps counts the selected tiles recoloured but is not read afterwards.
        int column = 0, row = 0, reps = 0;
        //Goes through the array to see if the tile that was selected is in the array
        for (row=0; row < yLimit; row++)
        {
            for (column = 0; column < xLimit; column++)
            {
               // Recolours the whole selected region to the chosen colour first. The growth passes
               // below only add tiles whose colour equals sentColor, so matching neighbours join
               // the region.
               if (hexArray [column,row].GetComponent<ColorSetter> ().isSelected == true)
               {
                   hexArray [column, row].GetComponent<ColorSetter> ().selectedColor = sentColor;
                   reps+=1;
 
               }
                
                
            }
            column = 0;
            
        }

        // Growth passes until one adds no tile. Each pass adds at least every matching tile next
        // to the region. A tile selected earlier in the same scan is expanded in that pass too, so
        // growth down and to the right can go further than one ring; matching tiles reached only
        // upward or leftward join on the following passes.
        do
        {
            grew = false;
            CalculateEcuations(sentColor);
        }
        while (grew);

        // Scoring runs after growth, so the count includes the tiles just captured.
        ScorePoints();




    }

    //Calculates the use of ecuations to determine which objects are located generally near one another
    void CalculateEcuations(int sentColor)
    {

        // One breadth step of the flood. Every selected tile marks its six neighbours that already
        // have sentColor.
        int column = 0;
        int row;

        for (row = 0; row < yLimit; row++)
        {
            for (column = 0; column < xLimit; column++)
            {
                if (hexArray[column, row].GetComponent<ColorSetter>().isSelected == true)
                {
                    #region IsEven

                    // Even columns sit higher than odd ones. Their side neighbours are in rows
                    // row-1 and row, and the vertical ones are row-1 and row+1.
                    if (column % 2 == 0)
                    {

                        
                    
                    //Line of code below is to see if it's even, if it is even then the square below the current square will be chosen.
                    variableX = column;
                    // Same column, row above.
                    variableY = row-1;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);

                    //Otherwise always move right and up
                    variableX = column + 1;
                    // Right column, row above.
                    variableY = row - 1;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);

                    //Otherwise always move right and up
                    variableX = column + 1;
                    // Right column, same row.
                    variableY = row;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);

                    //down
                    variableX = column;
                    // Same column, row below.
                    variableY = row + 1;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);





                    //Always move up and left
                    variableX = column - 1;
                    // Left column, same row.
                    variableY = row;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);

                    //Always move up and left
                    variableX = column - 1;
                    // Left column, row above.
                    variableY = row - 1;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);



                    }


                    #endregion
                    #region IsOdd
                    // Odd columns sit lower. Their side neighbours are in rows row and row+1.
                    // Example: tile (3,4) links to (2,4), (2,5), (4,4), (4,5), (3,3) and (3,5).
                    if (column % 2 != 0)
                    {

                    
                    //If odd below allows odd tiles to reach forward to two places instead of one
                    //Line of code below is to see if it's odd, if it is odd then the square below the current,
                    //and the two after it will be selected highlight.
                    variableX = column;
                    // Same column, row above.
                    variableY = row - 1;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);

                    //Otherwise always move right and up
                    variableX = column + 1;
                    // Right column, same row.
                    variableY = row;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);



                    //otherwise always move right and down
                    variableX = column + 1;
                    // Right column, row below.
                    variableY = row + 1;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);


                    //Moves down
                    variableX = column;
                    // Same column, row below.
                    variableY = row+1;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);


                    //Always move left and down
                    variableX = column -1;
                    // Left column, row below.
                    variableY = row+1;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);


                    //Always move left and up
                    variableX = column - 1;
                    // Left column, same row.
                    variableY = row;

                    //Used to check the ecuations and see if the neighbor is within bounds
                    CheckVariable(variableX, variableY, sentColor);

                    }

                    #endregion
                }
                
            }

            column = 0;
        }
    }

    //CheckVariable checks the ecuations and see if the neighbor is within bounds
    void CheckVariable (int varX, int varY, int sentColor)
    {
        // The bounds test must come first. The && stops evaluation before hexArray is indexed with
        // -1 or a value at the limit, which would throw. Tiles are only ever added to the region.
        // Nothing here clears isSelected.
        if ((varX >= 0 && varX < xLimit) && (varY >= 0 && varY < yLimit) && hexArray[varX, varY].GetComponent<ColorSetter>().selectedColor == sentColor && hexArray[varX, varY].GetComponent<ColorSetter>().isSelected == false)
        {
            hexArray[varX, varY].GetComponent<ColorSetter>().isSelected = true;
            grew = true;
        }
    }

    //Scores points determining if a tiles was selected will give player a point
    void ScorePoints()
    {
        // Counts the whole selected region after the move, not just the tiles gained.
        int column = 0, row = 0, tilesSelected = 0;

        for (row = 0; row < yLimit; row++)
        {

            for (column = 0; column < xLimit; column++)
            {
                if (hexArray[column, row].GetComponent<ColorSetter>().isSelected == true)
                {
                    tilesSelected++;
                }

            }

            column = 0;
        }

        //If the number of objects selected is greater than the last score and the score is not greater than maximum score it will give a point
        if (tilesSelected > lastSelection)
        {
            if (score <= maxScore)
            {
                score++;
            }


        }



        // Stored after the comparison so the next move is compared with this one. Starting at 0
        // means the first move after Start or resetBoard always scores, since the region has at
        // least one tile.
        lastSelection = tilesSelected;

        #region score and reset
        // Win counts are fixed per shape and must match the number of non-void tiles the shape
        // setup leaves. Editing a void layout means updating the matching number here.
        if (hexagonMode)
        {
            //The 91 is the amount of hexagons that are in the middle of the game
            if (tilesSelected == 91)
            {
                // gameOverShape is expected on this same GameObject. The flag is only ever set to
                // true here.
                gameOverShape gameOverInstance = gameObject.GetComponent<gameOverShape>();
                gameOverInstance.gameWon = true;
            }
        }
        else if (xshapeMode)
        {
            // 99 playable tiles for the X layout on a 16 by 16 grid.
            if (tilesSelected == 99)
            {
                gameOverShape gameOverInstance = gameObject.GetComponent<gameOverShape>();
                gameOverInstance.gameWon = true;
            }
        }
        else if (insectMode)
        {
            // 94 playable tiles for the insect layout on a 14 by 14 grid.
            if (tilesSelected == 94)
            {
                gameOverShape gameOverInstance = gameObject.GetComponent<gameOverShape>();
                gameOverInstance.gameWon = true;
            }
        }
        else if (tilesSelected == xLimit * yLimit)
        {
            gameOverShape gameOverInstance = gameObject.GetComponent<gameOverShape>();
            gameOverInstance.gameWon = true;
        }

        #endregion

    }

    #region reset
    //Resets game
    public void resetBoard()
    {

        // Reuses the tiles created in Start, so hexArray must already be filled. Calling this
        // before Start throws.
        int column = 0;

        for (int row = 0; row < yLimit; row++)
        {

            for (column = 0; column < xLimit; column++)
            {
                //Sets the color to random and the isSelected
                hexArray[column, row].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[column, row].GetComponent<ColorSetter>().hexColors.Length-1);

                // Clears the region before the start tile is set again, so nothing from the last
                // game stays selected.
                hexArray[column, row].GetComponent<ColorSetter>().isSelected = false;

            }

            column = 0;

        }

        // Must stay identical to the shape setup in Start. If the two differ, the board after a
        // reset no longer matches the win counts in ScorePoints.
        if (hexagonMode)
        {
            //Selects the starting tile of the grid
            hexArray[5, 5].GetComponent<ColorSetter>().selectedColor = 0;
            // The start tile is set after the clear, so it stays the only selected tile.
            hexArray[5, 5].GetComponent<ColorSetter>().isSelected = true;

            //Fills in the Voids of the Hexagon
            hexArray[0, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 0].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[6, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[7, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 0].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 1].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[8, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 1].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 2].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[10, 2].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 9].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[9, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 9].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 10].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[7, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 10].GetComponent<ColorSetter>().selectedColor = 9;

            // Same border as Start: column 11 and row 11.
            for (int x = 0; x < 12; x++)
            {
                hexArray[x, 11].GetComponent<ColorSetter>().selectedColor = 9;
            }

            for (int y = 0; y < 12; y++)
            {
                hexArray[11, y].GetComponent<ColorSetter>().selectedColor = 9;
            }
        }
        else if (xshapeMode)
        {
            // Same start tile and void rows as the X setup in Start.
            hexArray[7, 6].GetComponent<ColorSetter>().selectedColor = 0;
            hexArray[7, 6].GetComponent<ColorSetter>().isSelected = true;

            int[] zero = { 0, 1, 2, 3, 4, 6, 7, 8, 10, 11, 12, 13, 14, 15 };
            int[] one = { 0, 1, 2, 6, 7, 8, 12, 13, 14, 15 };
            int[] two = { 0, 6, 7, 8, 14, 15 };
            int[] three = { 6, 7, 8, 15 };
            int[] four = { 0, 1, 6, 8, 13, 14, 15 };
            int[] five = { 0, 1, 2, 3, 11, 12, 13, 14, 15 };
            int[] six = { 0, 1, 2, 3, 4, 10, 11, 12, 13, 14, 15 };
            int[] seven = { 0, 1, 2, 12, 13, 14, 15 };
            int[] eight = { 0, 1, 6, 7, 8, 13, 14, 15 };
            int[] nine = { 0, 1, 2, 3, 6, 7, 8, 11, 12, 13, 14, 15 };

            for (int x = 0; x < zero.Length; x++)
            {
                hexArray[zero[x], 0].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < one.Length; x++)
            {
                hexArray[one[x], 1].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < two.Length; x++)
            {
                hexArray[two[x], 2].GetComponent<ColorSetter>().selectedColor = 9;
                hexArray[two[x], 9].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < three.Length; x++)
            {
                hexArray[three[x], 3].GetComponent<ColorSetter>().selectedColor = 9;
                hexArray[three[x], 10].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < four.Length; x++)
            {
                hexArray[four[x], 4].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < five.Length; x++)
            {
                hexArray[five[x], 5].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < six.Length; x++)
            {
                hexArray[six[x], 6].GetComponent<ColorSetter>().selectedColor = 9;
                hexArray[six[x], 7].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < seven.Length; x++)
            {
                hexArray[seven[x], 8].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < eight.Length; x++)
            {
                hexArray[eight[x], 11].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < nine.Length; x++)
            {
                hexArray[nine[x], 12].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < 16; x++)
            {
                hexArray[x, 13].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < 16; x++)
            {
                hexArray[x, 14].GetComponent<ColorSetter>().selectedColor = 9;
            }
            for (int x = 0; x < 16; x++)
            {
                hexArray[x, 15].GetComponent<ColorSetter>().selectedColor = 9;
            }
        }
        else if (insectMode)
        {
            // Same start tile and void cells as the insect setup in Start.
            hexArray[6, 6].GetComponent<ColorSetter>().selectedColor = 0;
            hexArray[6, 6].GetComponent<ColorSetter>().isSelected = true;

            hexArray[0, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[6, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 0].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 0].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 1].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 1].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 2].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 2].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[2, 3].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 3].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 3].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 3].GetComponent<ColorSetter>().selectedColor = 9;


            hexArray[2, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 4].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 4].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 6].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 6].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 6].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 6].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 7].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 7].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[3, 8].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 8].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 8].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 8].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[2, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 9].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 9].GetComponent<ColorSetter>().selectedColor = 9;


            hexArray[2, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 10].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 10].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 11].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 11].GetComponent<ColorSetter>().selectedColor = 9;

            hexArray[0, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[1, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[2, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[3, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[4, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[5, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[7, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[8, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[9, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[10, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[11, 12].GetComponent<ColorSetter>().selectedColor = 9;
            hexArray[12, 12].GetComponent<ColorSetter>().selectedColor = 9;

            for (int x = 0; x < 14; x++)
            {
                hexArray[x, 13].GetComponent<ColorSetter>().selectedColor = 9;
            }

            for (int y = 0; y < 14; y++)
            {
                hexArray[13, y].GetComponent<ColorSetter>().selectedColor = 9;
            }

        }



        // Both are reset together. If only score were reset, the next move would be compared with
        // the old region size and might not score.
        score = 0;
        lastSelection = 0;
    }
    #endregion
}
