/*
 * Reasons a click can fail: an invalid or unrecognized URI, a failed age gate, or an internal
 * error.
 */
namespace ChartboostSDK {
	public enum CBClickError {
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}
}
