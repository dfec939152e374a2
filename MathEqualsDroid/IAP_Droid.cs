/*
 * Implements the Android side of the app's in-app purchase interface for a single full-version
 * product through Xamarin.InAppBilling. The constructor opens a billing connection on a shared
 * activity only while the unlock flag is unset; once connected it wires error and purchase
 * handlers, loads the product inventory into _products, then scans existing purchases. Purchase,
 * restore and billing callbacks funnel into RaiseFinishedEvent, which persists the unlock through
 * IUnlocker on success and then notifies subscribers. PurchaseFullVersion and GetProductPrice need
 * that inventory loaded first; until then they fall back or do nothing.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.InAppBilling;
using Xamarin.Forms.Platform.Android;
using MathEquals.Droid;

[assembly: Dependency(typeof(MathEquals.Droid.IAP_Droid))]

namespace MathEquals.Droid
{
    public class IAP_Droid : IIAP
    {
        /// <summary>
        /// When true, the test product ID is used everywhere and LoadPurchasedItems consumes any
        /// matching purchase it finds.
        /// </summary>
        private bool testMode = false;
        
        /// <summary>
        /// Computed on every access, so flipping testMode changes the inventory query and every ID
        /// comparison at once.
        /// </summary>
        private string iTeachMyselfProductId{
            get {
                if(testMode)
                    return "android.test.purchased";
                else
                    return "com.lanmenia.mathequals.fullversion";
            }
        }
        
        //license google auth
        const string FullVersionIAPKey = "FullVersionIAPKey";
        const string AndroidAppLicenseCode = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

        /// <summary>
        /// Stays null if the full version was already unlocked at construction; otherwise
        /// GetInventory replaces the empty list with the queried products.
        /// </summary>
        private IList<Product> _products = null;

        public IAP_Droid()
        {
            //Initialize productlist
            if(IsFullVersionPurchased() == false)
            {
                _products = new List<Product>();

                // Create the InAppBilling service connection
                MainActivity.ReusableActivity._serviceConnection = new InAppBillingServiceConnection(MainActivity.ReusableActivity, AndroidAppLicenseCode);
                // Handlers are attached inside OnConnected because they hang off BillingHandler;
                // the inventory is awaited before LoadPurchasedItems so both run against a live
                // connection.
                MainActivity.ReusableActivity._serviceConnection.OnConnected += async () => {
                    Console.WriteLine("Connected!");

                    // Hook into the service connection events
                    MainActivity.ReusableActivity._serviceConnection.BillingHandler.OnGetProductsError += delegate(int responseCode, Android.OS.Bundle ownedItems) {
                        Console.WriteLine("Error getting products");
                    };

                    MainActivity.ReusableActivity._serviceConnection.BillingHandler.OnInvalidOwnedItemsBundleReturned += delegate(Android.OS.Bundle ownedItems) {
                        Console.WriteLine("Invalid owned items bundle returned");
                    };

                    MainActivity.ReusableActivity._serviceConnection.BillingHandler.OnProductPurchasedError += delegate(int responseCode, string sku) {
                        Console.WriteLine("Error purchasing item {0}", sku);
                    };

                    MainActivity.ReusableActivity._serviceConnection.BillingHandler.OnPurchaseConsumedError += delegate(int responseCode, string token) {
                        Console.WriteLine("Error consuming previous purchase");
                    };

                    MainActivity.ReusableActivity._serviceConnection.BillingHandler.InAppBillingProcesingError += delegate(string message) {
                        Console.WriteLine("In app billing processing error {0}", message);
                    };

                    MainActivity.ReusableActivity._serviceConnection.BillingHandler.OnProductPurchased += this.OnIAPProductPurchased;
                    MainActivity.ReusableActivity._serviceConnection.OnInAppBillingError += OnIAPErrorOccurred;
                    MainActivity.ReusableActivity._serviceConnection.BillingHandler.BuyProductError += OnIAPBuyProductError;

                    await GetInventory();

                    this.LoadPurchasedItems();
                };

                MainActivity.ReusableActivity._serviceConnection.Connect();

            }
        }


        public bool IsFullVersionPurchased()
        {
            return DependencyService.Get<IUnlocker>(DependencyFetchTarget.GlobalInstance).IsFullVersionPurchased();
        }

        /// <summary>
        /// Being async void, callers cannot await the outcome; it arrives only through
        /// PurchaseFinishedEvent2 or the billing callbacks.
        /// </summary>
        public async void PurchaseFullVersion()
        {
            // BuyProduct is called for each loaded product whose ID matches; the inventory query
            // asks for one ID, so normally one call.
            if(_products != null && _products.Count > 0)
            {
                foreach(Product item in _products)
                {
                    if(item.ProductId.Equals(iTeachMyselfProductId))
                    {
                        // The outcome comes back later through OnIAPProductPurchased or
                        // OnIAPBuyProductError, not from this call.
                        MainActivity.ReusableActivity._serviceConnection.BillingHandler.BuyProduct(item);
                    }
                }
            }
            else
            {
                //activity is not ready, notify the user
                await GetInventory();
                //notify the user of the error.
                this.RaiseFinishedEvent(false);
            }
        }

        /// <summary>
        /// Rescans owned purchases; a match unlocks and reports success, while finding none raises
        /// no event at all.
        /// </summary>
        public void RestorePurchase()
        {
            //user is restoring purchase
            this.LoadPurchasedItems();
        }

        public void UnlockFullVersion()
        {
            DependencyService.Get<IUnlocker>(DependencyFetchTarget.GlobalInstance).SetFullVersionPurchased();
        }

        /// <summary>
        /// For example a price of "$1.99" is delivered as "($1.99)"; if products are not loaded
        /// yet, no event is raised.
        /// </summary>
        public void GetProductPrice()
        {
            if(_products != null && _products.Count > 0)
            {
                foreach(Product item in _products)
                {
                    if(item.ProductId.Equals(iTeachMyselfProductId))
                    {
                        string priceCurrencyCode = _products[0].Price;

                        // your formatting may vary;
                        string localizedPrice = "(" + priceCurrencyCode + ")";

                        if (PriceReceivedEvent2 != null)
                        {
                            PriceReceivedEvent2(this, new PriceReceivedEventArgs { LocalizedPrice = localizedPrice });
                        }
                    }
                }
            }
        }

        private void LoadPurchasedItems()
        {
            // "inapp" asks for one-time product purchases rather than subscriptions.
            var purchases = MainActivity.ReusableActivity._serviceConnection.BillingHandler.GetPurchases("inapp");

            if (purchases != null && purchases.Count > 0)
            {
                foreach (Purchase p in purchases)
                {
                    if (p.ProductId.Equals(iTeachMyselfProductId))
                    {
                        // Raised once per matching purchase, so subscribers may see success more
                        // than once.
                        RaiseFinishedEvent(true);
                        if (testMode)
                        {
                            // Consuming the test purchase lets the same test product be bought
                            // again, so the unlock flow can be repeated.
                            MainActivity.ReusableActivity._serviceConnection.BillingHandler.ConsumePurchase(p);
                        }
                    }
                }
            }
        }

        private async System.Threading.Tasks.Task GetInventory()
        {
            _products = await MainActivity.ReusableActivity._serviceConnection.BillingHandler.QueryInventoryAsync(new List<string> {iTeachMyselfProductId}, ItemType.Product);
        }

        /// <summary>
        /// The unlock is stored before subscribers are notified, so a handler that checks
        /// IsFullVersionPurchased already sees true.
        /// </summary>
        private void RaiseFinishedEvent(bool succeeded){
            if(succeeded)
            {
                UnlockFullVersion();
            }

            if (PurchaseFinishedEvent2 != null)
            {
                PurchaseFinishedEvent2(this, new PurchaseFinishedEventArgs { Succeeded = succeeded });
            }
        }

        /// <summary>
        /// Purchases of other IDs, or responses other than OK, are ignored and raise no event.
        /// </summary>
        void OnIAPProductPurchased (int response, Purchase purchase, string purchaseData, string purchaseSignature)
        {
            if(purchase.ProductId.Equals(iTeachMyselfProductId))
            {
                //purchasing is finished.
                if (response == (int) BillingResult.OK)
                {
                    RaiseFinishedEvent(true);
                }
            }
        }

        /// <summary>
        /// Any general billing error is reported as a failed purchase to subscribers.
        /// </summary>
        void OnIAPErrorOccurred (InAppBillingErrorType error, string message)
        {
            System.Console.WriteLine("IAP ERROR: " + message);	
            this.RaiseFinishedEvent(false);
        }

        void OnIAPBuyProductError (int responseCode, string sku)
        {
            // An already-owned response counts as success, which unlocks a user who bought on an
            // earlier install.
            if(responseCode == (int) BillingResult.ItemAlreadyOwned)
            {
                //user already owns item, just unlock it.	
                RaiseFinishedEvent(true);
            }
            else
            {
                //notify the user of the error.
                RaiseFinishedEvent(false);
            }
        }


        /// <summary>
        /// Raised by GetProductPrice with PriceReceivedEventArgs carrying the formatted price.
        /// </summary>
        public event EventHandler PriceReceivedEvent2;

        /// <summary>
        /// Raised with PurchaseFinishedEventArgs whose Succeeded flag reports the outcome of a
        /// purchase, restore or error.
        /// </summary>
        public event EventHandler PurchaseFinishedEvent2;
    }
}
