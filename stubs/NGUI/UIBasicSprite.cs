// Stands in for NGUI's UIBasicSprite: the base of sprites and textures.

public abstract class UIBasicSprite : UIWidget
{
}
