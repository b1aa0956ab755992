using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender enum used to specify user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Used to indicate unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Used to indicate male gender.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Used to indicate female gender.
        /// </summary>
        Female = 2
    }
}
