namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// Interface for a Result in Google Play Services.
	/// </summary>
	public interface Result
	{
		
		/// <summary>
		/// Every Result exposes its Status.
		/// </summary>
		Status getStatus();
	}
}
