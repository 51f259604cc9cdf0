/*
 * In scene 3, when TextLibrary.option is 1, swaps the menu for the ActivLang panel. That panel's
 * button then returns to scene 0.
 */
using UnityEngine;

public class UI_ActivLanguage : MonoBehaviour {

    public GameObject ActivLang;
    public GameObject Menu;

	// Use this for initialization
	void Start () {

        if (Application.loadedLevel == 3 && TextLibrary.option == 1)
        {
            if (ActivLang != null )
            {
                Menu.SetActive (false);
                ActivLang.SetActive (true);
            }
        }
	}
	
	    public void FirstLoadButton()
    {
        if (Application.loadedLevel == 3 && TextLibrary.option == 1)
        {

            Application.LoadLevel (0);
            // TextLibrary.option is static, so clearing it keeps the panel from appearing again
            // after the reload.
            TextLibrary.option = 0;
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
