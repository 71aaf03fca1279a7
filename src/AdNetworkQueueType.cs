/// <summary>
/// Two ad network queue orders: RoundRobin is 1 and Priority is 2.
/// </summary>
public enum AdNetworkQueueType
{
	RoundRobin = 1,
	Priority
}
