/*
 * A purchase outcome that exposes its product ID and a way to finish it.
 */
namespace GoogleMobileAds.Api {

	public interface IInAppPurchaseResult {
		void FinishPurchase();
		string ProductId { get; }
	}
}
