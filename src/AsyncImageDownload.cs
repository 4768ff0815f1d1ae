using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Downloads the players' own pictures (avatars, team pictures, photos) by file id and puts them
/// on a UITexture. Each picture is fetched once per size and kept in memory.
/// </summary>
public class AsyncImageDownload : MonoBehaviour
{
    private static AsyncImageDownload mInstance;

    /// <summary>
    /// Downloaded textures by file id and width.
    /// </summary>
    private Dictionary<string, Texture> mImgDic = new Dictionary<string, Texture>();

    public static AsyncImageDownload CreateSingleton(GameObject go)
    {
        if (mInstance == null)
        {
            mInstance = go.AddComponent<AsyncImageDownload>();
        }
        return mInstance;
    }

    public void SetAsyncImage(string fileId, UITexture tex)
    {
        SetAsyncImage(fileId, tex, 0);
    }

    /// <summary>
    /// type 0 is the small avatar, 1 the team picture, 2 the large picture.
    /// </summary>
    public void SetAsyncImage(string fileId, UITexture tex, int type)
    {
        int width = Common.photosmall;
        if (type == 1)
        {
            width = Common.tPhotoWidth;
        }
        else if (type == 2)
        {
            width = Common.photoWidth;
        }
        setImage(fileId, tex, width);
    }

    public void SetAsyncImage(string fileId, UITexture tex, TPhotoSize size)
    {
        setImage(fileId, tex, Common.photoWidth);
    }

    public void clearImg(bool isAll)
    {
        mImgDic.Clear();
    }

    public void clearFileImg(string fileId, int width)
    {
        if (mImgDic.Remove(getKey(fileId, width)))
        {
            Common.facade.SendNotification(GameNote.VV_IMG_DEL, fileId);
        }
    }

    private void setImage(string fileId, UITexture tex, int width)
    {
        if (string.IsNullOrEmpty(fileId))
        {
            return;
        }
        Texture img;
        if (mImgDic.TryGetValue(getKey(fileId, width), out img))
        {
            tex.mainTexture = img;
            return;
        }
        StartCoroutine(download(fileId, tex, width));
    }

    private IEnumerator download(string fileId, UITexture tex, int width)
    {
        // The pictures are served beside the resources.
        WWW www = new WWW(Common.resHost + "img/" + fileId + "?w=" + width);
        yield return www;
        if (www.error != null)
        {
            Debug.Log("img download fail " + fileId + " " + www.error);
            yield break;
        }
        mImgDic[getKey(fileId, width)] = www.texture;
        Common.facade.SendNotification(GameNote.VV_IMG_DOWN, fileId);
        if (tex != null)
        {
            tex.mainTexture = www.texture;
        }
    }

    private string getKey(string fileId, int width)
    {
        return fileId + "_" + width;
    }
}
