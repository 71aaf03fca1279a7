/*
 * Analytics provider choices numbered from one: Firebase 1, Google 2, Flurry 3.
 */
using UnityEngine;

public enum CAAnalytics
{
	FireBaseAnalytics = 1,
	GoogleAnalytics = 2,
	FlurryAnalytics = 3
}
