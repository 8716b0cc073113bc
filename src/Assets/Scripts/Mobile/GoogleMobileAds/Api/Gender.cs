namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Enum containing all the possible genders.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Unknown is first, so it is the value of a default Gender.
		/// </summary>
		Unknown,
		Male,
		Female,
	}
}
