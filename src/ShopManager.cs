/*
 * Holds the player's money, stored encrypted under the Sticker key, and runs the in-app purchases
 * that add to it. With isCashShop set, initialisation registers billing listeners and loads the
 * store. A successful billing setup then requests product details, and buying is allowed only
 * after that succeeds. PurchaseProduct records the expected product and amount, and the purchase
 * handler credits money only for that product, consumes it and pushes the new total to cloud
 * state. Update re-reads the stored money every frame, so the label follows changes made
 * elsewhere.
 */
using UnityEngine;

public class ShopManager : MonoBehaviour {
	public static ShopManager instance;
	public UILabel labelPlayerMoney;
	private int amountToAdd;
	private string productToPurchase;
	public bool isCashShop = false;
	/// <summary>
	/// Because this flag is static, once product details load it stays true for later ShopManager
	/// instances too.
	/// </summary>
	private static bool _isInit;
	private int initMoney;

	private void Awake(){
		instance = this;
	}

	void Start () {
		// These keys are assigned before InitialisationShop, so the first money read uses them.
		EncryptedPlayerPrefs.keys = new string[] { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3" ,"KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5"};
		initMoney = 0;
		InitialisationShop ();
	}

	public void InitialisationShop(){
		if(isCashShop){
			AndroidInAppPurchaseManager.instance.addEventListener("on_product_purchased", OnProductPurchased);
			AndroidInAppPurchaseManager.instance.addEventListener("on_billing_setup_finished", OnBillingConnected);
			AndroidInAppPurchaseManager.instance.loadStore();
		}
		UpdateMoney();
	}

	public void UpdateMoney(){
		int money = EncryptedPlayerPrefs.GetInt ("Sticker");
		labelPlayerMoney.text = money.ToString ();
		initMoney = money;
	}
	public void Update(){
		UpdateMoney ();
	}

	#region InApp Billing

	private static void OnBillingConnected(CEvent e) 
	{
		BillingResult result = e.data as BillingResult;
		
		// Removing the listener before anything else means this setup handler runs once for each
		// registration.
		AndroidInAppPurchaseManager.instance.removeEventListener("on_billing_setup_finished" , OnBillingConnected);
		if(result.isSuccess) {
			
			AndroidInAppPurchaseManager.instance.addEventListener("on_retrieve_produc_finished", OnRetriveProductsFinised);
			AndroidInAppPurchaseManager.instance.retrieveProducDetails();
		}
	}
	
	private static void OnRetriveProductsFinised(CEvent e) {
		BillingResult result = e.data as BillingResult;
		
		AndroidInAppPurchaseManager.instance.removeEventListener("on_retrieve_produc_finished", OnRetriveProductsFinised);
		if(result.isSuccess) {
			_isInit = true;
		} else {
			AndroidNative.showMessage("Connection Error", result.response.ToString() + " " + result.message);
		}
	}
	
	private void OnProductPurchased(CEvent e) {
		BillingResult result = e.data as BillingResult;
		
		if(result.isSuccess) {
			OnProcessingPurchasedProduct(result.purchase);
		}
	}
	
	
	
	private void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) 
	{
		// Ignores purchases with no pending request or with a different SKU. Clearing
		// productToPurchase next means a repeated event for the same purchase credits nothing.
		if(purchase == null || string.IsNullOrEmpty(productToPurchase) || purchase.SKU != productToPurchase) {
			return;
		}
		productToPurchase = null;
		AndroidInAppPurchaseManager.instance.consume(purchase.SKU);
		int money = EncryptedPlayerPrefs.GetInt ("Sticker");
		// For example, 150 stored plus a pending amountToAdd of 100 saves 250.
		money += amountToAdd;
		EncryptedPlayerPrefs.SetInt ("Sticker", money);
		UpdateMoney();
		UpdateState();
	}
	
	public void PurchaseProduct(string idProduct, int amountMoney){
		if(_isInit) {
			// Both values are stored before the purchase call because the result arrives later
			// through OnProductPurchased.
			amountToAdd = amountMoney;
			productToPurchase = idProduct;
			AndroidInAppPurchaseManager.instance.purchase(idProduct);
		} else {
			AndroidNative.showMessage("Error while purchasing", "Store not initialized");
		}
	}

	private void UpdateState() {
		GoogleCloudManager.instance.addEventListener("state_updated", OnStateUpdated);
		GoogleCloudManager.instance.addEventListener("state_loaded", OnStateUpdated);
		GoogleCloudManager.instance.addEventListener("state_resolved", OnStateUpdated);
		GoogleCloudManager.instance.addEventListener("state_conflict", OnStateConflict);
		
		// The total is sent as the UTF-8 text of the number under state key 0, so 250 becomes the
		// three bytes of "250".
		string data = EncryptedPlayerPrefs.GetInt ("Sticker").ToString ();
		System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
		byte[] bytes = encoding.GetBytes (data);
		GoogleCloudManager.instance.updateState (0, bytes);
	}
	
	
	
	private void OnStateUpdated(CEvent e) {
		GoogleCloudResult result = e.data as GoogleCloudResult;
		
		if(!result.isSuccess) {
			AndroidNative.showMessage("error cloud saving g+", "error while saving to cloud.");
		}
		
	}
	
	private void OnStateConflict(CEvent e) {
		GoogleCloudResult result = e.data as GoogleCloudResult;
		
		// Resolves the conflict by passing back the key, data and version that the conflict event
		// carries.
		GoogleCloudManager.instance.resolveState(result.stateKey, result.stateData, result.resolvedVersion);
		
	}
	#endregion
}
