/*
 * Wraps Google Play billing as a lazily created singleton whose constructor subscribes to the
 * billing events and initialises the plugin with the key. Purchase and QueryPurchases each store a
 * callback that later billing events call with a product id. A successful or failed purchase
 * triggers an inventory query. In the query result, the line and power packs are consumed so they
 * can be bought again, and the callback fires once consumption succeeds. The unlimited-lines and
 * design unlocks are not consumed and go to the callback directly.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using syraniaLib;
using Prime31;

public class Game_IAP
{
    private SDebug SDeb;
    private static Game_IAP m_instance;

    public static string BuyLines_ID = "buy500lines";
    public static string BuyPowers_ID = "fillpowers9";
    public static string UnlockLines_ID = "inflines";
    public static string UnlockDesign_ID = "designpro";

    private string[] productIdentifiers = new string[] { BuyPowers_ID, BuyLines_ID, UnlockLines_ID, UnlockDesign_ID };

    public delegate void EventDelegate(string state);
    /// <summary>
    /// Only one callback is held. Each Purchase or QueryPurchases call replaces it, so results go
    /// to whichever caller asked last.
    /// </summary>
    EventDelegate m_callback;

    private Game_IAP()
    {
        SDeb = SDebug.GetInstance();

        // Listen to the billing events
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;

        // Public key from the Google Play developer portal
        var key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

        GoogleIAB.init(key);
    }

    public static Game_IAP GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new Game_IAP();
        }
        return m_instance;
    }

    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        SDeb.Write("queryInventorySucceededEvent");
        foreach (GooglePurchase item in purchases)
        {
            if (item.productId == BuyLines_ID || item.productId == BuyPowers_ID)
            {
                // Consume the purchase so it can be purchased again
                GoogleIAB.consumeProduct(item.productId);
            }
            if (item.productId == UnlockLines_ID || item.productId == UnlockDesign_ID)
            {
                // This runs for each owned unlock on every inventory query, so the callback may
                // receive the same product id many times.
                m_callback(item.productId);
            }
        }
    }

    void purchaseFailedEvent(string error, int response)
    {
        SDeb.Write("purchaseFailedEvent: " + error + ", response: " + response);
        // Query the store since we didnt actually sucessfully purchase the item and any other pending items
        GoogleIAB.queryInventory(productIdentifiers);
    }

    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        SDeb.Write("purchaseSucceededEvent: " + purchase);

        // Query the store to find any purchases that have not been consumed
        GoogleIAB.queryInventory(productIdentifiers);

        Dictionary<string, object> analytix = new Dictionary<string, object>();
        analytix.Add("NA", 0);
        // Sends a custom analytics event named after the product id, with a single fixed "NA"
        // entry of 0.
        Analytics.CustomEvent(purchase.productId, analytix);
    }

    void billingSupportedEvent()
    {
        SDeb.Write("billingSupportedEvent");
    }

    void billingNotSupportedEvent(string error)
    {
        SDeb.Write("billingNotSupportedEvent: " + error);
    }

    void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {
        SDeb.Write("consumePurchaseSucceededEvent: " + purchase.productId);
        m_callback(purchase.productId);
    }

    void consumePurchaseFailedEvent(string error)
    {
        SDeb.Write("consumePurchaseFailedEvent: " + error);
    }

    public void Purchase(string prod, EventDelegate callback)
    {
        m_callback = callback;
        GoogleIAB.purchaseProduct(prod);
    }

    public void QueryPurchases(EventDelegate callback)
    {
        m_callback = callback;
        GoogleIAB.queryInventory(productIdentifiers);
    }
}
