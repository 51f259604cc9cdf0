using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level slot list that greys out empty slots when loading and enables all slots when saving.
/// </summary>
public class UI_SaveLevelManager : MonoBehaviour
{

    public GameObject[] levels;
    public static string regime;
    private int appliedRegime;

    void Awake()
    {
    
    }

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < levels.Length; i++)
        {
            // Slot i maps to key "Levels" + (i+1), so the first button is "Levels1".
            if (PlayerPrefs.HasKey("Levels" + (i + 1)))
            {
                levels[i].GetComponent<Text>().color = Color.white;
            }
        }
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

    /// <summary>
    /// The slot buttons' handler: saves the editor's level under the slot's key, or loads that slot
    /// into the editor.
    /// </summary>
    public void LevelSlot(int slot)
    {
        if (regime == "SaveLevel") { PlayerPrefs.SetString("Levels" + slot, CreateLevelBoard.LvlString); СheckLevel(); }
        if (regime == "LoadLevel") { CreateLevelBoard.LvlString = PlayerPrefs.GetString("Levels" + slot); FindObjectOfType<CreateLevelBoard>().LoadLvlForPlayerPrefs(); }
    }

    // Update is called once per frame
    void Update()
    {
        // appliedRegime stops the loop from running every frame; it runs again only when the mode
        // changes.
        if (regime == "LoadLevel" && appliedRegime != 1)
        {
            for (int i = 0; i < levels.Length; i++)
            {
                if (!PlayerPrefs.HasKey("Levels" + (i + 1)))
                {
                    levels[i].GetComponent<Button>().interactable = false;
                }
            }
            appliedRegime = 1;
        }

        if (regime == "SaveLevel" && appliedRegime != 2)
        {
            for (int i = 0; i < levels.Length; i++)
            {
                if (!PlayerPrefs.HasKey("Levels" + (i + 1)))
                {
                    // In save mode, empty slots are turned back on so a new save can go there.
                    levels[i].GetComponent<Button>().interactable = true;
                }
            }
            appliedRegime = 2;
        }
    }
}
