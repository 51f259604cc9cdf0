/*
 * Labels the slot screen with the current save or load mode on each frame. Any other regime value
 * leaves the text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Regime_text : MonoBehaviour
{
    public Text regime;
    
    // Update is called once per frame
    void Update()
    {
        if (UI_SaveLevelManager.regime == "SaveLevel")
        {
            regime.GetComponent<Text>().text = TextLibrary.load[50];
        }

        if (UI_SaveLevelManager.regime == "LoadLevel")
        {
            regime.GetComponent<Text>().text = TextLibrary.load[51];
        }
    }
}
