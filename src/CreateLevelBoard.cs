/*
 * Runs a tile level editor. Arrow keys or Up/Down/Left/Right move a cursor over a 13-row by
 * 15-column grid, and each tile button writes a code into the static CreateLevel array at the
 * cursor and redraws the board. CreateLevel is copied into LongLvl at even indices so
 * CreateboardHolder can read it by world coordinate, and each redraw builds a "Board" object
 * holding one prefab per cell. A level is stored as its codes joined with "/" in the static
 * LvlString, which SaveLevel fills and LoadLvlForPlayerPrefs parses.
 */
using UnityEngine;

public class CreateLevelBoard : MonoBehaviour {
    
    public int columns = 18;
    public int rows = 14;
    public GameObject[] prefabsFloat;
    public GameObject cursor;
    public GameObject NoprefabsFloat;
    /// <summary>
    /// Indexed by world position plus 12, as [y + 12, x + 12], with only even indices written, one
    /// per cell; rows are flipped so CreateLevel row 0 lands at index 24, which is world y = 12.
    /// </summary>
    public int[,] LongLvl = new int[26,30];
    private int ArrayIndexX;
    private int ArrayIndexY;
    private int MapElement;
    private int CursX = -12;
    private int CursY = 12;
    static public int[,] CreateLevel = new int[13,15];
    private Transform boardHolder;
	private bool addGameObject;
	/// <summary>
	/// World positions that are always drawn with prefabsFloat[0], whatever the grid holds; the
	/// Noinstance marker shows over them when the cursor is there.
	/// </summary>
	public Vector2[] clearPisition;
	private int intr;
	private int tile;
	private GameObject instance;
	private GameObject Noinstance;
	public static string LvlString;


	void Start () 
	{
        CursX = -12;
        CursY = 12;
        instance = Instantiate(cursor, new Vector3(CursX, CursY, 0f), Quaternion.identity) as GameObject;
        Noinstance = Instantiate(NoprefabsFloat, new Vector3(-15, 15, 0f), Quaternion.identity) as GameObject;
        ArrayIndexX = 0; ArrayIndexY = 0;
		boardHolder = new GameObject ("Board").transform;
		clearPisition = new Vector2[15];

		clearPisition[0] = new Vector2(-4, -12);
		clearPisition[1] = new Vector2(-2, -12);
		clearPisition[2] = new Vector2 (0, -12);
		clearPisition[3] = new Vector2(2, -12);
		clearPisition[4] = new Vector2(4, -12);
		clearPisition[5] = new Vector2(6, -12);
		clearPisition[6] = new Vector2(-4, -10);
		clearPisition[7] = new Vector2(-2, -10);
		clearPisition[8] = new Vector2(0, -10);
		clearPisition[9] = new Vector2(2, -10);
		clearPisition[10] = new Vector2(4, -10);
		clearPisition[11] = new Vector2(6, -10);
		clearPisition[12] = new Vector2(-12, 12);
		clearPisition[13] = new Vector2(2, 12);
		clearPisition[14] = new Vector2(16, 12);


        // A nonzero LevelsEditLoad picks the stored level by key, e.g. 3 reads "Levels3"; zero
        // starts with an empty string.
        if (PlayerPrefs.GetInt("LevelsEditLoad") != 0)
        {
            LvlString = PlayerPrefs.GetString("Levels" + PlayerPrefs.GetInt("LevelsEditLoad").ToString());
            LoadLvlForPlayerPrefs();
        }
        else
        {
            LvlString = null;
        }
    }

	/// <summary>
	/// Writes MapElement under the cursor, moves one column right, wrapping to the next row at
	/// column 15 and from the last row back to the first, then redraws the board.
	/// </summary>
	private void EnrerSprite()
	{
        
        if (ArrayIndexY != 13 && ArrayIndexX != 15 ) {Destroy(GameObject.Find("Board")); }
        CreateLevel[ArrayIndexY,ArrayIndexX] = MapElement;
        ArrayIndexX++;
        if (ArrayIndexX == 15) { ArrayIndexX = 0; CursX = 0; ArrayIndexY++; CursY++; if (ArrayIndexY == 13) ArrayIndexY = 0; }
        // Copies all 195 cells with a single loop: at i == 14 it sets i to -1, which the ++ turns
        // into 0, and moves j from 12 down to 0. Example: CreateLevel[0, 3] goes to LongLvl[24,
        // 6], which CreateboardHolder draws at x = -6, y = 12, the spot Update gives the cursor
        // for ArrayIndexX = 3, ArrayIndexY = 0.
        int j = 12;
        for(int i =0; i<15; i++)
        {
            LongLvl[j*2, i*2] = CreateLevel[12 - j, i];
                if (i == 14 && j > 0) { i = -1; j--; }                                    
        }       
        CreateboardHolder();
	}
    
    /// <summary>
    /// These change the indices; Update recomputes CursX and CursY from them every frame, so the
    /// cursor values set here are overwritten.
    /// </summary>
    public void Up() { CursY = CursY - 2; ArrayIndexY--; }
    public void Down() { CursY = CursY + 2; ArrayIndexY++; }
    public void Left() { CursX = CursX - 2; ArrayIndexX--; }
    public void Right() { CursX = CursX + 2; ArrayIndexX++; }
    /// <summary>
    /// Writes the 13 * 15 codes row by row, each followed by "/", so a saved string holds 195
    /// values and ends with "/".
    /// </summary>
    public void SaveLevel() { UI_SaveLevelManager.regime = "SaveLevel"; LvlString = null; 
        for (int i = 0; i < 13; i++)
        {
            for (int j = 0; j < 15; j++)
            {
                LvlString = LvlString + CreateLevel[i, j] + "/";
            }
        }       
    }
    public void LoadLvlregime() { LvlString = null; UI_SaveLevelManager.regime = "LoadLevel"; }

