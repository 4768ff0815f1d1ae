// Stands in for the WP payment SDK's IAPProductListing: a store product and its shown price.

namespace WPPayment
{
	public class IAPProductListing
	{
		public string FormattedPrice;
	}
}
