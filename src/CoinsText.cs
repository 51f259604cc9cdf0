using UnityEngine;
using UnityEngine.UI;

public class CoinsText : MonoBehaviour
{
    public Text Coins;

    // Update is called once per frame
    void Update()
    {
        // Label prefix comes from the localized text table.
        Coins.text = TextLibrary.load[7] + GameManager.Coins.ToString();
    }
}
