// Stands in for NGUI's UIButton: holds whether the button takes touches.

public class UIButton : UIButtonColor
{
	public bool isEnabled = true;
}
