// Stand-in for Unity IAP (outside billing service, not rebuilt): answers unpaid. Initialize reports
// PurchasingUnavailable on the frame loop, so no purchase goes through. Only a test's own call may set
// UnityPurchasing.TestApprovePurchases: then the store initialises and approves each purchase with a test receipt.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace UnityEngine.Purchasing
{
	public enum AndroidStore { GooglePlay }

	public enum ProductType { Consumable }

	public enum InitializationFailureReason { AppNotKnown, PurchasingUnavailable, NoProductsAvailable }

	public enum PurchaseProcessingResult { Complete, Pending }

	public enum PurchaseFailureReason { }

	public interface IStoreConfiguration { }

	public interface IGooglePlayConfiguration : IStoreConfiguration
	{
		void SetPublicKey(string key);
	}

	public interface IStoreExtension { }

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
		void RegisterPurchaseDeferredListener(Action<Product> callback);
	}

	/// <summary>
	/// Unity IAP's IStoreListener also has OnPurchaseFailed with a filled PurchaseFailureReason.
	/// Neither exists here, so no purchase failure is ever reported.
	/// </summary>
	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
		void ConfirmPendingPurchase(Product product);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public class ProductDefinition
	{
		public string id { get; internal set; }
		public string storeSpecificId { get; internal set; }
		public ProductType type { get; internal set; }
	}

	public class ProductMetadata
	{
		public string localizedTitle { get; internal set; } = string.Empty;
		public string localizedPriceString { get; internal set; } = string.Empty;
		public string isoCurrencyCode { get; internal set; } = string.Empty;
		public decimal localizedPrice { get; internal set; }
	}

	public class Product
	{
		public ProductDefinition definition { get; internal set; }
		public ProductMetadata metadata { get; internal set; }
		public bool availableToPurchase { get; internal set; }
		public string transactionID { get; internal set; }
		public string receipt { get; internal set; }
	}

	public class ProductCollection
	{
		public Product[] all { get; internal set; }

		public Product WithID(string id)
		{
			return Array.Find(all, p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; internal set; }
	}

	public class StandardPurchasingModule
	{
		public AndroidStore androidStore { get; private set; }

		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder
	{
		class GooglePlayConfiguration : IGooglePlayConfiguration
		{
			public void SetPublicKey(string key)
			{
			}
		}

		internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		public T Configure<T>() where T : IStoreConfiguration
		{
			// Every T gets the Google Play configuration here, and a T it doesn't implement throws
			// InvalidCastException. Unity IAP instead returns what its store module registered for
			// T.
			return (T)(IStoreConfiguration)new GooglePlayConfiguration();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			definitions.Add(new ProductDefinition { id = id, storeSpecificId = id, type = type });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		public static bool TestApprovePurchases;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (!TestApprovePurchases)
			{
				Host.Post(() => listener.OnInitializeFailed(InitializationFailureReason.PurchasingUnavailable));
				return;
			}
			var store = new TestStore(listener, builder);
			Host.Post(() => listener.OnInitialized(store, store));
		}

		class TestStore : IStoreController, IExtensionProvider
		{
			readonly IStoreListener listener;
			int transactions;

			public ProductCollection products { get; private set; }

			public TestStore(IStoreListener listener, ConfigurationBuilder builder)
			{
				this.listener = listener;
				products = new ProductCollection { all = builder.definitions.ConvertAll(d => new Product { definition = d, metadata = new ProductMetadata(), availableToPurchase = true }).ToArray() };
			}

			public void InitiatePurchase(Product product)
			{
				product.transactionID = "test-" + (++transactions);
				// The receipt is shaped like Unity IAP's Google Play receipt, with a Payload
				// holding json and signature, but Store is TestStore and the signature is empty.
				string payload = JsonConvert.SerializeObject(new Dictionary<string, string> { { "json", JsonConvert.SerializeObject(new Dictionary<string, string> { { "productId", product.definition.id } }) }, { "signature", string.Empty } });
				product.receipt = JsonConvert.SerializeObject(new Dictionary<string, string> { { "Store", "TestStore" }, { "TransactionID", product.transactionID }, { "Payload", payload } });
				Host.Post(() => listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product }));
			}

			/// <summary>
			/// Unity IAP finishes the pending transaction here, but this stub keeps no pending
			/// state and ignores ProcessPurchase's Pending result.
			/// </summary>
			public void ConfirmPendingPurchase(Product product)
			{
			}

			public T GetExtension<T>() where T : IStoreExtension
			{
				return default(T);
			}
		}
	}
}
