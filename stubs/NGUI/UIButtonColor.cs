// Stands in for NGUI's UIButtonColor: the base of UIButton.

public class UIButtonColor : UIWidgetContainer
{
}
