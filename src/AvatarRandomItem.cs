/*
 * Shows a selectable head icon for a picture id. Setting picId loads the icon through Common.res
 * and shows it once the callback supplies the texture, while isSelect toggles the marker object.
 */
using UnityEngine;

public class AvatarRandomItem : MonoBehaviour
{
    public UITexture m_t_avatar;
    public GameObject m_is_select;
    private bool mIsSelect;
    /// <summary>
    /// Holds -1 until a picId is assigned.
    /// </summary>
    private int mPicId = -1;
    public bool isSelect
    {
        get
        {
            return mIsSelect;
        }
        set
        {
            mIsSelect = value;
            m_is_select.SetActive(mIsSelect);
        }
    }
    

    public int picId
    {
        get{
            return  mPicId;
        }
        set{
            mPicId = value;
            Common.res.GetHeadIconPicId(mPicId, delegate(Object asset) {
                m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_avatar.gameObject.SetActive(true);
            });
        }
    }
}
