/// <summary>
/// Analytics choices: NoAnalytics is 0, while Google and Flurry are 16 and 17.
/// </summary>
public enum Analytics {
	NoAnalytics,
	Google = 16,
	Flurry = 17
}
