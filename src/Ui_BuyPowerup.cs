/*
 * Keeps the power-up shop up to date on every frame. It shows the coin balance, the stock held of
 * each power-up and each price, and enables each buy button only when the balance covers its
 * price. Stock counts come from PlayerPrefs, while the balance and prices come from GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ui_BuyPowerup : MonoBehaviour
{
    public Button BuyKaska;
    public Button BuyTimer;
    public Button BuyLopata;
    public Button BuyBomba;
    public Button BuyLife;

    public Text CoinsText;
    public Text KaskaOnStock;
    public Text TimerOnStock;
    public Text LopataOnStock;
    public Text BombaOnStock;
    public Text LifeOnStock;
    public Text KaskaPrice;
    public Text TimerPrice;
    public Text LopataPrice;
    public Text BombaPrice;
    public Text LifeOnPrice;

    /// <summary>
    /// A balance snapshot taken at the start of each Update, so all five button checks compare
    /// against the same value.
    /// </summary>
    private int Coins;


    // Use this for initialization
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {
        Coins = GameManager.Coins;

        CoinsText.text = TextLibrary.load[12] + ": " + GameManager.Coins.ToString();

        ShowOnStock();
        ShowPrice();
        ButtonActivation();
    }

    /// <summary>
    /// Reads the same keys that the buy handlers increment, so a purchase shows on the next frame.
    /// </summary>
    private void ShowOnStock()
    {
        KaskaOnStock.text = PlayerPrefs.GetInt("Kaska").ToString();
        TimerOnStock.text = PlayerPrefs.GetInt("Timer").ToString();
        LopataOnStock.text = PlayerPrefs.GetInt("Lopata").ToString();
        BombaOnStock.text = PlayerPrefs.GetInt("Bomba").ToString();
        LifeOnStock.text = PlayerPrefs.GetInt("LifePowerUp").ToString();
    }

    private void ShowPrice()
    {
        KaskaPrice.text = GameManager.KaskaPrice.ToString();
        TimerPrice.text = GameManager.TimerPrice.ToString();
        LopataPrice.text = GameManager.LopataPrice.ToString();
        BombaPrice.text = GameManager.BombaPrice.ToString();
        LifeOnPrice.text = GameManager.LifePrice.ToString();
    }

    /// <summary>
    /// Each button is set on or off on every frame, so it turns back on as soon as the balance
    /// reaches its price. A price of 60 with 40 coins disables the button.
    /// </summary>
    private void ButtonActivation()
    {
        // Only a price above the balance turns the button off, so 50 coins can buy an item priced 50.
        if (GameManager.KaskaPrice > Coins) BuyKaska.interactable = false;
        else BuyKaska.interactable = true;
        if (GameManager.TimerPrice > Coins) BuyTimer.interactable = false;
        else BuyTimer.interactable = true;
        if (GameManager.LopataPrice > Coins) BuyLopata.interactable = false;
        else BuyLopata.interactable = true;
        if (GameManager.BombaPrice > Coins) BuyBomba.interactable = false;
        else BuyBomba.interactable = true;
        if (GameManager.LifePrice > Coins) BuyLife.interactable = false;
        else BuyLife.interactable = true;
    }
}
