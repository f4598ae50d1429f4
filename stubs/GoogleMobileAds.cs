// Stands in for the Google Mobile Ads SDK, which is not here: there is no ad service, so a request
// loads at once, and Show shows nothing but marks the ad shown.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		private bool loaded;

		/// <summary>
		/// Not in the SDK: whether Show was called, so a run can tell.
		/// </summary>
		public bool Shown { get; private set; }

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Shown = true;
		}
	}
}
