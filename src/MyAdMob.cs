/*
 * Drives one banner ad and one interstitial ad through the Google Mobile Ads plugin. Start picks
 * the iPhone or Android unit IDs and test device, so it must run before any request. Show and Load
 * create and load the ads, and the plugin's events then move statusB and statusI through STATUS.
 * Those states decide whether a later call requests a new ad, shows the existing one or does
 * nothing.
 */
using System;  
using UnityEngine;
using GoogleMobileAds.Api;

public class MyAdMob : MonoBehaviour {  
	public bool testMode = false;

	public AdPosition bannerPosision = AdPosition.Bottom;

	//Android用の広告ID
	public string IdAndroid = "ca-app-pub-0000000000000000/0000000000";
	//iPhone用の広告ID
	public string IdIPhone = "ca-app-pub-0000000000000000/0000000000";

	//AndroidのInterstitial
	public string InterstitialAndroid = "ca-app-pub-0000000000000000/0000000000";
	//iPhoneのInterstitial
	public string InterstitialIPhone = "ca-app-pub-0000000000000000/0000000000";

	//AndroidのテストデバイスID
	public string testDeviceAndroid = "00000000000000000000000000000000";
	//iPhoneのテストデバイスID
	public string testDeviceIPhone = "00000000000000000000000000000000";

	string adBnId = string.Empty;
	string adIsId = string.Empty;

	string testDevice = string.Empty;
	
	/// <summary>
	/// Lifecycle of one ad; the Request methods only start over from READY or FAILED, and the
	/// interstitial also from CLOSED.
	/// </summary>
	enum STATUS {
		READY,
		LOADING,
		LOADED,
		FAILED,
		OPENED,
		CLOSING,
		CLOSED,
		LEFT_APPLICATION,
	}
	BannerView bannerView;  
	InterstitialAd interstitial;//インタースティシャル広告のインスタンス  

	STATUS statusB = STATUS.READY;
	STATUS statusI = STATUS.READY;

	void Start() {  
		// An ID that is set but is not 38 characters long is only logged, and Start still goes on
		// to use it.
		if(IdAndroid != string.Empty && IdAndroid.Length != 38) {
			Debug.LogError("Android AdMob ID is Error!");
		}
		if(IdIPhone != string.Empty && IdIPhone.Length != 38) {
			Debug.LogError("iPhone AdMob ID is Error!");
		}
		if(InterstitialAndroid != string.Empty && InterstitialAndroid.Length != 38) {
			Debug.LogError("Android Interstitial ID is Error!");
		}
		if(InterstitialIPhone != string.Empty && InterstitialIPhone.Length != 38) {
			Debug.LogError("iPhone Interstitial ID is Error!");
		}

		// iPhone IDs on iOS, Android IDs on every other platform.
		bool iPhone = Application.platform == RuntimePlatform.IPhonePlayer;
		adBnId = iPhone ? IdIPhone : IdAndroid;
		adIsId = iPhone ? InterstitialIPhone : InterstitialAndroid;
		testDevice = iPhone ? testDeviceIPhone : testDeviceAndroid;
	}

	/* AdMobバナー */
	void RequestBanner() {
		// Any other state means a banner already exists or is loading, so repeat calls do nothing;
		// a FAILED view is destroyed before a new one replaces it.
		if(statusB != STATUS.READY && statusB != STATUS.FAILED) { return; }
		if(statusB == STATUS.FAILED) { bannerView.Destroy(); }

		bannerView = new BannerView(adBnId, AdSize.SmartBanner, bannerPosision);
		bannerView.OnAdLoaded += HandleAdLoaded;
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
		bannerView.OnAdLoaded += HandleAdOpened;
		bannerView.OnAdClosed += HandleAdClosed;
		bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

		statusB = STATUS.LOADING;
		bannerView.LoadAd(createAdRequest());
	}

