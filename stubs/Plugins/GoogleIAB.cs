// Stand-in of the in-app billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase, GoogleSkuInfo,
// Prime31.Utils). It answers unpaid: a purchase raises purchaseFailedEvent and the inventory holds no
// purchases. Only a test's own call to TestPurchaseSucceeds makes a purchase succeed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every event fires synchronously inside the call that causes it, answered from an in-memory owned
/// list. init ignores its key and always reports billing as supported, whereas the real plug-in
/// answers later through callbacks from the store.
/// </summary>
public class GooglePurchase
{
    public string productId;
    public override string ToString() => "GooglePurchase " + productId;
}

public class GoogleSkuInfo
{
    public string productId;
    public string price = "";
    public override string ToString() => $"GoogleSkuInfo {productId} {price}";
}

public static class GoogleIABManager
{
    public static event Action billingSupportedEvent;
    public static event Action<string> billingNotSupportedEvent;
    public static event Action<GooglePurchase> purchaseSucceededEvent;
    public static event Action<string, int> purchaseFailedEvent;
    public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static event Action<string> queryInventoryFailedEvent;
    public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
    public static event Action<string> consumePurchaseFailedEvent;

    internal static void BillingSupported() => billingSupportedEvent?.Invoke();
    internal static void PurchaseFailed(string error, int response) => purchaseFailedEvent?.Invoke(error, response);
    internal static void PurchaseSucceeded(GooglePurchase p) => purchaseSucceededEvent?.Invoke(p);
    internal static void Inventory(List<GooglePurchase> p, List<GoogleSkuInfo> s) => queryInventorySucceededEvent?.Invoke(p, s);
    internal static void ConsumeSucceeded(GooglePurchase p) => consumePurchaseSucceededEvent?.Invoke(p);
    internal static void ConsumeFailed(string error) => consumePurchaseFailedEvent?.Invoke(error);

    /// <summary>Drops every listener (a fresh start of the game in a test).</summary>
    public static void RemoveAllListeners()
    {
        billingSupportedEvent = null; billingNotSupportedEvent = null; purchaseSucceededEvent = null; purchaseFailedEvent = null;
        queryInventorySucceededEvent = null; queryInventoryFailedEvent = null; consumePurchaseSucceededEvent = null; consumePurchaseFailedEvent = null;
        GoogleIAB.owned.Clear();
    }
}

public static class GoogleIAB
{
    internal static readonly List<string> owned = new List<string>();

    public static void init(string key)
    {
        Debug.Log("[billing] init");
        GoogleIABManager.BillingSupported();
    }

    public static void queryInventory(string[] skus)
    {
        var purchases = owned.Select(id => new GooglePurchase { productId = id }).ToList();
        // Sku details only echo the requested ids with an empty price, while the store gives real
        // prices; a null array gives an empty list.
        GoogleIABManager.Inventory(purchases, (skus ?? new string[0]).Select(id => new GoogleSkuInfo { productId = id }).ToList());
    }

    /// <summary>Unpaid: every purchase fails.</summary>
    public static void purchaseProduct(string sku)
    {
        Debug.Log("[billing] purchase " + sku + ": not paid");
        GoogleIABManager.PurchaseFailed("Purchase of " + sku + " was not paid", 1);
    }

    public static void consumeProduct(string sku)
    {
        if (owned.Remove(sku)) GoogleIABManager.ConsumeSucceeded(new GooglePurchase { productId = sku });
        else GoogleIABManager.ConsumeFailed("Item not owned: " + sku);
    }

    /// <summary>For tests only: billing reports a paid purchase of sku.</summary>
    public static void TestPurchaseSucceeds(string sku)
    {
        owned.Add(sku);
        GoogleIABManager.PurchaseSucceeded(new GooglePurchase { productId = sku });
    }
}

namespace Prime31
{
    public static class Utils
    {
        public static void logObject(object o) =>
            Debug.Log(o is System.Collections.IEnumerable e && !(o is string) ? "[" + string.Join(", ", e.Cast<object>()) + "]" : o?.ToString());
    }
}
