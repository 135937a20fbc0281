// Stand-in for the Google Mobile Ads plug-in, an ad service: no ad network is reached and no ad
// is drawn. A load succeeds for any non-empty ad unit id and fails for an empty one; what would
// be on the screen is printed.
using System;

namespace GoogleMobileAds.Api {
	public enum AdPosition {
		Bottom,
	}

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public Builder AddTestDevice(string deviceId) { return this; }
			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	// What a banner and an interstitial share.
	public class Ad {
		public event EventHandler<EventArgs> OnAdLoaded, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		protected string adUnitId, kind;
		protected bool loaded;

		public void LoadAd(AdRequest request) {
			if(adUnitId == string.Empty) {
				OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
				return;
			}
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		protected void Closed() {
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() {
			loaded = false;
			Console.WriteLine("Ad: " + kind + " destroyed");
		}
	}

	public class BannerView : Ad {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			kind = "banner";
		}

		public void Show() { Console.WriteLine("Ad: banner shown"); }
		public void Hide() { Console.WriteLine("Ad: banner hidden"); }
	}

	public class InterstitialAd : Ad {
		public event EventHandler<EventArgs> OnAdOpening;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
			kind = "interstitial";
		}

		public bool IsLoaded() {
			return loaded;
		}

		// There is no screen to keep it on, so it closes as soon as it opens.
		public void Show() {
			loaded = false;
			Console.WriteLine("Ad: interstitial shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			Closed();
		}
	}
}
