/*
 * Fills one row of the team application list from an ApplyInfoVO. Assigning vo sets the sex icon,
 * title prefab, score, nickname, level and avatar, and shows or hides the accept and refuse
 * buttons. updateHandle reapplies only the button state, so the list can refresh rows after an
 * application is answered without reloading their images.
 */
using UnityEngine;

public class TeamApplyItem : UIScrollViewLooperElement
{
    public UILabel m_txt_nick;
    public UILabel m_txt_lv;

    public GameObject m_go_diy;
    public GameObject m_go_sys;

    public UITexture m_t_avatar_diy;
    public UITexture m_t_avatar;

    public UISprite m_s_sex;

    public GameObject m_btn_ok;
    public GameObject m_btn_refuse;

    public UILabel m_txt_jifen;

    public GameObject m_go_chenghao;
    
    private ApplyInfoVO mvo;

    public override object vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value as ApplyInfoVO;

            m_s_sex.spriteName = "sex_" + mvo.sex;
            // isHandle is set by the window when an answer is sent, and a handled row shows
            // neither button.
            if(mvo.isHandle)
            {
                m_btn_refuse.SetActive(false);
                m_btn_ok.SetActive(false);
            }
            else
            {
                m_btn_refuse.SetActive(true);
                m_btn_ok.SetActive(true);
            }

            // Removes the title prefab left from an earlier assignment before loading the one for
            // mvo.title.
            MyTools.DestroyChildren(m_go_chenghao);
            Common.res.GetSeasonId(mvo.title, delegate (Object asset)
            {
                GameObject go = asset as GameObject;
                Common.res.AddChildNotWindows(m_go_chenghao, go);
            });

            m_txt_jifen.text = mvo.score.ToString();
            m_txt_nick.text = mvo.nickname;
            m_txt_lv.text = Lang.Get("role_lv_tip", mvo.lv);
            // A non-empty diyPicId selects the downloaded custom avatar; otherwise the built-in
            // head icon for picId is loaded and made visible once the texture arrives.
            if (mvo.diyPicId != string.Empty)
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy);
            }
            else
            {
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);
                Common.res.GetHeadIconPicId(mvo.picId, delegate(Object asset)
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }
        }
    }

    public void updateHandle()
    {
        if(mvo != null)
        {
            if(mvo.isHandle)
            {
                m_btn_refuse.SetActive(false);
                m_btn_ok.SetActive(false);
            }
            else
            {
                m_btn_refuse.SetActive(true);
                m_btn_ok.SetActive(true);
            }
        }
    }
}
