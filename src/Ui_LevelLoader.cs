/*
 * Each level button takes its level number from its own label text, stores it under LevelToLoad
 * and opens scene 8.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ui_LevelLoader : MonoBehaviour
{
    public int LevelToLoad;

    // Use this for initialization
    void Start()
    {
        LevelToLoad = int.Parse(gameObject.GetComponent<Text>().text);
    }

    public void LoadLevel()
    {
        PlayerPrefs.SetInt("LevelToLoad", LevelToLoad);
        Application.LoadLevel(8);
    }
}
