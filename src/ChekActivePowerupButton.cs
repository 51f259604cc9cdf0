using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the stock of each power-up in play and turns off its button when the stock reaches zero.
/// </summary>
public class ChekActivePowerupButton : MonoBehaviour
{
    public Button Kaska;
    public Button Timer;
    public Button Lopata;
    public Button Bomba;
    public Button LifePowerUp;

    public Text KaskaText;
    public Text TimerText;
    public Text LopataText;
    public Text BombaText;
    public Text LifePowerUpText;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Buttons are only ever turned off here, never back on, so stock regained mid-scene leaves
        // them off.
        if (GameManager.Kaska == 0) Kaska.interactable = false;
        if (GameManager.Timer == 0) Timer.interactable = false;
        if (GameManager.Lopata == 0) Lopata.interactable = false;
        if (GameManager.Bomba == 0) Bomba.interactable = false;
        if (GameManager.LifePowerUp == 0) LifePowerUp.interactable = false;

        KaskaText.text = "X" + GameManager.Kaska.ToString();
        TimerText.text = "X" + GameManager.Timer.ToString();
        LopataText.text = "X" + GameManager.Lopata.ToString();
        BombaText.text = "X" + GameManager.Bomba.ToString();
        LifePowerUpText.text = "X" + GameManager.LifePowerUp.ToString();
    }

    /// <summary>
    /// The buttons' handler, by Powerup type: takes one from that stock and drops the matching
    /// pick-up on the player, so Powerup applies it.
    /// </summary>
    public void UsePowerup(int type)
    {
        string[] stock = { "Kaska", "Timer", "Lopata", "", "Bomba", "LifePowerUp" };
        PlayerPrefs.SetInt(stock[type], PlayerPrefs.GetInt(stock[type]) - 1);
        Transform player = FindObjectOfType<PlayerController>().transform;
        Instantiate(FindObjectOfType<LevelManager>().powerups[type], player.position, player.rotation);
    }
}
