using UnityEngine;
using System;
using System.Collections.Generic; 

namespace Completed
{
    /// <summary>
    /// Lays out a starfield on a 2-unit grid with x from -12 to 16 and y from -12 to 12. That gives
    /// 15 × 13 = 195 cells.
    /// </summary>
    public class BoardManager : MonoBehaviour
    {
        [Serializable]
        public class Count
        {
            public int minimum; 			
            public int maximum; 			

            
            public Count(int min, int max)
            {
                minimum = min;
                maximum = max;
            }
        }


        /// <summary>
        /// Both loops stop below these values, so 18 and 14 make the last cells x = 16 and y = 12.
        /// </summary>
        public int columns = 18;
        public int rows = 14; 	                  
        public GameObject[] floorTiles;                
        public int[,] LongLvl = new int[26,30];
        
        private Transform boardHolder;									  
        private List <Vector3> gridPositions = new List <Vector3>();
        public Vector2[] clearPisition;
        bool addGameObject;

        int rand;

        void Start ()
        {


            // All 15 cells lie on the grid: x = -4 to 6 in rows y = -12 and y = -10, plus three
            // cells in row y = 12. They must fall on even coordinates in range, or they never
            // match.
            clearPisition = new Vector2[15];
            clearPisition[0] = new Vector2(-4, -12);
            clearPisition[1] = new Vector2(-2, -12);
            clearPisition[2] = new Vector2(0, -12);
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
          
            SetupScene();
        }




        void InitialiseList ()
        {
            // Clearing first stops repeated calls from duplicating positions.
            gridPositions.Clear();

            for(int x = -12; x < columns; x += 2)
            {
                //Loop through y axis (rows).
                for(int y = -12; y < rows; y += 2)
                {
                    //At each index add a new Vector3 to our list with the x and y coordinates of that position.
                    gridPositions.Add(new Vector3(x, y, 0f));
                }
            }
        }


      

        //Sets up the floor (background) of the game board.
        void BoardSetup ()
        {
            //Instantiate Board and set boardHolder to its transform.
            boardHolder = new GameObject ("Board").transform;

            
            //Loop along x axis.
            for(int x = -12; x < columns; x += 2)
            {
                
                //Loop along y axis.
                for(int y = -12; y < rows; y += 2)
                {

                    Vector2 pos = new Vector2(x, y);
                    this.addGameObject = false;
                    for (int a = 0; a< clearPisition.Length; a++)
                    { 
                        // Grid values are whole numbers, so Vector2 equality matches exactly.
                        if (pos == clearPisition[a])
                        {
                            this.addGameObject = true;
                        }
                    }

                    
                        // Listed cells always get floorTiles[0]. Every other cell gets a random
                        // tile, so floorTiles must not be empty.
                        if (this.addGameObject)
                        {
                            GameObject instance =
                           Instantiate(floorTiles[0], new Vector3(pos.x, pos.y, 0f), Quaternion.identity) as GameObject;

                            //Set the parent of our newly instantiated object instance to boardHolder, this is just organizational to avoid cluttering hierarchy.
                            instance.transform.SetParent(boardHolder);
                        }
                        else
                        {
                            //Choose a random tile from our array of floor tile prefabs and prepare to instantiate it.
                            GameObject starSky = floorTiles[UnityEngine.Random.Range(0, floorTiles.Length)];


                            //Instantiate the GameObject instance using the prefab chosen for starSky at the Vector3 corresponding to current grid position in loop, cast it to GameObject.
                            GameObject instanceStar =
                                Instantiate(starSky, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;

                            //Set the parent of our newly instantiated object instance to boardHolder, this is just organizational to avoid cluttering hierarchy.
                            instanceStar.transform.SetParent(boardHolder);

                        }
                    }
                }
            
               
        }

       

        /// <summary>
        /// Each returned position is removed, so no cell is handed out twice. Call it only while
        /// gridPositions is non-empty, since Range(0, 0) gives 0 and indexing throws.
        /// </summary>
        Vector3 RandomPosition ()
        {
         
            int randomIndex = UnityEngine.Random.Range (0, gridPositions.Count);
  
            Vector3 randomPosition = gridPositions[randomIndex];

            gridPositions.RemoveAt(randomIndex);

            return randomPosition;
        }
          
        public void SetupScene ()
        {
           
            // Each call creates a new "Board" object without removing the old one.
            BoardSetup();
            InitialiseList();
        }
    }
}
