namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enumeration contains values representing the gender of the user.
    /// </summary>
	public enum Gender
    {
        /// <summary>
		/// Unknown Gender.
		/// </summary>
		Unknown = 0,

        /// <summary>
		/// Gender Male.
		/// </summary>
		Male = 1,

        /// <summary>
		/// Gender Female.
		/// </summary>
		Female = 2,
    };
}
