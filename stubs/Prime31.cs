// Stand-in for Prime31's Google Play billing plug-in (GoogleIAB and GoogleIABManager's events).
// No store is reached and nothing is paid: a purchase fails and no product is owned, unless a
// test's own call makes a product owned or purchasable.
using System;
using System.Collections.Generic;

namespace Prime31
{
    public class GooglePurchase
    {
        public string productId;

        public override string ToString()
        {
            return "GooglePurchase " + productId;
        }
    }

    public class GoogleSkuInfo
    {
        public string productId;
    }

    public static class GoogleIABManager
    {
        public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
        public static event Action<string, int> purchaseFailedEvent;
        public static event Action<GooglePurchase> purchaseSucceededEvent;
        public static event Action billingSupportedEvent;
        public static event Action<string> billingNotSupportedEvent;
        public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
        public static event Action<string> consumePurchaseFailedEvent;

        internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { queryInventorySucceededEvent?.Invoke(purchases, skus); }
        internal static void PurchaseFailed(string error, int response) { purchaseFailedEvent?.Invoke(error, response); }
        internal static void PurchaseSucceeded(GooglePurchase purchase) { purchaseSucceededEvent?.Invoke(purchase); }
        internal static void BillingNotSupported(string error) { billingNotSupportedEvent?.Invoke(error); }
        internal static void ConsumePurchaseSucceeded(GooglePurchase purchase) { consumePurchaseSucceededEvent?.Invoke(purchase); }
        internal static void ConsumePurchaseFailed(string error) { consumePurchaseFailedEvent?.Invoke(error); }
    }

    public static class GoogleIAB
    {
        private static readonly HashSet<string> owned = new HashSet<string>();
        private static readonly HashSet<string> purchasable = new HashSet<string>();

        // a test's own call: the product is owned, or will be sold
        public static void SetOwned(string sku) { owned.Add(sku); }
        public static void SetPurchasable(string sku) { purchasable.Add(sku); }
        public static void Reset() { owned.Clear(); purchasable.Clear(); }

        /// <summary>
        /// This stub always reports billing as unsupported. The real plug-in connects to Google
        /// Play billing and raises billingSupportedEvent when that succeeds.
        /// </summary>
        public static void init(string publicKey)
        {
            GoogleIABManager.BillingNotSupported("no billing service on this device");
        }

        /// <summary>
        /// Here the success or failure event fires before the call returns. The real plug-in raises
        /// it later, once the store has answered.
        /// </summary>
        public static void purchaseProduct(string sku)
        {
            if (!purchasable.Contains(sku))
            {
                GoogleIABManager.PurchaseFailed("not paid: " + sku, 1);
                return;
            }
            owned.Add(sku);
            GoogleIABManager.PurchaseSucceeded(new GooglePurchase { productId = sku });
        }

        public static void queryInventory(string[] skus)
        {
            List<GooglePurchase> purchases = new List<GooglePurchase>();
            List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
            foreach (string sku in skus)
            {
                infos.Add(new GoogleSkuInfo { productId = sku });
                if (owned.Contains(sku))
                {
                    purchases.Add(new GooglePurchase { productId = sku });
                }
            }
            GoogleIABManager.QueryInventorySucceeded(purchases, infos);
        }

        public static void consumeProduct(string sku)
        {
            if (owned.Remove(sku))
            {
                GoogleIABManager.ConsumePurchaseSucceeded(new GooglePurchase { productId = sku });
            }
            else
            {
                GoogleIABManager.ConsumePurchaseFailed("not owned: " + sku);
            }
        }
    }
}
