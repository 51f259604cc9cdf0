using UnityEngine;

/// <summary>
/// The new levels list (scene 6): while it is open, a level picked there counts as a new level.
/// </summary>
public class Levels : MonoBehaviour {

    public static int newlevelload;

    void Awake()
    {
        newlevelload = 1;
        ClassicLevels.classiclevelload = 0;
    }
}
