/*
 * Pauses the game from a UI Toggle: each frame Update copies the toggle state, freezes or restores
 * Time.timeScale and global audio volume, and shows or hides the two assigned UI objects only on
 * the frame the state changes, with ChangeCheck remembering which way the UI was last switched.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseToggle : MonoBehaviour {

    private Toggle PauseButton;
    private bool PauseActive;
    private bool ChangeCheck;

    public GameObject UI_Control;
    public GameObject UI_Game;
    // Use this for initialization
    void Start () {

        PauseButton = GetComponent<Toggle>();
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
    }
    private void CheckUI()
    {
        if(!PauseActive)
        {
            UI_Control.SetActive(true);
            UI_Game.SetActive(true);
        }
        else
        {
            UI_Control.SetActive(false);
            UI_Game.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update () {

        PauseActive = PauseButton.isOn;


        if(PauseActive)
        {
            Time.timeScale = 0f;
            AudioListener.volume = 0;

        }
        else
        {
            Time.timeScale = 1f;
            AudioListener.volume = 1;
        }
        // ChangeCheck is true while the UI was last shown, so CheckUI runs once per flip rather
        // than every frame; it starts false, so the first unpaused frame also shows the UI.
        if(PauseActive)
       {
            if(ChangeCheck)
            {
                CheckUI();
                ChangeCheck = false;
            }
        }
       else
        {
            if (!ChangeCheck)
            {
                CheckUI();
                ChangeCheck = true;
            }
        }
	}
}