    public void LoadLvlForPlayerPrefs()
    {
        ArrayIndexX = 0; ArrayIndexY = 0;
        Destroy(GameObject.Find("Board"));
        // LvlString must not be null. The trailing "/" leaves an empty last piece, which the check
        // skips; int.Parse throws on any other non-numeric piece, and the grid fills row by row.
        string[] lvl = LvlString.Split('/');
        foreach (string s in lvl)
        {
            if (s.Trim() != string.Empty)
            {
                MapElement = int.Parse(s);
                CreateLevel[ArrayIndexY, ArrayIndexX] = MapElement;
                ArrayIndexX++;
                if (ArrayIndexX == 15) { ArrayIndexX = 0; ArrayIndexY++; }
            }
        }
        int j = 12;
        for (int i = 0; i < 15; i++)
        {
            LongLvl[j * 2, i * 2] = CreateLevel[12 - j, i];
            if (i == 14 && j > 0) { i = -1; j--; }
        }
        CreateboardHolder();
     }

    void Update()
    {
        // Wraps indices that left the grid. Past the last column goes to column 0 of the next row,
        // past the last row goes to row 0 of the next column, and negative values wrap the other
        // way.
        if (ArrayIndexX == 15) {ArrayIndexX = 0; ArrayIndexY++; }
        if (ArrayIndexY == 13) { ArrayIndexY = 0; ArrayIndexX++; }
        if (ArrayIndexX < 0) { ArrayIndexX = 14; ArrayIndexY--; }
        if (ArrayIndexY < 0) { ArrayIndexY = 12; ArrayIndexX--; }
        // The cursor's world position follows from the indices, e.g. ArrayIndexX = 14 and
        // ArrayIndexY = 12 give (16, -12).
        CursY = 12 - ArrayIndexY*2; CursX = ArrayIndexX * 2-12;
        instance.transform.position = new Vector3(CursX, CursY, 0f);
        Noinstance.transform.position = new Vector3(-20, 20, 0f);
        Vector2 currentPos = new Vector2(CursX, CursY);
		for (int i = 0; i < clearPisition.Length; i++) 
		{
			if (currentPos == clearPisition[i])
			{
                Noinstance.transform.position = new Vector3(currentPos.x, currentPos.y, 0f);
            }
		}
        if (Input.GetKeyDown("up")) { Up(); }
        if (Input.GetKeyDown("down")) { Down(); }
        if (Input.GetKeyDown("right")) { Right(); }
        if (Input.GetKeyDown("left")) { Left(); }
    }

    void CreateboardHolder()
    {
        boardHolder = new GameObject("Board").transform;

        // With columns 18 and rows 14, x runs from -12 to 16 and y from -12 to 12 in steps of 2,
        // one tile per cell; the code read from LongLvl indexes prefabsFloat.
        for (int x = -12; x < columns; x += 2)
        {
            for (int y = -12; y < rows; y += 2)
            {
                Vector2 newPosition = new Vector2(x, y);
                addGameObject = false;
                for (int i = 0; i < clearPisition.Length; i++)
                {
                    if (newPosition == clearPisition[i])
                    {
                        addGameObject = true;
                    }
                }

                if (addGameObject)
                {
                    GameObject prefab = prefabsFloat[0];
                    GameObject instance = Instantiate(prefab, new Vector3(newPosition.x, newPosition.y, 0f), Quaternion.identity) as GameObject;
                    instance.transform.SetParent(boardHolder);
                }
                else
                {
                    tile = LongLvl[y + 12, x + 12];
                    GameObject prefab = prefabsFloat[tile];
                    GameObject instance = Instantiate(prefab, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
                    instance.transform.SetParent(boardHolder);
                }
            }
        }
    }

	/// <summary>
	/// Each handler stores its code at the cursor, and codes index prefabsFloat, so it needs
	/// entries for 0 through 13.
	/// </summary>
	public void Clear(){MapElement = 0; EnrerSprite();}
	public void Bush(){MapElement = 1; EnrerSprite();}
	public void Ice(){MapElement = 2; EnrerSprite();}
	public void Water(){MapElement = 3; EnrerSprite();}
	public void BigBrick(){MapElement = 4; EnrerSprite();}
	public void BigBrick01(){MapElement = 5; EnrerSprite();}
	public void BigBrick02(){MapElement = 6; EnrerSprite();}
	public void BigBrick03(){MapElement = 7; EnrerSprite();}
	public void BigBrick04(){MapElement = 8; EnrerSprite();}
	public void BigMetal(){MapElement = 9; EnrerSprite();}
	public void BigMetal01(){MapElement = 10; EnrerSprite();}
	public void BigMetal02(){MapElement = 11; EnrerSprite();}
	public void BigMetal03(){MapElement = 12; EnrerSprite();}
	public void BigMetal04(){MapElement = 13; EnrerSprite();}
}
