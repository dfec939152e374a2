// Stand-in for the in-app billing component (Xamarin.InAppBilling), the store's billing
// service: the members the app calls. It answers unpaid: the store knows no product and holds no
// purchase unless a test's own call to PlayStore gives it one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.InAppBilling
{
    /// <summary>The store's products and the user's purchases. Only a test's own call fills it.</summary>
    public static class PlayStore
    {
        internal static readonly List<Product> Products = new List<Product>();
        internal static readonly List<Purchase> Purchases = new List<Purchase>();

        public static void AddProduct(string productId, string price)
        {
            Products.Add(new Product { ProductId = productId, Price = price });
        }

        public static void AddPurchase(string productId)
        {
            Purchases.Add(new Purchase { ProductId = productId });
        }
    }

    public class Product
    {
        public string ProductId { get; set; }
        public string Price { get; set; }
    }

    public class Purchase
    {
        public string ProductId { get; set; }
    }

    public static class ItemType
    {
        public const string Product = "inapp";
    }

    public enum BillingResult
    {
        OK = 0,
        UserCancelled = 1,
        ItemAlreadyOwned = 7
    }

    public enum InAppBillingErrorType
    {
        Unknown
    }

    public delegate void OnConnectedDelegate();
    public delegate void OnInAppBillingErrorDelegate(InAppBillingErrorType error, string message);
    public delegate void OnGetProductsErrorDelegate(int responseCode, Bundle ownedItems);
    public delegate void OnInvalidOwnedItemsBundleReturnedDelegate(Bundle ownedItems);
    public delegate void OnProductPurchasedErrorDelegate(int responseCode, string sku);
    public delegate void OnPurchaseConsumedErrorDelegate(int responseCode, string token);
    public delegate void InAppBillingProcessingErrorDelegate(string message);
    public delegate void OnProductPurchasedDelegate(int response, Purchase purchase, string purchaseData, string purchaseSignature);
    public delegate void BuyProductErrorDelegate(int responseCode, string sku);

    public class InAppBillingServiceConnection
    {
        /// <summary>
        /// The public key is ignored here. The real component uses it to check each purchase's
        /// signature, and this stub checks nothing.
        /// </summary>
        public InAppBillingServiceConnection(Activity activity, string publicKey)
        {
            BillingHandler = new InAppBillingHandler(activity);
        }

        public InAppBillingHandler BillingHandler { get; private set; }

        public event OnConnectedDelegate OnConnected;

#pragma warning disable 67
        public event OnInAppBillingErrorDelegate OnInAppBillingError;
#pragma warning restore 67

        /// <summary>The store's service on this device answers at once.</summary>
        public void Connect()
        {
            OnConnected?.Invoke();
        }
    }

    public class InAppBillingHandler
    {
        const int PurchaseRequestCode = 1001;
        readonly Activity _activity;

        internal InAppBillingHandler(Activity activity)
        {
            _activity = activity;
        }

#pragma warning disable 67
        public event OnGetProductsErrorDelegate OnGetProductsError;
        public event OnInvalidOwnedItemsBundleReturnedDelegate OnInvalidOwnedItemsBundleReturned;
        public event OnProductPurchasedErrorDelegate OnProductPurchasedError;
        public event OnPurchaseConsumedErrorDelegate OnPurchaseConsumedError;
        public event InAppBillingProcessingErrorDelegate InAppBillingProcesingError;
#pragma warning restore 67
        public event OnProductPurchasedDelegate OnProductPurchased;
        public event BuyProductErrorDelegate BuyProductError;

        /// <summary>
        /// The item type is ignored here and in GetPurchases. This stub keeps one list of products
        /// and one of purchases, whatever their type.
        /// </summary>
        public Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType)
        {
            IList<Product> products = PlayStore.Products.Where(p => skuList.Contains(p.ProductId)).ToList();
            return Task.FromResult(products);
        }

        public IList<Purchase> GetPurchases(string itemType)
        {
            return PlayStore.Purchases.ToList();
        }

        /// <summary>
        /// Starts the store's purchase screen for a result, as Android does; the store completes
        /// the purchase only when it holds one for the product, and declines otherwise.
        /// </summary>
        public void BuyProduct(Product product)
        {
            bool paid = PlayStore.Purchases.Any(p => p.ProductId == product.ProductId);
            var data = new Intent(null, null);
            data.Extras["sku"] = product.ProductId;
            _activity.DeliverActivityResult(PurchaseRequestCode, paid ? Result.Ok : Result.Canceled, data);
        }

        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != PurchaseRequestCode)
                return;
            string sku = data.Extras["sku"];
            var purchase = PlayStore.Purchases.FirstOrDefault(p => p.ProductId == sku);
            // The real component passes OnProductPurchased the purchase data string and its
            // signature. Here the product id is passed as the purchase data and the signature is
            // an empty string.
            if (resultCode == Result.Ok && purchase != null)
                OnProductPurchased?.Invoke((int)BillingResult.OK, purchase, sku, string.Empty);
            else
                BuyProductError?.Invoke((int)BillingResult.UserCancelled, sku);
        }

        public void ConsumePurchase(Purchase purchase)
        {
            PlayStore.Purchases.Remove(purchase);
        }
    }
}
