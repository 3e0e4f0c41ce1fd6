/*
 * Wraps StartApp ad calls. Start preloads an ad, and the static show method displays it and
 * immediately loads the next one. The banner method adds an automatic banner at the bottom.
 */
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	/// <summary>
	/// The constructor takes the callback's delegate type but stores nothing, so the attribute
	/// carries no data.
	/// </summary>
	public MonoPInvokeCallbackAttribute(System.Type type)
	{
	}
}

public class StartAppManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartApp.StartAppWrapper.loadAd ();

	}

	public static void ShowStartApp_Interstitial()
	{
		StartApp.StartAppWrapper.showAd ();
		StartApp.StartAppWrapper.loadAd ();
	}

	public static void ShowStartApp_Banner()
	{
		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
	}

}
