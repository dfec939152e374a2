using System;
using Xamarin.InAppBilling;

/// <summary>
/// Loaded by a test into the device process (DOTNET_STARTUP_HOOKS): gives the store the product
/// in TEST_STORE_PRODUCT ("id price") and, with TEST_STORE_PURCHASE set, a purchase of it.
/// </summary>
public class StartupHook
{
    public static void Initialize()
    {
        string[] product = Environment.GetEnvironmentVariable("TEST_STORE_PRODUCT").Split(' ');
        PlayStore.AddProduct(product[0], product[1]);
        if (Environment.GetEnvironmentVariable("TEST_STORE_PURCHASE") != null)
            PlayStore.AddPurchase(product[0]);
    }
}
