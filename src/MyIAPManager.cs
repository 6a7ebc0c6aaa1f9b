/*
 * Sets up Unity IAP with one consumable product mapped to separate store IDs for two stores, and
 * keeps the controller and extensions handed back once initialization succeeds. Every purchase is
 * acknowledged as complete at once, and the failure callbacks do nothing.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class MyIAPManager : IStoreListener
{
    IStoreController controller;
    IExtensionProvider extensions;

    public MyIAPManager()
    {
       ConfigurationBuilder builder =  ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        //sets our consumable
        builder.AddProduct("100_gold_coins", ProductType.Consumable, new IDs()
        {
            {"100_gold_coins_google", GooglePlay.Name},
            {"100_gold_coins_mac", MacAppStore.Name},
        });


        // Initialization is asynchronous, so controller and extensions stay null until
        // OnInitialized runs.
        UnityPurchasing.Initialize(this, builder);

    }


    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
        this.extensions = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {

    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {

    }
}
