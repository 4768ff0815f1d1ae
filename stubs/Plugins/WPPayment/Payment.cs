// Stands in for the WP payment SDK's Payment: the game only keeps a field of this type; nothing is ever paid.

namespace WPPayment
{
	public class Payment
	{
	}
}
