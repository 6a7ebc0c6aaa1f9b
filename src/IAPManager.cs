/*
 * Sells four consumable bundles through Unity IAP and grants their contents to the player. Start
 * initializes purchasing once and finds the "Game_Manager" object. The button handlers pass a
 * product ID to BuyProductID, which starts an asynchronous purchase, and Unity IAP then calls
 * ProcessPurchase on success or OnPurchaseFailed otherwise. ProcessPurchase adds coins to
 * GameManager.Player_Money, saves them through Save_Game and marks cars owned with
 * "Car_ID_<n>_Owned_State" keys.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class IAPManager : MonoBehaviour, IStoreListener {
    public static string PRODUCT_BEGINNER_PACKAGE = "packagebeginner";
    public static string PRODUCT_PERFOMANCE_PACKAGE = "packageperfomance";
    public static string PRODUCT_ELITE_PACKAGE = "packageelite";
    public static string PRODUCT_ULTIMATE_PACKAGE = "packageultimate";
    /// <summary>
    /// These are static, so one successful initialization is shared by every IAPManager and later
    /// Start calls skip initializing again.
    /// </summary>
    private static IStoreController m_StoreController; private static IExtensionProvider m_StoreExtensionProvider;
    private GameObject Game_Save_Manager;
    void Start() {
        if (m_StoreController == null) {
            InitializePurchasing();
        }

        Game_Save_Manager = GameObject.Find("Game_Manager");
    }

    public void InitializePurchasing() {
        if (IsInitialized()) {
            return;
        }
        // Registers all four IDs as consumables, then hands this object to Unity IAP, which
        // answers with OnInitialized or OnInitializeFailed.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(PRODUCT_BEGINNER_PACKAGE, ProductType.Consumable);
        builder.AddProduct(PRODUCT_PERFOMANCE_PACKAGE, ProductType.Consumable);
        builder.AddProduct(PRODUCT_ELITE_PACKAGE, ProductType.Consumable);
        builder.AddProduct(PRODUCT_ULTIMATE_PACKAGE, ProductType.Consumable);
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized() {
        // OnInitialized sets both references together, so either one being null means
        // initialization has not completed or has failed.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Buy_Beginner_Package() {
        BuyProductID(PRODUCT_BEGINNER_PACKAGE);
    }

    public void Buy_Perfomance_Package() {
        BuyProductID(PRODUCT_PERFOMANCE_PACKAGE);
    }

    public void Buy_Elite_Package() {
        BuyProductID(PRODUCT_ELITE_PACKAGE);
    }

    public void Buy_Ultimate_Package() {
        BuyProductID(PRODUCT_ULTIMATE_PACKAGE);
    }

    void BuyProductID(string productId) {
        if (IsInitialized()) {
            // The purchase is refused with a log message if the store is not ready, the ID is
            // unknown, or the product is unavailable; in those cases InitiatePurchase is never
            // called.
            Product product = m_StoreController.products.WithID(productId);
            if (product != null && product.availableToPurchase) {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }

            else {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }

        else {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error) {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
        // IDs are matched with an ordinal, case-sensitive comparison. Money is changed on the
        // GameManager in memory first, then Save_Game writes it to PlayerPrefs, and ownership keys
        // are written directly; for example, the beginner bundle grants 50000 and cars 2 and 12.
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_BEGINNER_PACKAGE, StringComparison.Ordinal)) {
            Debug.Log("Beeginner_Package_Purchased");
            // Needs Game_Save_Manager, which Start assigns, and a GameManager component on it.
            Game_Save_Manager.GetComponent<GameManager>().Player_Money = Game_Save_Manager.GetComponent<GameManager>().Player_Money + 50000;
            Game_Save_Manager.GetComponent<GameManager>().Save_Game();
            PlayerPrefs.SetInt("Car_ID_" + 2 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 12 + "_Owned_State", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_PERFOMANCE_PACKAGE, StringComparison.Ordinal)) {
            Debug.Log("Perfomance_Package_Purchased");
            Game_Save_Manager.GetComponent<GameManager>().Player_Money = Game_Save_Manager.GetComponent<GameManager>().Player_Money + 250000;
            Game_Save_Manager.GetComponent<GameManager>().Save_Game();
            PlayerPrefs.SetInt("Car_ID_" + 1 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 10 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 13 + "_Owned_State", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_ELITE_PACKAGE, StringComparison.Ordinal)) {
            Debug.Log("Elite_Package_Purchased");
            // Elite and ultimate grant overlapping cars (4, 6 and 11), and setting an owned key
            // that is already 1 changes nothing.
            Game_Save_Manager.GetComponent<GameManager>().Player_Money = Game_Save_Manager.GetComponent<GameManager>().Player_Money + 500000;
            Game_Save_Manager.GetComponent<GameManager>().Save_Game();
            PlayerPrefs.SetInt("Car_ID_" + 6 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 4 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 11 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 17 + "_Owned_State", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_ULTIMATE_PACKAGE, StringComparison.Ordinal)) {
            Debug.Log("Ultimate_Package_Purchased");
            Game_Save_Manager.GetComponent<GameManager>().Player_Money = Game_Save_Manager.GetComponent<GameManager>().Player_Money + 1000000;
            Game_Save_Manager.GetComponent<GameManager>().Save_Game();
            PlayerPrefs.SetInt("Car_ID_" + 15 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 6 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 11 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 4 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 13 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 10 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 3 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 9 + "_Owned_State", 1);
            PlayerPrefs.SetInt("Car_ID_" + 1 + "_Owned_State", 1);
        }

        else {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Complete is returned for every product, including unrecognized ones, so Unity IAP treats
        // the transaction as finished and does not deliver it again.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
        // Only the store-specific ID and the reason are logged, and no money or ownership changes.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
