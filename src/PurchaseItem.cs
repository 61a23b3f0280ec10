using UnityEngine;

/// <summary>
/// Buys a bike or rider of the showroom with coins: the price comes from StaticVariables.bikesCost
/// or charCost, and the unlocked list is saved "_"-joined ("1_0_0_0_0_").
/// </summary>
public class PurchaseItem : MonoBehaviour {

	public void BuyItem(int item, bool bike)
	{
		int totalCoins = PlayerPrefs.GetInt("TotalCoins");
		int[] costs = StaticVariables.charCost;
		int[] unlocked = StaticVariables.unlockedCharacters;
		string key = "UnlockedCharacters";
		if(bike)
		{
			costs = StaticVariables.bikesCost;
			unlocked = StaticVariables.unlockedBikes;
			key = "UnlockedBikes";
		}
		int cost = costs[item];
		// Too few coins buys nothing.
		if(totalCoins < cost)
		{
			Debug.Log("Not enough coins for item " + item);
			return;
		}
		PlayerPrefs.SetInt("TotalCoins", totalCoins - cost);
		unlocked[item] = 1;
		string _strUnlocked = "";
		for(int i = 0; i < unlocked.Length; i++)
		{
			_strUnlocked = _strUnlocked + unlocked[i] + "_";
		}
		PlayerPrefs.SetString(key, _strUnlocked);
	}
}
