// Stands in for the Wandao SDK's WebView: the game only keeps a field of this type.

namespace WandaoSDK
{
	public class WebView
	{
	}
}
