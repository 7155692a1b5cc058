/*
 * Internal hooks that raise the purchase-finished and SKU-validation callbacks, with the same
 * signatures as the public handler's methods.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {

	internal interface IInAppPurchaseListener {
		void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
		bool FireIsValidPurchase(string sku);
	}
}
