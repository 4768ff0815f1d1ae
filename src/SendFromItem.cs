/*
 * Row view for one flower sender. Assigning vo fills the name, the sex sprite and an "x"-prefixed
 * count, then shows either a downloaded custom avatar or the system head icon.
 */
using UnityEngine;

public class SendFromItem : MonoBehaviour {

    public UILabel m_txt_name;

    public UITexture m_t_avatar;

    public UISprite m_s_sex;

    public GameObject m_go_diy;

    public GameObject m_go_sys;

    public UITexture m_t_avatar_diy;

    public UILabel m_txt_num;

    private FlowerInfoVO mvo;
    public FlowerInfoVO vo
    {
        get { return mvo; }
        set {
            mvo = value;
            m_txt_name.text = mvo.nick.ToString();
            m_s_sex.spriteName = "sex_"+mvo.sex;
            m_txt_num.text = "x"+mvo.count;
            // A non-empty diyPicId shows the custom group and downloads the image into its
            // texture. Otherwise the system group shows, and the head icon for picId is loaded
            // asynchronously into the system texture.
            if(mvo.diyPicId!=string.Empty)
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar_diy,0);
            }else{
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);
                Common.res.GetHeadIconPicId(mvo.picId, delegate(Object asset) {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = (Texture)asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }
        }
    }



}
