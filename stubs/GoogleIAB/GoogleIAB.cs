// Plain stand-in for Google Play in-app billing (the store plugin's GoogleIAB), written for this
// project (not the plugin's code). No store is here and no payment is ever made: billing reads as
// supported, the inventory holds no purchases and no store prices, and every purchase fails.
// Each answer comes as the plugin's does, as a GoogleIABManager event on a later frame.
using System.Collections.Generic;
using UnityEngine;

/// <summary>The store calls; their answers are GoogleIABManager's events.</summary>
public static class GoogleIAB
{
    /// <summary>Starts billing with the store's licence key; answers billingSupportedEvent.</summary>
    public static void init(string publicKey)
    {
        Debug.Log("GoogleIAB.init (" + (string.IsNullOrEmpty(publicKey) ? "no key" : "a key") + "): billing supported");
        GoogleIABManager.Answer(GoogleIABManager.RaiseBillingSupported);
    }

    /// <summary>Asks for the purchases not yet consumed and the products' store prices; answers
    /// queryInventorySucceededEvent with none of either.</summary>
    public static void queryInventory(string[] skus)
    {
        Debug.Log("GoogleIAB.queryInventory " + string.Join(",", skus) + ": no purchases, no store prices");
        GoogleIABManager.Answer(() => GoogleIABManager.RaiseQueryInventorySucceeded(new List<GooglePurchase>(), new List<GoogleSkuInfo>()));
    }

    /// <summary>Buys the product, the payload going with the purchase; answers purchaseFailedEvent,
    /// unless a test has answered the purchase first (GoogleIABManager.RaisePurchaseSucceeded).</summary>
    public static void purchaseProduct(string sku, string developerPayload)
    {
        Debug.Log("GoogleIAB.purchaseProduct " + sku + " (payload " + developerPayload + "): failed, no payment is made here");
        int purchase = ++GoogleIABManager.s_OpenPurchase;
        GoogleIABManager.Answer(() =>
        {
            if (GoogleIABManager.s_OpenPurchase == purchase)
            {
                GoogleIABManager.RaisePurchaseFailed("billing stand-in: no payment is made");
            }
        });
    }

    /// <summary>Uses up a bought product so that it can be bought again; only logged.</summary>
    public static void consumeProduct(string sku)
    {
        Debug.Log("GoogleIAB.consumeProduct " + sku);
    }
}
