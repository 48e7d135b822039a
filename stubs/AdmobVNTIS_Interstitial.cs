// Stand-in for the ad plug-in's interstitial: it shows no ad, and prints and counts each request so
// that a run can see that one was asked for.
using System;
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public int asked;

	public void showInterstitial ()
	{
		asked++;
		Console.WriteLine ("interstitial asked for");
	}
}
