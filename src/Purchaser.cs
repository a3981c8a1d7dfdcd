/*
 * Wraps Unity IAP for six consumable packs behind a singleton that persists across scenes. Init
 * builds the catalogue and starts asynchronous initialization, and OnInitialized stores the store
 * controller and extension provider in static fields that later purchases, lookups and
 * confirmations depend on. A purchase runs from BuyConsumableHardPack through InitiatePurchase to
 * ProcessPurchase or OnPurchaseFailed, which report to the stored callback. A recognized pack is
 * left Pending. When no callback is stored, RestorePendingPurchase sends its receipt to the game
 * server, and ProcessPurchaseHard applies the returned balances and confirms the listed products
 * through ConfirmPendingPurchase.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;
using System.Collections.Generic;

public class Purchaser : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// Returns the cached instance, else one found in the scene, else a new one instantiated from
	/// the IAP prefab resource, so callers need not place one in the scene.
	/// </summary>
	public static Purchaser instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType<Purchaser>();

				if(_instance == null)
				{                
					GameObject obj = Instantiate(TSResources.IAPs.IAPPurchaser.Load());
					_instance = obj.GetComponent<Purchaser>();
				}
			}

			return _instance;
		}
	}

	/// <summary>
	/// Static, so a set-up store survives a destroyed duplicate; IsInitialized requires both of
	/// these to be non-null.
	/// </summary>
	private static IStoreController 	m_StoreController;          // The Unity Purchasing system.
	private static IExtensionProvider 	m_StoreExtensionProvider;    // The store-specific Purchasing subsystems.
	/// <summary>
	/// Set only on iPhone and macOS players in OnInitialized, and RestorePurchases uses it only on
	/// those same platforms.
	/// </summary>
	private IAppleExtensions 		m_AppleExtensions;
	private bool m_IsGooglePlayStoreSelected;

	/// <summary>
	/// Last product, transaction ID and receipt seen by ProcessPurchase; RestorePendingPurchase
	/// reads the product and receipt from here.
	/// </summary>
	private Product m_purchasedProduct;
	private string m_LastTransationID;
	private string m_LastReceipt;

	/// <summary>
	/// Store product IDs registered with the builder; GetProductIdByKey maps the keys _hard_pack_1
	/// to _hard_pack_6 onto these.
	/// </summary>
	public static string kProductIDConsumableHardPack_1 =           "consumable_hard_pack_1";
	public static string kProductIDConsumableHardPack_2 =           "consumable_hard_pack_2";
	public static string kProductIDConsumableHardPack_3 =           "consumable_hard_pack_3";
	public static string kProductIDConsumableHardPack_4 =           "consumable_hard_pack_4";
	public static string kProductIDConsumableHardPack_5 =           "consumable_hard_pack_5";
	public static string kProductIDConsumableHardPack_6 =           "consumable_hard_pack_6";

	/// <summary>
	/// Set when a purchase is started and cleared by ProcessPurchase or OnPurchaseFailed.
	/// </summary>
	private bool m_PurchaseInProgress;
	/// <summary>
	/// Starts true and is only ever set false, by ProcessPurchase for a recognized pack, so from
	/// then on ProcessPurchase returns Pending.
	/// </summary>
	private bool consumePurchase = true;


	/// <summary>
	/// On failure purchased_ok is false and no product is passed; on success it is true with the
	/// purchased product.
	/// </summary>
	public delegate void ConsumablePurchased_Callback(bool purchased_ok, Product purchasedProduct = null);
	/// <summary>
	/// Holds the callback from the latest BuyConsumableHardPack call. Each call replaces it and
	/// nothing clears it, so later purchase events report to it.
	/// </summary>
	private ConsumablePurchased_Callback _callbackConsumable;

	private static Purchaser _instance;

	private void Awake()
	{
		// Runs before the duplicate check, so a duplicate is also marked persistent before Destroy
		// removes it; the first instance keeps the role.
		DontDestroyOnLoad(gameObject);

		if (_instance == null)
		{
			_instance = this;
		} 
		else 
		{
			Destroy(this.gameObject);
		}
	}

	public void Init() {
		// Skips set-up once OnInitialized has stored a controller; InitializePurchasing itself
		// also returns early when both store references are set.
		if(m_StoreController == null) {
			InitializePurchasing();
		}
	}

	public void InitializePurchasing() 
	{
		// If we have already connected to Purchasing ...

		Debug.Log("InitializePurchasing");

		if (IsInitialized())
		{
			return;
		}

		// Create a builder, first passing in a suite of Unity provided stores.
		var module = StandardPurchasingModule.Instance();
		var builder = ConfigurationBuilder.Instance(module);

		// Set the Google public key from Monetization (if not the default is used)
		builder.Configure<IGooglePlayConfiguration>().SetPublicKey("YOUR_GOOGLE_PLAY_PUBLIC_KEY");


		m_IsGooglePlayStoreSelected = Application.platform == RuntimePlatform.Android && module.androidStore == AndroidStore.GooglePlay;


		Debug.Log("InitializePurchasing module & builder");
		// Add a product to sell / restore by way of its identifier, associating the general identifier
		// with its store-specific identifiers.

		builder.AddProduct(kProductIDConsumableHardPack_1, ProductType.Consumable);
		builder.AddProduct(kProductIDConsumableHardPack_2, ProductType.Consumable);
		builder.AddProduct(kProductIDConsumableHardPack_3, ProductType.Consumable);
		builder.AddProduct(kProductIDConsumableHardPack_4, ProductType.Consumable);
		builder.AddProduct(kProductIDConsumableHardPack_5, ProductType.Consumable);
		builder.AddProduct(kProductIDConsumableHardPack_6, ProductType.Consumable);


		Debug.Log("InitializePurchasing Products");


		// Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
		// and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
		Debug.Log("InitializePurchasing Initialize START");
		// Returns before the store answers, and until OnInitialized runs IsInitialized stays
		// false, so buying reports failure.
		UnityPurchasing.Initialize(this, builder);
		Debug.Log("InitializePurchasing Initialize ENDS");
	}

	private bool IsInitialized()
	{
		if (m_StoreController != null && m_StoreExtensionProvider != null) {
			Debug.Log("IsInitialized true");
		} else {
			Debug.Log("IsInitialized false");
		}
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	public void BuyConsumableHardPack(string key, ConsumablePurchased_Callback _callback)
	{
		// Stored first so that BuyProductID's not-initialized branch and the later store callbacks
		// can report to it.
		_callbackConsumable = _callback;


		// An unknown key yields an empty product ID from GetProductIdByKey.
		BuyProductID(GetProductIdByKey(key));
	}

	private void BuyProductID(string productId)
	{
		if (IsInitialized ()) {
			// ... look up the Product reference with the general product identifier and the Purchasing 
			// system's products collection.

			Product product = GetProduct(productId);

			// A missing or unavailable product is only logged, and the stored callback is not
			// called on this branch, unlike the not-initialized branch.
			if (product != null && product.availableToPurchase)
			{
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed
				// asynchronously.
				OnScreenLog.Add(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				m_PurchaseInProgress = true;
				m_StoreController.InitiatePurchase(product);
			}
			else
			{
				Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				OnScreenLog.Add("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
			}
		}
		else
		{

			Debug.Log("BuyProductID FAIL. Not initialized.");
			OnScreenLog.Add("BuyProductID FAIL. Not initialized.");

			if(_callbackConsumable != null) _callbackConsumable(false);
		}
	}

	// Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
	// Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
	public void RestorePurchases()
	{
		// If Purchasing has not yet been set up ...
		if (!IsInitialized())
		{
			// ... report the situation and stop restoring. Consider either waiting for initialization or retrying initialization.
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			OnScreenLog.Add("RestorePurchases FAIL. Not initialized.");


			return;
		}

		// If we are running on an Apple device ... 
		if (Application.platform == RuntimePlatform.IPhonePlayer ||
		    Application.platform == RuntimePlatform.OSXPlayer)
		{
			// ... begin restoring purchases
			Debug.Log("RestorePurchases started ...");
			// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
			// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			m_AppleExtensions.RestoreTransactions((result) => {
				// The first phase of restoration. If no more responses are received on ProcessPurchase then 
				// no purchases are available to be restored.
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
				OnScreenLog.Add("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		// Otherwise ...
		else
		{
			// We are not running on an Apple device. No work is necessary to restore purchases.
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
			OnScreenLog.Add("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}


	//  
	// --- IStoreListener
	//

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		// Purchasing has succeeded initializing. Collect our Purchasing references.
		Debug.Log("OnInitialized: PASS");
		OnScreenLog.Add("OnInitialized: PASS");

		// Overall Purchasing system, configured with products for this application.
		m_StoreController = controller;
		// Store specific subsystem, for accessing device-specific store features.
		m_StoreExtensionProvider = extensions;


		if (Application.platform == RuntimePlatform.IPhonePlayer ||
			Application.platform == RuntimePlatform.OSXPlayer)
		{
			// Deferred purchases are only logged by OnDeferred.
			m_AppleExtensions = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			m_AppleExtensions.RegisterPurchaseDeferredListener( OnDeferred);
		}
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
		OnScreenLog.Add("OnInitializeFailed InitializationFailureReason:" + error);

		// Reasons not listed in these cases are only logged above.
		switch (error) {
		case InitializationFailureReason.AppNotKnown:
			Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
			OnScreenLog.Add("Is your App correctly uploaded on the relevant publisher console?");
			break;
		case InitializationFailureReason.PurchasingUnavailable:
			Debug.Log ("Billing disabled!");
			OnScreenLog.Add("Billing disabled!");
			break;
		case InitializationFailureReason.NoProductsAvailable:
			Debug.Log ("No products available for purchase!");
			OnScreenLog.Add("No products available for purchase!");
			break;
		}
	}

	private void OnDeferred(Product item)
	{
		Debug.Log("Purchase deferred: " + item.definition.id);
	}

	/// <summary>
	/// Each of the six pack branches does the same work: it makes the result Pending, then hands
	/// the product to the stored callback, or, when no callback is stored, sends the receipt to the
	/// server through RestorePendingPurchase.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
		// A consumable product has been purchased by this user.

		m_purchasedProduct = args.purchasedProduct;

		m_LastTransationID = args.purchasedProduct.transactionID;
		m_LastReceipt = args.purchasedProduct.receipt;
		// Cleared before the product check, so an unrecognized product also ends the in-progress
		// state.
		m_PurchaseInProgress = false;

		Debug.Log("ProcessPurchase: PASS. m_LastTransationID: " + m_LastTransationID);
		OnScreenLog.Add("ProcessPurchase: PASS. m_LastTransationID: " + m_LastTransationID);
		Debug.Log("ProcessPurchase: PASS. m_LastReceipt: " + m_LastReceipt);
		OnScreenLog.Add("ProcessPurchase: PASS. m_LastReceipt: " + m_LastReceipt);

		if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableHardPack_1, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));
			OnScreenLog.Add(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));

			consumePurchase = false;
			// With a callback the caller owns the follow-up, and the purchase stays pending until
			// ConfirmPendingPurchase is called for it.
			if(_callbackConsumable != null)  _callbackConsumable(true, args.purchasedProduct);
			else RestorePendingPurchase ();

		}

		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableHardPack_2, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));
			OnScreenLog.Add(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));

			consumePurchase = false;
			if(_callbackConsumable != null)  _callbackConsumable(true, args.purchasedProduct);
			else RestorePendingPurchase ();

		}

		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableHardPack_3, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));
			OnScreenLog.Add(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));

			consumePurchase = false;
			if(_callbackConsumable != null)  _callbackConsumable(true, args.purchasedProduct);
			else RestorePendingPurchase ();

		}

		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableHardPack_4, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));
			OnScreenLog.Add(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));

			consumePurchase = false;
			if(_callbackConsumable != null)  _callbackConsumable(true, args.purchasedProduct);
			else RestorePendingPurchase ();

		}

		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableHardPack_5, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));
			OnScreenLog.Add(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));

			consumePurchase = false;
			if(_callbackConsumable != null)  _callbackConsumable(true, args.purchasedProduct);
			else RestorePendingPurchase ();

		}

		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableHardPack_6, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));
			OnScreenLog.Add(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.metadata.localizedTitle));

			consumePurchase = false;
			if(_callbackConsumable != null)  _callbackConsumable(true, args.purchasedProduct);
			else RestorePendingPurchase ();

		}

		else 
		{
			// An unrecognized ID leaves consumePurchase as it was, so the result is Complete only
			// if no pack has been processed yet.
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
			OnScreenLog.Add(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}

		// Return a flag indicating whether this product has completely been received, or if the application needs 
		// to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
		// saving purchased products to the cloud, and when that save is delayed. 
		return consumePurchase ? PurchaseProcessingResult.Complete : PurchaseProcessingResult.Pending;
	}


	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",product.definition.storeSpecificId, failureReason));
		OnScreenLog.Add(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",product.definition.storeSpecificId, failureReason));

		// Only consumable failures reach the callback, and always with no product.
		if (product.definition.type == ProductType.Consumable && _callbackConsumable != null)
		{
			_callbackConsumable(false);
		}

		m_PurchaseInProgress = false;
	}

	/// <summary>
	/// Linear scan of the catalogue by product ID; it reads m_StoreController directly, so
	/// OnInitialized must have run first.
	/// </summary>
	public bool HasProductInCatalog(string productID) {
		foreach (Product item in m_StoreController.products.all)
		{
			if (item.definition.id == productID)
			{
				return true;
			}
		}
		return false;
	}

	public Product GetProduct(string productID) {
		Debug.Log("GetProduct " + productID);
		if (m_StoreController != null) {
			var products = m_StoreController.products;

			// Returns null when the store is not initialized or its catalogue is empty; otherwise
			// WithID decides the result.
			if (products.all.Length > 0) {
				return m_StoreController.products.WithID (productID);
			} else {
				Debug.LogError ("No products on the Store!!! -------------------------------------------------------------------------- ");
			}
		}
		return null;
	}
		

	public string GetLocalizedPriceProductByKey(string key) {
		Debug.Log ("GetLocalizedPriceProductByKey: " + key);
		// Fallback returned for an unknown key or when GetProduct gives no product. Example:
		// "_hard_pack_3" looks up consumable_hard_pack_3 and returns its store-localized price
		// string.
		string localizedPrice = "€";

		switch (key) {
		case "_hard_pack_1":
			var product_hard_pack_1 = GetProduct(kProductIDConsumableHardPack_1);
			if (product_hard_pack_1 != null) 
			{
				localizedPrice = product_hard_pack_1.metadata.localizedPriceString;
				Debug.Log("GetLocalizedPriceProductByKey localizedPrice pack_1 " + localizedPrice);
			}
			else 
			{
				Debug.LogError ("Product _hard_pack_1 NULL!!! ------------------------------------------------------------------");
			}
			break;

		case "_hard_pack_2":
			var product_hard_pack_2 = GetProduct(kProductIDConsumableHardPack_2);
			if (product_hard_pack_2 != null) 
			{
				localizedPrice = product_hard_pack_2.metadata.localizedPriceString;
				Debug.Log("GetLocalizedPriceProductByKey localizedPrice pack_2 " + localizedPrice);
			}
			else 
			{
				Debug.LogError ("Product _hard_pack_2 NULL!!! ------------------------------------------------------------------");
			}
			break;

		case "_hard_pack_3":
			var product_hard_pack_3 = GetProduct(kProductIDConsumableHardPack_3);
			if (product_hard_pack_3 != null) 
			{
				localizedPrice = product_hard_pack_3.metadata.localizedPriceString;
				Debug.Log("GetLocalizedPriceProductByKey localizedPrice pack_3 " + localizedPrice);
			}
			else 
			{
				Debug.LogError ("Product _hard_pack_3 NULL!!! ------------------------------------------------------------------");
			}
			break;

		case "_hard_pack_4":
			var product_hard_pack_4 = GetProduct(kProductIDConsumableHardPack_4);
			if (product_hard_pack_4 != null) 
			{
				localizedPrice = product_hard_pack_4.metadata.localizedPriceString;
				Debug.Log("GetLocalizedPriceProductByKey localizedPrice pack_4 " + localizedPrice);
			}
			else 
			{
				Debug.LogError ("Product _hard_pack_4 NULL!!! ------------------------------------------------------------------");
			}
			break;

		case "_hard_pack_5":
			var product_hard_pack_5 = GetProduct(kProductIDConsumableHardPack_5);
			if (product_hard_pack_5 != null) 
			{
				localizedPrice = product_hard_pack_5.metadata.localizedPriceString;
				Debug.Log("GetLocalizedPriceProductByKey localizedPrice pack_5 " + localizedPrice);
			}
			else 
			{
				Debug.LogError ("Product _hard_pack_5 NULL!!! ------------------------------------------------------------------");
			}
			break;

		case "_hard_pack_6":
			var product_hard_pack_6 = GetProduct(kProductIDConsumableHardPack_6);
			if (product_hard_pack_6 != null) 
			{
				localizedPrice = product_hard_pack_6.metadata.localizedPriceString;
				Debug.Log("GetLocalizedPriceProductByKey localizedPrice pack_6 " + localizedPrice);
			}
			else 
			{
				Debug.LogError ("Product _hard_pack_6 NULL!!! ------------------------------------------------------------------");
			}
			break;
		}

		return 	localizedPrice ;
	}

	/// <summary>
	/// Maps a key to a product ID; any other key, including null, gives string.Empty.
	/// </summary>
	public string GetProductIdByKey(string key) {
		string productId = string.Empty;

		switch (key) {
		case "_hard_pack_1":
			productId = kProductIDConsumableHardPack_1;
			break;

		case "_hard_pack_2":
			productId = kProductIDConsumableHardPack_2;
			break;

		case "_hard_pack_3":
			productId = kProductIDConsumableHardPack_3;
			break;

		case "_hard_pack_4":
			productId = kProductIDConsumableHardPack_4;
			break;

		case "_hard_pack_5":
			productId = kProductIDConsumableHardPack_5;
			break;

		case "_hard_pack_6":
			productId = kProductIDConsumableHardPack_6;
			break;

		}

		return productId;
	}

	/// <summary>
	/// Called by ProcessPurchaseHard with the server's product ID list. Each product found in the
	/// catalogue is confirmed, which finishes a purchase left Pending by ProcessPurchase; IDs not
	/// found are logged and skipped. The store controller must already be initialized.
	/// </summary>
	public void ConfirmPendingPurchase(string[] idProducts) 
	{
		foreach (string id in idProducts) {
			Product product = m_StoreController.products.WithID (id);

			if (product != null) {
				OnScreenLog.Add ("Confirming purchase of " + product.definition.id);
				Debug.Log ("Confirming purchase of " + product.definition.id);

				m_StoreController.ConfirmPendingPurchase (product);
			} else {
				Debug.LogWarning ("Product null on ConfirmPendingPurchase!!!! id: " + id);
			}
		}
	}

	private void RestorePendingPurchase()
	{
		// Reads m_purchasedProduct and m_LastReceipt, which ProcessPurchase sets just before
		// calling this.
		Debug.Log("RestorePendingPurchase !!!! " +m_purchasedProduct.definition.storeSpecificId);

		// The receipt is JSON whose Payload field holds the store's own data; on Android that
		// payload is itself JSON with json and signature fields.
		object receipt = BestHTTP.JSON.Json.Decode (m_LastReceipt);

		var receiptDict = receipt as Dictionary<string, object>;


		object payload;
		if (receiptDict.TryGetValue ("Payload", out payload) && payload != null) {
			Debug.Log ("payload " + payload.ToString ());

			var payloadDict = BestHTTP.JSON.Json.Decode (payload.ToString ()) as Dictionary<string, object>;


			DB.Ccharacters cChar = DB.DAO.characters.currentChar;
			// Stays -1 when there is no current character.
			int characterId = -1;

			if (cChar != null) 
			{
				characterId = DB.DAO.characters.currentChar.id;
			} 
			else
			{
				Debug.LogError ("currentChar NULL en RestorePendingPurchase");
			}

			// Only character_id, purchasedata and signature depend on the purchase; the other
			// fields are fixed values.
			ServerBuyItem buyServerCall = new ServerBuyItem ();
			buyServerCall.acc = 12;
			buyServerCall.itemid = -1;
			buyServerCall.amount = 0;
			buyServerCall.money = 0;
			buyServerCall.character_id = characterId;
			buyServerCall.type = TubiEnums.Itemtype.HARD;
			buyServerCall.platform = "GOOGLE_PLAY";

			if (Application.platform == RuntimePlatform.Android) 
			{
				// The Dictionary indexer throws when a key is absent, so the payload must carry
				// both json and signature.
				object json = payloadDict ["json"];
				if (json != null) 
				{			
					OnScreenLog.Add ("purchasedata RestorePending " + json.ToString ());

					Debug.Log ("purchasedata RestorePending !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! " + json.ToString ());
					buyServerCall.purchasedata = json.ToString ();
				}


				object signature = payloadDict ["signature"];
				if (signature != null) 
				{
					OnScreenLog.Add ("signature RestorePending " + signature.ToString ());

					Debug.Log ("signature RestorePending !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! " + signature.ToString ());
					buyServerCall.signature = signature.ToString ();
				}


			} else if (Application.platform == RuntimePlatform.IPhonePlayer) {

				// On iPhone the whole payload string is sent as the purchase data, with no
				// signature.
				buyServerCall.purchasedata = payload.ToString ();
			}




			// Asynchronous; the server's answer arrives in ProcessPurchaseHard.
			GameMode_Base.Get().ActionManager.SendToServer(buyServerCall, ProcessPurchaseHard);
		} 
		else 
		{
			Debug.Log("No 'Payload' key found in response: "+m_LastReceipt);
		}
	}

	/// <summary>
	/// Handles the server's answer to a receipt sent by RestorePendingPurchase.
	/// </summary>
	void ProcessPurchaseHard (string response, bool ok)
	{
		Debug.Log ("Respuesta del server - response: " + response + " ok: " + ok);
		if (ok && response != null) {
			HardPurchaseResponse newPurchase = ServerController.Decode<HardPurchaseResponse> (response);

			if (newPurchase.code == 0) {
				// A balance is copied only when it is non-negative and differs from the stored
				// one, so each change event fires only on a real change. Example: money 120
				// against a stored 100 stores 120 and raises ChangeSoftValueEvent, while money 100
				// does neither.
				if (Convert.ToInt32 (newPurchase.money) >= 0 && Convert.ToInt32 (newPurchase.money) != DB.DAO.accounts.userAccount.money) {
					DB.DAO.accounts.userAccount.money = Convert.ToInt32 (newPurchase.money);
					GameMode_EventManager.TriggerEvent (new ChangeSoftValueEvent (true));
				}

				if (Convert.ToInt32 (newPurchase.hmoney) >= 0 && Convert.ToInt32 (newPurchase.hmoney) != DB.DAO.accounts.userAccount.hmoney) {
					DB.DAO.accounts.userAccount.hmoney = Convert.ToInt32 (newPurchase.hmoney);
					GameMode_EventManager.TriggerEvent (new ChangeHardValueEvent (true));
				}
 							
				// A non-empty first ID triggers confirmation of every listed product, which
				// completes the pending store purchases.
				if (newPurchase.productId[0] != string.Empty) {
					ConfirmPendingPurchase (newPurchase.productId);
				}
			} else {
				Debug.Log ("Respuesta inesperada del Server.");
			}
		} else {
			// A failed call or null response shows a localized connection alert and sends an error
			// report, and the purchase is not confirmed here.
			GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);

			Debug.Log ("No hay sesion, servidor no Disponible.");

			UIReportLog.instance.SendReport ("error alert Purchaser");
		}
	}

}
