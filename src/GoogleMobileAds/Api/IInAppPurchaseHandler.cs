/*
 * Contract for checking SKUs, receiving finished purchases and supplying an Android public key.
 */
namespace GoogleMobileAds.Api {

	public interface IInAppPurchaseHandler {
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);
		bool IsValidPurchase(string sku);
		string AndroidPublicKey { get; }
	}
}
