using UnityEngine;

/// <summary>
/// The classic levels list (scene 5): while it is open, a level picked there counts as a classic
/// level.
/// </summary>
public class ClassicLevels : MonoBehaviour {

    public static int classiclevelload;

    void Awake()
    {
        classiclevelload = 1;
        Levels.newlevelload = 0;
    }
}
