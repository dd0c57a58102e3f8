// Stands in for the Android Native plug-in's GooglePlayResult: the answer carried by a Google Play event.

public class GooglePlayResult {
	public bool isSuccess;
	public string message;

	public GooglePlayResult(bool isSuccess, string message) {
		this.isSuccess = isSuccess;
		this.message = message;
	}
}
