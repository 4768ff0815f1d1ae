/// <summary>
/// Image kinds passed as an int to AsyncImageDownload.SetAsyncImage; a ball avatar is the small
/// avatar picture (0), as the other avatar rows pass.
/// </summary>
public enum WWW_TYPE
{
    BALL_AVATAR = 0
}
