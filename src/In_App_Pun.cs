/*
 * Sells in-game ball packs and an ad-removal item through Unity IAP and hands each completed
 * purchase to the Upgrades_Shop component on the object tagged Ui_Controller. Start begins store
 * setup once, and Unity IAP then calls OnInitialized or OnInitializeFailed. Each public Buy_
 * method passes a product ID to BuyProductID, which starts the purchase; the store later answers
 * through ProcessPurchase on success or OnPurchaseFailed otherwise. The store controller and
 * extension provider are static, so one initialisation is shared by every instance of this class.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing; 

public class In_App_Pun : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Cached in Start; ProcessPurchase looks both up again before each grant.
    /// </summary>
    GameObject upgrades_Object;
    Upgrades_Shop upgrades_Shop_Script;
    /// <summary>
    /// Static, so an instance created after another has initialised the store skips
    /// InitializePurchasing in Start.
    /// </summary>
    static IStoreController m_StoreController;
    static IExtensionProvider m_StoreExtensionProvider;


    /// <summary>
    /// Store product IDs, which must match the IDs configured in the app store; ProcessPurchase
    /// compares against them with ordinal, case-sensitive equality.
    /// </summary>
    public static string goi_Mua_Them_3000_Ball = "ball_3000";
    public static string goi_Mua_Them_5500_Ball = "ball_5500";
    public static string goi_Mua_Them_13000_Ball = "ball_13000";
    public static string goi_Mua_Them_30000_Ball = "ball_30000";
    public static string goi_Mua_Them_85000_Ball = "ball_85000";
    public static string goi_No_Ads = "no_ads";
    void Start()
    {
        // Precondition: an active object tagged Ui_Controller carrying Upgrades_Shop must exist,
        // since the next line calls GetComponent on the lookup result.
        upgrades_Object = GameObject.FindGameObjectWithTag("Ui_Controller");
        upgrades_Shop_Script = upgrades_Object.GetComponent<Upgrades_Shop>();
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }
    public void InitializePurchasing()
    {
        // Stops a second configuration from being built once both store handles are set.
        if (IsInitialized())
        {
            return;
        }
        // All six IDs are registered before UnityPurchasing.Initialize, which completes
        // asynchronously through the listener callbacks on this object.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(goi_Mua_Them_3000_Ball, ProductType.Consumable);
        builder.AddProduct(goi_Mua_Them_5500_Ball, ProductType.Consumable);
        builder.AddProduct(goi_Mua_Them_13000_Ball, ProductType.Consumable);
        builder.AddProduct(goi_Mua_Them_30000_Ball, ProductType.Consumable);
        builder.AddProduct(goi_Mua_Them_85000_Ball, ProductType.Consumable);
        builder.AddProduct(goi_No_Ads, ProductType.Consumable);
        UnityPurchasing.Initialize(this, builder);
    }
    private bool IsInitialized()
    {
        // Both handles are assigned together in OnInitialized, so a null in either means
        // initialisation has not finished or has failed.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }
    public void Buy_3000_Ball()
    {
        BuyProductID(goi_Mua_Them_3000_Ball);
    }
    public void Buy_5500_Ball()
    {
        BuyProductID(goi_Mua_Them_5500_Ball);
    }
    public void Buy_13000_Ball()
    {
        BuyProductID(goi_Mua_Them_13000_Ball);
    }
    public void Buy_30000_Ball()
    {
        BuyProductID(goi_Mua_Them_30000_Ball);
    }
    public void Buy_85000_Ball()
    {
        BuyProductID(goi_Mua_Them_85000_Ball);
    }
    public void Buy_No_Ads()
    {
        BuyProductID(goi_No_Ads);
    }
    /// <summary>
    /// Returns at once; the purchase result arrives later via ProcessPurchase or OnPurchaseFailed.
    /// A call made before initialisation finishes, or for an unknown or unavailable product, only
    /// logs a message.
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
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Maps the bought ID to a grant: ball_3000 calls Purchasing_Gem(12000, 3), and no_ads calls
    /// Buy_No_Ads. Returning Complete for every ID, including unrecognised ones, tells Unity IAP
    /// the transaction is finished, so it is not delivered again.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_3000_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            // Looked up again here, so the grant goes to whichever Ui_Controller object is active
            // when the store calls back.
            upgrades_Object = GameObject.FindGameObjectWithTag("Ui_Controller");
            upgrades_Shop_Script = upgrades_Object.GetComponent<Upgrades_Shop>();
            upgrades_Shop_Script.Purchasing_Gem(12000, 3);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_5500_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            upgrades_Object = GameObject.FindGameObjectWithTag("Ui_Controller");
            upgrades_Shop_Script = upgrades_Object.GetComponent<Upgrades_Shop>();
            upgrades_Shop_Script.Purchasing_Gem(22000, 5);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_13000_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            upgrades_Object = GameObject.FindGameObjectWithTag("Ui_Controller");
            upgrades_Shop_Script = upgrades_Object.GetComponent<Upgrades_Shop>();
            upgrades_Shop_Script.Purchasing_Gem(48000, 10);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_30000_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            upgrades_Object = GameObject.FindGameObjectWithTag("Ui_Controller");
            upgrades_Shop_Script = upgrades_Object.GetComponent<Upgrades_Shop>();
            upgrades_Shop_Script.Purchasing_Gem(102400, 20);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, goi_Mua_Them_85000_Ball, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            upgrades_Object = GameObject.FindGameObjectWithTag("Ui_Controller");
            upgrades_Shop_Script = upgrades_Object.GetComponent<Upgrades_Shop>();
            upgrades_Shop_Script.Purchasing_Gem(300000, 50);
        }
            else if (String.Equals(args.purchasedProduct.definition.id, goi_No_Ads, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Bought: '{0}'", args.purchasedProduct.definition.id));
            upgrades_Object = GameObject.FindGameObjectWithTag("Ui_Controller");
            upgrades_Shop_Script = upgrades_Object.GetComponent<Upgrades_Shop>();
            upgrades_Shop_Script.Buy_No_Ads();
        }
        else
        {
            Debug.Log(string.Format("Bought: FAIL: '{0}'", args.purchasedProduct.definition.id));
        }
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
 
    
    /// <summary>
    /// Leaves the shop by loading the Menu scene synchronously.
    /// </summary>
    public void Shop_Game()
    {
        SceneManager.LoadScene("Menu");
    }

}
