/*
 * Sends a button click to the shared shop manager as a purchase request. The test flag swaps in a
 * fixed test product ID and keeps the same amount.
 */
using UnityEngine;

public class BoutonBuyShop : MonoBehaviour {
	public string idProductToPurchase;
	public int amountToAdd;
	public bool testSuccessPurchase = false;

	public void OnClick(){
		if(!testSuccessPurchase){
			ShopManager.instance.PurchaseProduct(idProductToPurchase, amountToAdd);
		}
		else{
			ShopManager.instance.PurchaseProduct("android.test.purchased", amountToAdd);
		}
	}
}
