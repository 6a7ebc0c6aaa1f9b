// Stand-in for the in-app purchasing package (UnityEngine.Purchasing). Initialize hands the listener a
// store holding the products at once and prints them. The store answers unpaid: every purchase fails
// with PaymentDeclined, and nothing makes it pay.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
    }

    public enum PurchaseProcessingResult
    {
        Complete,
    }

    public enum InitializationFailureReason
    {
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined,
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public static class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    public static class MacAppStore
    {
        public const string Name = "MacAppStore";
    }

    // A product's id in each store.
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (string store in stores) byStore[store] = id;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return byStore.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;
        public ProductType type;

        public ProductDefinition(string id, string storeSpecificId, ProductType type)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
            this.type = type;
        }
    }

    public class Product
    {
        public ProductDefinition definition;
        public bool availableToPurchase;

        public Product(ProductDefinition definition, bool availableToPurchase)
        {
            this.definition = definition;
            this.availableToPurchase = availableToPurchase;
        }
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();

        public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;

        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        /// <summary>
        /// The module argument is ignored.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule first) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type) { return AddProduct(id, type, new IDs()); }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            // Store.Name is fixed to Google Play, so only that store's id in storeIDs counts; with
            // none given, the product's own id is used.
            string storeId = storeIDs.FirstOrDefault(p => p.Key == Store.Name).Value ?? id;
            products.Add(new ProductDefinition(id, storeId, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store store = new Store(listener);
            foreach (ProductDefinition d in builder.products) store.products.all.Add(new Product(d, true));
            Console.WriteLine("Store: " + string.Join(", ", builder.products.Select(d => d.id + " as " + d.storeSpecificId + " on " + Store.Name)));
            // OnInitialized is called before Initialize returns, and OnInitializeFailed is never
            // called; Unity IAP answers asynchronously and can report a failure instead.
            listener.OnInitialized(store, store);
        }
    }

    // The stand-in store: it plays the Google Play store, with no account to pay from.
    class Store : IStoreController, IExtensionProvider
    {
        public const string Name = GooglePlay.Name;
        readonly IStoreListener listener;

        public Store(IStoreListener listener) { this.listener = listener; }

        public ProductCollection products { get; } = new ProductCollection();

        public void InitiatePurchase(Product product)
        {
            Console.WriteLine("Store: " + product.definition.id + " not paid (stand-in store, no account)");
            // ProcessPurchase is never called by this stub, so no purchase completes.
            listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }
    }
}
