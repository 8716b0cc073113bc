namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Ad event listener interface.
	/// </summary>
	internal interface IAdListener
	{
		/// <summary>
		/// Raises the ad loaded event.
		/// </summary>
		void FireAdLoaded();

		/// <summary>
		/// Raises the ad failed to load event.
		/// </summary>
		/// <param name="message">Message.</param>
		void FireAdFailedToLoad(string message);

		/// <summary>
		/// Raises the ad opened event.
		/// </summary>
		void FireAdOpened();

		/// <summary>
		/// Raises the ad closing event.
		/// </summary>
		void FireAdClosing();

		/// <summary>
		/// Raises the ad closed event.
		/// </summary>
		void FireAdClosed();

		/// <summary>
		/// Raises the ad left application.
		/// </summary>
		void FireAdLeftApplication();
	}
}
