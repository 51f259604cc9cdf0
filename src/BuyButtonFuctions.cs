/*
 * Shop button handlers. Each one raises a stored upgrade or stock count by one and subtracts that
 * item's price from the stored Coins balance. Tiered upgrades look up their price in an array by
 * level, while power-ups charge a flat price.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyButtonFuctions : MonoBehaviour {

	public void BuyMoveSpeedButton ()
	{
		// The level is raised before pricing, so the next line reads the new level and subtracts
		// one to index the price of the level just bought. MoveSpeed 0 becomes 1 and costs
		// Price[0], and 1 becomes 2 and costs Price[1].
		PlayerPrefs.SetInt ("MoveSpeed", PlayerPrefs.GetInt ("MoveSpeed") + 1);
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - GameManager.Price [(PlayerPrefs.GetInt ("MoveSpeed") - 1)]);
	}
	public void BuyLifeOnStartButton ()
	{
		PlayerPrefs.SetInt ("Lifes", PlayerPrefs.GetInt ("Lifes") + 1);
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - GameManager.Price [(PlayerPrefs.GetInt ("Lifes") - 1)]);
	}

	public void BuyPowerupChanceButton ()
	{
		PlayerPrefs.SetInt ("PowerupChance", PlayerPrefs.GetInt ("PowerupChance") + 1);
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - GameManager.Price [(PlayerPrefs.GetInt ("PowerupChance") - 1)]);
	}

	public void BuyStarsButton ()
	{
		// Stars use their own table, StarPrice, with the same new-level-minus-one indexing.
		PlayerPrefs.SetInt ("Stars", PlayerPrefs.GetInt ("Stars") + 1);
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - GameManager.StarPrice [(PlayerPrefs.GetInt ("Stars") - 1)]);
	}

	public void BuyKaskaButton ()
	{
		PlayerPrefs.SetInt ("Kaska", PlayerPrefs.GetInt ("Kaska") + 1);
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - GameManager.KaskaPrice);
	}
	public void BuyTimerButton ()
	{
		PlayerPrefs.SetInt ("Timer", PlayerPrefs.GetInt ("Timer") + 1);
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - GameManager.TimerPrice);
	}
	public void BuyLopataButton ()
	{
		PlayerPrefs.SetInt ("Lopata", PlayerPrefs.GetInt ("Lopata") + 1);
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - GameManager.LopataPrice);
	}
	public void BuyBombaButton ()
	{
		PlayerPrefs.SetInt ("Bomba", PlayerPrefs.GetInt ("Bomba") + 1);
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - GameManager.BombaPrice);
	}
    public void BuyLifePowerUpButton()
    {
        PlayerPrefs.SetInt("LifePowerUp", PlayerPrefs.GetInt("LifePowerUp") + 1);
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - GameManager.LifePrice);
    }

}
