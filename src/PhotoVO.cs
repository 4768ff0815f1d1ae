/*
 * Holds one photo wall entry with its file id and state; isSelect starts as false.
 */
using UnityEngine;

public class PhotoVO  {
    public int state;
    public bool isSelect;
    public string diyPhotoId = string.Empty;
    public PhotoVO()
    {
    }
    public static PhotoVO Parse(StPhotoWall st)
    {
        return new PhotoVO
        {
            diyPhotoId = st.fileId,
            state = st.state
        };
    }
}
