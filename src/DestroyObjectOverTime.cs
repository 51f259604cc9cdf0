/*
 * Counts timeToDestroy seconds down from Start and destroys its own game object once the count
 * reaches zero.
 */
using UnityEngine;

public class DestroyObjectOverTime : MonoBehaviour {

    public float timeToDestroy;
    private float counter;
	
	void Start () {
        counter = timeToDestroy;
	}
	

	void Update () {
        counter = counter - Time.deltaTime;
        if (counter <= 0) { Destroy(gameObject); }
    }
}
