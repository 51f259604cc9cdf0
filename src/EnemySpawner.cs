/*
 * Spawns one enemy after timeToSpawn seconds, picks its type from the chained chances, may flag it
 * to carry a powerup, and then destroys itself.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {

    public GameObject enemy;

    [Header("Chance to spawn enemy of type")]
    public float typeOne;
    public float typeTwo;
    public float typeThree;
    public float typeFour;

    [Header("Chance that spawned enemy give powerup")]
    public float powerup;

    [Space(1)]
    public float timeToSpawn;
    private float counter;
    
	
	void Start () {
        counter = timeToSpawn;
        // The inspector value is replaced by GameManager.PowerupChance.
        powerup = GameManager.PowerupChance;
    }
	

	void Update () {
        counter = counter - Time.deltaTime;

        if (counter < 0)
        {
            GameObject clone = Instantiate(enemy, transform.position, transform.rotation) as GameObject;
            
            // Each chance applies only to what the previous rolls left. With typeOne 40 and
            // typeTwo 30, a roll from 0 to 100 below 40 gives type 1; otherwise a float roll in
            // [0, 61) below 30 gives type 2, and so on, with type 4 taking the rest.
            if (Random.Range(0, 101) < typeOne) { clone.GetComponent<EnemyController>().type = 1; }
            else
            { 
                if (Random.Range(0, 101-typeOne) < typeTwo) { clone.GetComponent<EnemyController>().type = 2; }
                else
                { 
                    if (Random.Range(0, 101-(typeOne+typeTwo)) < typeThree) { clone.GetComponent<EnemyController>().type = 3; }
                    else
                    { clone.GetComponent<EnemyController>().type = 4; }
                }     
            }
            if (Random.Range(0, 101) < powerup) {clone.GetComponent<EnemyController>().gotPowerup = true; }
            Destroy(gameObject);
        }
    }



}
