// Stand-in for Unity's purchasing service, a billing service that can't be had here: only the members the game calls.
// Its store acts as Google Play with no account behind it: it answers unpaid and sells nothing by itself.
// It keeps the products the game adds, each with one placeholder price and no receipt (nothing is owned),
// and restores nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        NonConsumable,
    }

    public enum PurchaseProcessingResult
    {
        Complete,
    }

    public enum PurchaseFailureReason
    {
        UserCancelled,
    }

    public enum InitializationFailureReason
    {
        NoProductsAvailable,
    }

    public static class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    public static class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    // A product's id in each store: { storeSpecificId, storeName } pairs.
    public class IDs : IEnumerable
    {
        private readonly Dictionary<string, string> dicID = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (string store in stores)
            {
                dicID[store] = id;
            }
        }

        internal bool TryGet(string store, out string id)
        {
            return dicID.TryGetValue(store, out id);
        }

        public IEnumerator GetEnumerator()
        {
            return dicID.GetEnumerator();
        }
    }

    public class StandardPurchasingModule
    {
        private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance()
        {
            return instance;
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> listProduct = new List<Product>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            string storeSpecificId;
            if (!storeIDs.TryGet(GooglePlay.Name, out storeSpecificId))
            {
                storeSpecificId = id;
            }

            listProduct.Add(new Product(new ProductDefinition(id, storeSpecificId), new ProductMetadata(UnityPurchasing.strPlaceholderPrice), null));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId { get; }

        public ProductDefinition(string id, string storeSpecificId)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
        }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; }

        public ProductMetadata(string localizedPriceString)
        {
            this.localizedPriceString = localizedPriceString;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; }
        public string receipt { get; }

        public Product(ProductDefinition definition, ProductMetadata metadata, string receipt)
        {
            this.definition = definition;
            this.metadata = metadata;
            this.receipt = receipt;
        }
    }

    public class ProductCollection
    {
        private readonly List<Product> listProduct;

        internal ProductCollection(List<Product> listProduct)
        {
            this.listProduct = listProduct;
        }

        public Product WithID(string id)
        {
            return listProduct.Find(product => product.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public static class UnityPurchasing
    {
        // The store has no price list: every product shows this.
        internal const string strPlaceholderPrice = "N/A";

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.listProduct.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }

            Store store = new Store(new ProductCollection(builder.listProduct));
            listener.OnInitialized(store, store);
        }

        private class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            public ProductCollection products { get; }

            public Store(ProductCollection products)
            {
                this.products = products;
            }

            public T GetExtension<T>()
            {
                return (T)(object)this;
            }

            // Nothing was bought here, so there is nothing to restore.
            public void RestoreTransactions(Action<bool> callback)
            {
                callback(true);
            }
        }
    }
}
