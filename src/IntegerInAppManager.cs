using System.Collections.Generic;
using Prime31;
using UnityEngine;

public class IntegerInAppManager : MonoBehaviour {

	
	public static List<GoogleSkuInfo> storeProducts;
	
	public IntegerInAppManager()
    {
	}

	void Start () 
    {
		
		// Skipped when the key is empty, but the listeners and the inventory query below still
		// run.
		if( !string.IsNullOrEmpty( IntegerInApps.Instance.key ) )
        {
		    GoogleIAB.init( IntegerInApps.Instance.key );
        }
		
		
		// Listen to all events for illustration purposes
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		// These are static events that are never unsubscribed here, so each extra instance handles
		// every event again.
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;	

        //The query inventory is called here
		GoogleIAB.queryInventory(IntegerInApps.Instance.allSkus);
		print("InApp initialize the store");	
	}
	
	

    //When in-app billing is supported
	void billingSupportedEvent()
	{
		Debug.Log("InApp billingSupportedEvent" );
	}
	
	// When in-app billing not is not supported
	void billingNotSupportedEvent( string error )
	{
		Debug.Log("InApp billingNotSupportedEvent: " + error );
	}	
	
	//When the game has purchased
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log("InApp purchased Item="+purchase.productId);
        // Every purchase is consumed at once. The reward is granted only in the consume-success
        // handler.
        GoogleIAB.consumeProduct( purchase.productId ); //Consume the product.
    }
	
	//IF THE PURCHASE HAS FAILED OR NOT.
	void purchaseFailedEvent( string error, int response )
	{
		Debug.Log("purchaseFailedEvent: " + error + ", response: " + response );
		// Querying again lets any owned but unconsumed item be consumed, and so rewarded, by the
		// success handler.
		GoogleIAB.queryInventory(IntegerInApps.Instance.allSkus); //The game keep the products stored always.
	}
	void queryInventoryFailedEvent( string error )
	{
		Debug.Log("queryInventoryFailedEvent: " + error );
	}
	

   //When the bye products has been received, from query inventory call when the game starts and successfully purchased.
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		// Stays null until the first successful query.
		storeProducts = skus;
		Debug.Log(string.Format("queryInventorySucceededEvent.==",new object[] {}));
        Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		foreach(GooglePurchase item in purchases)
		{
		    Debug.Log("InApp found owned Item Warning..###"+item.productId);
		    // Owned items found at startup are consumed, which then grants the reward through the
		    // same path as a fresh purchase.
		    GoogleIAB.consumeProduct( item.productId );
		}
		foreach(GoogleSkuInfo item in skus)
		{
		    Debug.Log("InApp found items and price ="+item.price);
	
		}
	
	}
	
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "consumePurchaseSucceededEvent: " + purchase.productId );
		IntegerInApps.Instance.purchaseSucessEvent ( purchase );
		
	}
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "consumePurchaseFailedEvent: " + error );
	}	
	
			
	
}
