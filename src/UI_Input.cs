/*
 * Holds on-screen control state in static flags that other scripts read: 1 while a control is
 * pressed and 0 otherwise. UI button events set the flags through the paired methods.
 */
using UnityEngine;

public class UI_Input : MonoBehaviour {

    public static int MoveUp;
    public static int MoveDown;
    public static int MoveLeft;
    public static int MoveRight;
    public static int Fire;

	// Use this for initialization
	void Start () {

        // Statics outlive a scene, so every flag is cleared at start to drop any press left over
        // from before.
        MoveUp_Zero();
        MoveDown_Zero();
        MoveLeft_Zero();
        MoveRight_Zero();
        Fire_Zero();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void MoveUp_()
    {
        MoveUp = 1;
    }

    public void MoveUp_Zero()
    {
        MoveUp = 0;
 
    }

    public void MoveDown_()
    {
        MoveDown = 1;
    }

    public void MoveDown_Zero()
    {
        MoveDown = 0;

    }

    public void MoveLeft_()
    {
        MoveLeft = 1;
    }

    public void MoveLeft_Zero()
    {
        MoveLeft = 0;

    }

    public void MoveRight_()
    {
        MoveRight = 1;
    }

    public void MoveRight_Zero()
    {
        MoveRight = 0;

    }

    public void Fire_()
    {
        Fire = 1;
    }

    public void Fire_Zero()
    {
        Fire = 0;

    }

}
