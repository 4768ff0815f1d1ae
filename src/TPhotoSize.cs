/// <summary>
/// Size of an image downloaded by AsyncImageDownload.SetAsyncImage.
/// </summary>
public enum TPhotoSize
{
    photo
}
