/*
 * Holds ad-network and store settings as public static strings, and offers static helpers that
 * pass calls on to the StartApp wrapper and the shared AdmobBanner and AdmobInterstitial
 * instances. loadAdNetwork is the startup entry point: it shows the StartApp splash, shows the
 * banner and requests an interstitial before any showAdMobInterstitial call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using StartApp;


public class AdNetwork : MonoBehaviour{
	/**Admob**/
	public static string AD_MOB_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	/// <summary>
	/// These IDs are public static and not readonly, so other code can reassign them before
	/// loadAdNetwork runs.
	/// </summary>
	public static string AD_MOB_INTERSTITIAL_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	public static string AD_MOB_VIDEO_INTERSTITIAL_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

    public static string HEYZAP_PUBLISHER_ID = "YOUR_HEYZAP_PUBLISHER_ID";
	public static string PACKAGE_NAME = "com.example.offroadhillracing";
	public static string leadboltApiKey = "YOUR_LEADBOLT_API_KEY";
	public static string UnityAD_App_id = "YOUR_UNITY_ADS_APP_ID";

    public static string APP_STORE_URL = "market://details?id=com.example.offroadhillracing";
	public static string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=Sample+Studio";



	/*///////////////////////////////////////////////////////////Admob/////////////////////////////////////////////////////////*/

	//This method will load all monetization
	public static void loadAdNetwork(){
        StartAppWrapper.showSplash ();//Load Startapp Splash at app start
        AdmobBanner.instance.show();
        // This must run at startup because showAdMobInterstitial only calls show and never
        // requests an ad itself.
        AdmobInterstitial.instance.requestInterstitial();
        showAdMob ();//show banner Ad
	}

	public static string rateUsLink(){
		return APP_STORE_URL;
	}

	/// <summary>
	/// Both banner helpers act on AdmobBanner.instance, so that instance must exist before either
	/// is called.
	/// </summary>
	public static void showAdMob(){
        AdmobBanner.instance.show();
    }

	public static void hideAdmob(){
        AdmobBanner.instance.hide();
    }

	public static void showAdMobInterstitial(){
                AdmobInterstitial.instance.show();
        }
	
	
}
