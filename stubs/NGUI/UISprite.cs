// Stands in for NGUI's UISprite: holds the name of the atlas sprite it shows.

public class UISprite : UIBasicSprite
{
	public string spriteName;
}
