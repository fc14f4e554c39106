/*
 * Gender values; Unknown comes first, so it is the default value zero.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
