// Stands in for the Android Native plug-in's Google Play billing (AndroidInAppPurchaseManager). It answers unpaid:
// a purchase fails unless a test sets payNextPurchase. The store connects when the host calls FinishSetup.
using System.Collections.Generic;
using UnityEngine;

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager> {

	// Google Play billing response codes.
	private const int RESULT_OK = 0;
	private const int RESULT_USER_CANCELED = 1;
	private const int RESULT_BILLING_UNAVAILABLE = 3;

	// Test only: the next purchase asked is paid (then it goes back to false).
	public bool payNextPurchase;

	public bool isConnected;
	public bool setupAsked;
	public List<string> purchasesAsked = new List<string>();
	public List<string> consumed = new List<string>();

	public void loadStore() {
		if (isConnected) {
			dispatch("on_billing_setup_finished", new BillingResult(RESULT_OK, "store connected", null));
			return;
		}
		setupAsked = true;
		Debug.Log("Billing: store connection asked");
	}

	// Host: the store's answer to loadStore (true: connected, false: billing unavailable).
	public void FinishSetup(bool connected) {
		if (!setupAsked) {
			Debug.Log("Billing: no store connection asked");
			return;
		}
		setupAsked = false;
		isConnected = connected;
		Debug.Log(connected ? "Billing: store connected" : "Billing: store unavailable");
		if (connected) {
			dispatch("on_billing_setup_finished", new BillingResult(RESULT_OK, "store connected", null));
		} else {
			dispatch("on_billing_setup_finished", new BillingResult(RESULT_BILLING_UNAVAILABLE, "billing unavailable", null));
		}
	}

	public void retrieveProducDetails() {
		if (isConnected) {
			dispatch("on_retrieve_produc_finished", new BillingResult(RESULT_OK, "products retrieved", null));
		} else {
			dispatch("on_retrieve_produc_finished", new BillingResult(RESULT_BILLING_UNAVAILABLE, "store not connected", null));
		}
	}

	public void purchase(string SKU) {
		purchasesAsked.Add(SKU);
		if (payNextPurchase && isConnected) {
			payNextPurchase = false;
			Debug.Log("Billing: " + SKU + " paid (set by a test)");
			dispatch("on_product_purchased", new BillingResult(RESULT_OK, "purchased", new GooglePurchaseTemplate(SKU)));
		} else {
			Debug.Log("Billing: purchase of " + SKU + " asked, not paid");
			dispatch("on_product_purchased", new BillingResult(RESULT_USER_CANCELED, "not paid", null));
		}
	}

	public void consume(string SKU) {
		consumed.Add(SKU);
		Debug.Log("Billing: " + SKU + " consumed");
	}
}
