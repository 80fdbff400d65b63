/*
 * At start, sets up the interstitial manager for test devices and child-directed treatment, and
 * prepares an interstitial for one ad unit. It then attaches handlers that print each ad lifecycle
 * event.
 */
using UnityEngine;

public class IniciarIntercencial : MonoBehaviour {
	void Start () {
	
		string[] testDeviceIds = { "TEST_DEVICE_ID" };
		
		EasyGoogleMobileAds.GetInterstitialManager().SetTestDevices(true, testDeviceIds);
		EasyGoogleMobileAds.GetInterstitialManager().TagForChildDirectedTreatment(true);
		
		EasyGoogleMobileAds.GetInterstitialManager().PrepareInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");

		EasyGoogleMobileAds.GetInterstitialManager().GetInterstitial().OnAdLoaded = () => {
			print("OnAdLoaded");
		};
		
		EasyGoogleMobileAds.GetInterstitialManager().GetInterstitial().OnAdOpened = () => {
			print("OnAdOpened");
		};
		
		EasyGoogleMobileAds.GetInterstitialManager().GetInterstitial().OnAdLeftApplication = () => {
			print("OnAdLeftApplication");
		};
		
		EasyGoogleMobileAds.GetInterstitialManager().GetInterstitial().OnAdClosed = () => {
			print("OnAdClosed");
		};
		
		// Only this handler receives a message, and it is appended straight after the event name
		// with no separator.
		EasyGoogleMobileAds.GetInterstitialManager().GetInterstitial().OnAdFailedToLoad =  (string mensaje) => {
			print("OnAdFailedToLoad"+mensaje);
			
		};
	}
}
