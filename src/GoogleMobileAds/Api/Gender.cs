/*
 * Gender values numbered explicitly, so Unknown, at zero, is the default.
 */
namespace GoogleMobileAds.Api {

	public enum Gender {
		Unknown = 0,
		Male = 1,
		Female = 2,
	}
}
