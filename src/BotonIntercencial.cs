/*
 * Shows an interstitial ad through the EasyGoogleMobileAds interstitial manager.
 */
using UnityEngine;
using EasyGoogleMobileAds.Api;

public class BotonIntercencial : MonoBehaviour {


		private void MostrarIntersticial(){
			EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
		}

	}