	/* インタースティシャル */
	void RequestInterstitial() {
		if(statusI != STATUS.READY && statusI != STATUS.FAILED && statusI != STATUS.CLOSED) { return; }
		// FAILED or CLOSED means an earlier instance exists. It is destroyed before a new
		// InterstitialAd replaces it, so after each close Load must run again before the next
		// show.
		if(statusI != STATUS.READY) { interstitial.Destroy(); }

		interstitial = new InterstitialAd(adIsId);
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.OnAdOpening += HandleInterstitialOpened;
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

		statusI = STATUS.LOADING;
		interstitial.LoadAd(createAdRequest());
	}

	/* 広告リクエスト作成 */
	AdRequest createAdRequest() {
		// In test mode the chosen test device is added to the request; both branches tag it as not
		// child-directed.
		if(testMode) {
			return new AdRequest.Builder()
				.AddTestDevice(testDevice)
				.TagForChildDirectedTreatment(false)
				.Build();
		}

		return new AdRequest.Builder()
			.TagForChildDirectedTreatment(false)
			.Build();
	}

	/* Showバナー */
	public void Show() {
		// From READY or FAILED a new banner is requested instead of shown; in every other state,
		// LOADING included, the existing view's Show is called.
		if(statusB == STATUS.READY || statusB == STATUS.FAILED) {
			RequestBanner();
		}
		else {
			bannerView.Show();
		}

	}

	/* Hideバナー */
	public void Hide() {
		// Before the first Show there is no view, so this returns without doing anything.
		if(bannerView == null) { return; }
		bannerView.Hide();
	}

	/* Destroyバナー */
	public void DestroyBanner() {
		bannerView.Destroy();  
		// Back to READY so the next Show builds a fresh banner.
		statusB = STATUS.READY;
	}

	/* Requestインタースティシャル */
	public void Load() {
		RequestInterstitial();
	}
	
	/* Showインタースティシャル */
	public void ShowInterstitial() {
		// READY or FAILED means nothing usable exists; in the other states IsLoaded decides, and
		// an ad that is not ready only prints a message.
		if(statusI == STATUS.READY || statusI == STATUS.FAILED) { return; }

		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			print("Interstitial is not ready yet.");
		}
	}

	/* Destroyインタースティシャル */
	public void DestroyInterstitial() {
		interstitial.Destroy();  
		// Back to READY so the next Load builds a new interstitial without destroying again.
		statusI = STATUS.READY;
	}  

	/*-------------------------------
	 * バナー用リスナー
	-------------------------------*/
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		// Each banner handler only records its state in statusB and prints a line.
		statusB = STATUS.LOADED;
		print("HandleAdLoaded event received.");
	}

	public void HandleAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
	{
		// FAILED lets the next Show retry the request.
		statusB = STATUS.FAILED;
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		statusB = STATUS.OPENED;
		print("HandleAdOpened event received");
	}
	
	/// <summary>
	/// Not subscribed to any event, so CLOSING is never set.
	/// </summary>
	void HandleAdClosing(object sender, EventArgs args)
	{
		statusB = STATUS.CLOSING;
		print("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		statusB = STATUS.CLOSED;
		print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		statusB = STATUS.LEFT_APPLICATION;
		print("HandleAdLeftApplication event received");
	}

	
	/*-------------------------------
	 * インタースティシャル用リスナー
	-------------------------------*/
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		// Each interstitial handler records its state in statusI and prints a line.
		statusI = STATUS.LOADED;
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
	{
		statusI = STATUS.FAILED;
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		statusI = STATUS.OPENED;
		print("HandleInterstitialOpened event received");
	}
	
	/// <summary>
	/// Like HandleAdClosing, this is not subscribed to any event, so statusI never becomes CLOSING.
	/// </summary>
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		statusI = STATUS.CLOSING;
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		// CLOSED is one of the states from which RequestInterstitial will start a new load.
		statusI = STATUS.CLOSED;
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		statusI = STATUS.LEFT_APPLICATION;
		print("HandleInterstitialLeftApplication event received");
	}
}
