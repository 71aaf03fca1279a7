/*
 * Status bar handling options: ignore it (0), respect only buttons (1), or fully respect it (2).
 */
namespace ChartboostSDK {
	public enum CBStatusBarBehavior {
		Ignore = 0,
		RespectButtons = 1,
		Respect = 2,
	};
}
