using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// The position where an ad is shown.
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// Banner placement for CreateBannerView; only top and bottom are offered.
		/// </summary>
		Top,
		Bottom,
	}
}
