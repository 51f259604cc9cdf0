/*
 * Button handlers that load scenes by build index, each call replacing the current scene.
 */
using UnityEngine;

public class Functions : MonoBehaviour {

    public int INT;

	void Start () {
	
	}
	

	void Update () {
	
	}

    public void RestartLevel()
    {
        // Reloads the scene that is currently open.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void LoadMenu()
    {
        Application.LoadLevel(0);
    }

    public void LoadTankUpgrade()
    {
        Application.LoadLevel(1);
    }

    public void LoadPowerups()
    {
        Application.LoadLevel(2);
    }

    public void LoadOptions()
    {
        Application.LoadLevel(3);
    }

    public void LoadRandomLevel()
    {
        Application.LoadLevel(4);
    }

    public void LoadClassicLevels()
    {
        Application.LoadLevel(5);
    }

    public void LoadNewLevels()
    {
        Application.LoadLevel(6);
    }

    public void LoadCustomLevels()
    {
        Application.LoadLevel(7);
    }
    public void LoadLevelsINT()
    {
        // Loads the scene whose build index is set in INT, so one component can target any scene.
        Application.LoadLevel(INT);
    }
}
