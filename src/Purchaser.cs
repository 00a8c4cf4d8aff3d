/*
 * Connects the game to Unity IAP and turns completed store purchases into in-game currency saved
 * in PlayerPrefs. Start begins initialization, and the OnInitialized callback stores the
 * controller and extension provider in static fields shared by every instance. The twelve Buy
 * methods forward fixed product IDs to BuyProductID, which only starts a purchase once the store
 * is initialized. The store then reports back through ProcessPurchase, which adds coins to
 * CoinPrefs or points to CardPoint, or through OnPurchaseFailed. RestorePurchases works only on
 * Apple platforms.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Null until OnInitialized runs, and because the field is static, the store handle outlives
    /// any single Purchaser instance.
    /// </summary>
    private static IStoreController m_StoreController;          
    private static IExtensionProvider m_StoreExtensionProvider;
    /// <summary>
    /// These IDs are what the store catalog is queried with, so they have to match the products
    /// defined in the store. Changing one after initialization does not change what was registered.
    /// </summary>
    public static string productcoin1 = "coinpro1";
    public static string productcoin2 = "coinpro2";
    public static string productcoin3 = "coinpro3";
    public static string productcoin4 = "coinpro4";
    public static string productcoin5 = "coinpro5";
    public static string productcoin6 = "coinpro6";
    public static string productcard1 = "lifepro1";
    public static string productcard2 = "lifepro2";
    public static string productcard3 = "lifepro3";
    public static string productcard4 = "lifepro4";
    public static string productcard5 = "lifepro5";
    public static string productcard6 = "lifepro6";
    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";
    private static Action<bool> da;


    void Start()
    {
        // Lets a later instance skip initialization when an earlier one already completed it.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        // Both handles are set together in OnInitialized, so checking both is the same as checking
        // that the callback has run.
        if (IsInitialized())
        {
            return;
        }
        // All twelve products are registered as consumables, so each can be bought repeatedly and
        // is not kept as an owned item.
        var a = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        a.AddProduct(productcoin1, ProductType.Consumable);
        a.AddProduct(productcoin2, ProductType.Consumable);
        a.AddProduct(productcoin3, ProductType.Consumable);
        a.AddProduct(productcoin4, ProductType.Consumable);
        a.AddProduct(productcoin5, ProductType.Consumable);
        a.AddProduct(productcoin6, ProductType.Consumable);
        a.AddProduct(productcard1, ProductType.Consumable);
        a.AddProduct(productcard2, ProductType.Consumable);
        a.AddProduct(productcard3, ProductType.Consumable);
        a.AddProduct(productcard4, ProductType.Consumable);
        a.AddProduct(productcard5, ProductType.Consumable);
        a.AddProduct(productcard6, ProductType.Consumable);
        // Returns immediately, and the outcome arrives later as OnInitialized or
        // OnInitializeFailed on this object.
        UnityPurchasing.Initialize(this, a);
    }
    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }
    /// <summary>
    /// Each of these wrappers only passes its fixed product ID to BuyProductID.
    /// </summary>
    public void BuyProductcoin1()
    {
        BuyProductID(productcoin1);
    }
    public void BuyProductcoin2()
    {
        BuyProductID(productcoin2);
    }
    public void BuyProductcoin3()
    {
        BuyProductID(productcoin3);
    }
    public void BuyProductcoin4()
    {
        BuyProductID(productcoin4);
    }
    public void BuyProductcoin5()
    {
        BuyProductID(productcoin5);
    }
    public void BuyProductcoin6()
    {
        BuyProductID(productcoin6);
    }
    public void BuyProductcard1()
    {
        BuyProductID(productcard1);
    }
    public void BuyProductcard2()
    {
        BuyProductID(productcard2);
    }
    public void BuyProductcard3()
    {
        BuyProductID(productcard3);
    }
    public void BuyProductcard4()
    {
        BuyProductID(productcard4);
    }
    public void BuyProductcard5()
    {
        BuyProductID(productcard5);
    }
    public void BuyProductcard6()
    {
        BuyProductID(productcard6);
    }
    /// <summary>
    /// Checks only that the store is ready and the product exists and is purchasable; on failure it
    /// just logs. A purchase that does start finishes asynchronously in ProcessPurchase or
    /// OnPurchaseFailed.
    /// </summary>
    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }
    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");

        }
        else
        {
            // Restoring goes through IAppleExtensions, so it is attempted only on iOS and macOS
            // players and other platforms just log.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
            {
                Debug.Log("RestorePurchases started ...");
                var a = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                // The callback only reports whether the restore request succeeded. Any restored
                // transactions are delivered separately through ProcessPurchase.
                a.RestoreTransactions((result) => { Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore."); });
            }
            else
            {
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }
    }

    /// <summary>
    /// Unity IAP calls this after a successful Initialize, which is what makes IsInitialized return
    /// true.
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    /// <summary>
    /// The handles stay null, so every Buy call keeps failing, and a later Start will retry
    /// initialization.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Matches the product ID with exact ordinal comparison and adds that pack's amount to the
    /// stored balance. For example, with CoinPrefs at 1500, a coinpro2 purchase stores 6500. The
    /// balance is updated before Complete is returned.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, productcoin1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 2000);
            Debug.Log("You get 800 coin");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcoin2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 5000);
            Debug.Log("You get 2100 coin");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcoin3, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 10000);
            Debug.Log("You get 4500 coin");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcoin4, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 15000);
            Debug.Log("You get 10000 coin");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcoin5, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 30000);
            Debug.Log("You get 30000 coin");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcoin6, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CoinPrefs", PlayerPrefs.GetInt("CoinPrefs") + 50000);
            Debug.Log("You get 80000 coin");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcard1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The lifepro products credit CardPoint rather than CoinPrefs.
            PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") + 150);
            Debug.Log("You get 17 card");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcard2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") + 300);
            Debug.Log("You get 50 card");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcard3, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") + 850);
            Debug.Log("You get 120 card");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcard4, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") + 1500);
            Debug.Log("You get 300 card");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcard5, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") + 3000);
            Debug.Log("You get 900 card");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, productcard6, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("CardPoint", PlayerPrefs.GetInt("CardPoint") + 5000);
            Debug.Log("You get 2500 card");
        }
        else
        {
            // An unrecognized ID credits nothing but still falls through to Complete below.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Complete tells Unity IAP the transaction is finished, so the store does not deliver it
        // again.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific ID rather than the product's internal ID, together with the
        // failure reason. No balance has been changed at this point.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
