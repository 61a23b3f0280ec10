/*
 * Grants rewards for completed purchases and saves them to PlayerPrefs. It compares the product id
 * with the inspector-set allSkus array. Instance finds this component in the scene on first access
 * and caches it.
 */
using UnityEngine;

public class IntegerInApps : MonoBehaviour {
	
	public string[] allSkus;
	public string key;
	
	static IntegerInApps _instance;
	public static IntegerInApps Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = (IntegerInApps)FindObjectOfType(typeof(IntegerInApps));
			}
			return _instance;
		}
	}
	
	void Start () {
		
	}
	
	/// <summary>
	/// Tests allSkus in index order and applies only the first match. Index 0 also sets NoAds,
	/// indices 0 to 5 add a fixed amount to TotalCoins, and 6 and 7 overwrite the unlock strings.
	/// An id that matches nothing changes nothing. Example: TotalCoins 300 bought with allSkus[2]
	/// becomes 10300.
	/// </summary>
	public void purchaseSucessEvent(GooglePurchase purchase)
	{
		Debug.Log("Purchased successfully");
		
		if (purchase.productId == allSkus[0]) {
			PlayerPrefs.SetString("NoAds","true");
			// GetInt returns 0 when TotalCoins was never saved, so a first purchase counts from
			// zero.
			int cashAdd = PlayerPrefs.GetInt("TotalCoins");
			cashAdd += 2000;
			PlayerPrefs.SetInt("TotalCoins",cashAdd);
		}
		else if (purchase.productId == allSkus[1]) {
			int cashAdd = PlayerPrefs.GetInt("TotalCoins");
			cashAdd += 5000;
			PlayerPrefs.SetInt("TotalCoins",cashAdd);
		}
		
		else if (purchase.productId == allSkus[2]) {
			int cashAdd = PlayerPrefs.GetInt("TotalCoins");
			cashAdd += 10000;
			PlayerPrefs.SetInt("TotalCoins",cashAdd);
		}
		else if (purchase.productId == allSkus[3]) {
			int cashAdd = PlayerPrefs.GetInt("TotalCoins");
			cashAdd += 25000;
			PlayerPrefs.SetInt("TotalCoins",cashAdd);
		}
		else if (purchase.productId == allSkus[4]) {
			int cashAdd = PlayerPrefs.GetInt("TotalCoins");
			cashAdd += 50000;
			PlayerPrefs.SetInt("TotalCoins",cashAdd);
		}
		else if (purchase.productId == allSkus[5]) {
			int cashAdd = PlayerPrefs.GetInt("TotalCoins");
			cashAdd += 2000;
			PlayerPrefs.SetInt("TotalCoins",cashAdd);
		}
		
		else if (purchase.productId == allSkus[6]) {
			PlayerPrefs.SetString("UnlockedBikes","1_1_1_1_1");
		}
		
		
		else if (purchase.productId == allSkus[7]) {
			PlayerPrefs.SetString("UnlockedLevels",  "1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_");
		}
	}
}
