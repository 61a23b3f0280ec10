using UnityEngine;

/// <summary>
/// Buys a bike or rider of the showroom with coins: the price comes from StaticVariables.bikesCost
/// or charCost, and the unlocked list is saved "_"-joined ("1_0_0_0_0").
/// </summary>
public class PurchaseItem : MonoBehaviour {

	public void BuyItem(int item, bool bike)
	{
		int totalCoins = PlayerPrefs.GetInt("TotalCoins");
		int cost = bike ? StaticVariables.bikesCost[item] : StaticVariables.charCost[item];
		// Too few coins buys nothing.
		if(totalCoins < cost)
		{
			Debug.Log("Not enough coins for item " + item);
			return;
		}
		PlayerPrefs.SetInt("TotalCoins", totalCoins - cost);
		int[] unlocked = bike ? StaticVariables.unlockedBikes : StaticVariables.unlockedCharacters;
		unlocked[item] = 1;
		PlayerPrefs.SetString(bike ? "UnlockedBikes" : "UnlockedCharacters", string.Join("_", unlocked));
	}
}
