// Stands in for the Android Native plug-in's GoogleCloudResult: the answer carried by a cloud save event.

public class GoogleCloudResult {
	public bool isSuccess;
	public int stateKey;
	public byte[] stateData;
	public string resolvedVersion;

	public GoogleCloudResult(bool isSuccess, int stateKey, byte[] stateData, string resolvedVersion) {
		this.isSuccess = isSuccess;
		this.stateKey = stateKey;
		this.stateData = stateData;
		this.resolvedVersion = resolvedVersion;
	}
}
