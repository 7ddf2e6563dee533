// Stand-in for the Chartboost ad plugin: Init only; no ad network is reached.
using UnityEngine;

public static class MyChartBoost
{
	public static void Init() { Debug.Log("Chartboost: init"); }
}
