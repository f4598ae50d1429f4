namespace GoogleMobileAds.Api
{
	// Gender.cs must define a 'Gender' enum containing possible gender values.

	// You don't need to modify any part of 'Gender.cs' after it has been added to your project.

	public enum Gender
	{
		/// <summary>
		/// Unknown is listed first, so it is this enum's default value.
		/// </summary>
		Unknown,
		Male,
		Female
	};
}
