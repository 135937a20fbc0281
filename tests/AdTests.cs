/*
 * MyAdMob is driven against the ads stub, and the tests compare its printed output with
 * SceneTest's log in exact order. Frames(1) runs MyAdMob's Start before any ad call.
 */
using UnityEngine;
using Xunit;

public class AdTests : SceneTest {
	[Fact]
	public void BannerShowsHidesIsDestroyedAndInterstitialReloadsAfterClosing() {
		MyAdMob ad = Scene.AddAdMob();
		Frames(1);
		ad.Show();
		Assert.Contains("HandleAdOpened event received", log.ToString());
		ad.Show();
		ad.Hide();
		ad.DestroyBanner();
		ad.Show();
		// After DestroyBanner, the next Show loads a banner anew, so the destroy line is followed
		// by HandleAdLoaded.
		Assert.Contains("Ad: banner shown\nAd: banner hidden\nAd: banner destroyed\nHandleAdLoaded", log.ToString());

		ad.Load();
		ad.ShowInterstitial();
		ad.Load();
		// The stub's interstitial closes as soon as it is shown, and the following Load destroys
		// it before loading another.
		Assert.Contains("HandleInterstitialLoaded event received.\nAd: interstitial shown\nHandleInterstitialOpened event received\nHandleInterstitialClosed event received\nAd: interstitial destroyed\nHandleInterstitialLoaded event received.", log.ToString());
	}

	[Fact]
	public void FailedLoadsAreRetriedAndWrongIdsReported() {
		MyAdMob ad = Scene.AddAdMob();
		// Empty Android ids make every load fail in the stub, while the malformed iPhone id is
		// only reported.
		ad.IdAndroid = "";
		ad.InterstitialAndroid = "";
		ad.IdIPhone = "ca-app-pub-0000000000000000/000";
		Frames(1);
		Assert.Equal("iPhone AdMob ID is Error!\n", log.ToString());

		ad.Show();
		ad.Show();
		ad.Load();
		ad.ShowInterstitial();
		ad.Load();
		string failedBanner = "HandleFailedToReceiveAd event received with message: No ad unit id\n";
		string failedInterstitial = "HandleInterstitialFailedToLoad event received with message: No ad unit id\n";
		// The second Show destroys the failed banner and then fails again.
		Assert.Equal("iPhone AdMob ID is Error!\n" + failedBanner + "Ad: banner destroyed\n" + failedBanner + failedInterstitial
			+ "Ad: interstitial destroyed\n" + failedInterstitial, log.ToString());
	}

	[Fact]
	public void IPhoneUsesTheIPhoneAdUnits() {
		// Set before AddAdMob, so the iPhone ids are picked instead of the empty Android ones.
		Application.platform = RuntimePlatform.IPhonePlayer;
		MyAdMob ad = Scene.AddAdMob();
		ad.IdAndroid = "";
		ad.InterstitialAndroid = "";
		Frames(1);
		ad.Show();
		ad.Load();
		Assert.Equal("HandleAdLoaded event received.\nHandleAdOpened event received\nHandleInterstitialLoaded event received.\n", log.ToString());
	}
}
