// Stands in for the Android Native plug-in's GooglePurchaseTemplate: a paid purchase.

public class GooglePurchaseTemplate {
	public string SKU;

	public GooglePurchaseTemplate(string SKU) {
		this.SKU = SKU;
	}
}
