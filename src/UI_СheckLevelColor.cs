using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Marks saved level slots white; the key numbering starts from 1, as in the save manager.
/// </summary>
public class UI_СheckLevelColor : MonoBehaviour
{

    public GameObject[] levels;

    // Use this for initialization
    void Start()
    {
        СheckLevel();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The list's play and edit buttons store the chosen slot, 0 for a new level, for CreateLevelBoard.
    /// </summary>
    public void LevelsEditLoad(int slot)
    {
        PlayerPrefs.SetInt("LevelsEditLoad", slot);
    }

    public void СheckLevel()
    {
        for (int i = 0; i < levels.Length; i++)
        {
            if (PlayerPrefs.HasKey("Levels" + (i + 1)))
            {
                levels[i].GetComponent<Text>().color = Color.white;
            }
        }
    }
}
