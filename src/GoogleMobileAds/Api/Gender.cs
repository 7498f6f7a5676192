/*
 * Gender values: Unknown is 0, Male is 1 and Female is 2.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male,
        Female
    }
}
