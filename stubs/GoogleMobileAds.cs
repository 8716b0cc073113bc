// Stand-in for AdSize and AdRequest of Google's Mobile Ads plug-in: they appear only in IGoogleMobileAdsBannerClient's signatures.
namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Empty, unlike the plug-in's AdSize, which carries a width and height.
	/// </summary>
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
