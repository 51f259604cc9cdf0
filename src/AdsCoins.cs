/*
 * Pays a coin reward for watching an ad. adsShow plays an ad and sets HandleShowResult as its
 * callback, and only a finished view adds the reward to the balance and saves it. Update turns the
 * isReadiTest object on or off from isReadiAds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdsCoins : MonoBehaviour
{
    public bool isReadiAds;
    public GameObject isReadiTest;

    /// <summary>
    /// Holds the state last applied to isReadiTest, 1 for shown and 0 for hidden, so SetActive runs
    /// only when that state changes.
    /// </summary>
    private int ads = 1;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        isReadiAds = true;

        if (isReadiAds && ads != 1)
        {
            isReadiTest.SetActive(true);
            ads = 1;
        }

        if (!isReadiAds && ads != 0)
        {
            isReadiTest.SetActive(false);
            ads = 0;
        }

    }

    public void adsShow()
    {
        var options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(null, options);
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {

            case ShowResult.Finished:
                // Only Finished pays. The new balance is written to the Coins key so it persists,
                // and Skipped or Failed leave it unchanged.
                GameManager.Coins += GameManager.AdsShowPrice;
                PlayerPrefs.SetInt("Coins", GameManager.Coins);
                break;
            case ShowResult.Skipped:              
                break;
            case ShowResult.Failed:                
                break;

        }
    }
}
