/*
 * Shows one role's name, avatar and stars from a BallSaticVO. The setter loads the head icon
 * asynchronously, shows one star slot per maxStar, fills the first star slots and picks a frame
 * sprite from maxStar.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeamRewardRoleItem:MonoBehaviour
{
    public UILabel m_txt_name;
    public UITexture m_t_avatar;

    public List<UISprite> m_star_list;

    public UISprite m_star_kuang;
    BallSaticVO mvo;

    public BallSaticVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            
            Common.res.GetHeadIconPicId(vo.picId, (asset) =>
            {
                m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_avatar.gameObject.SetActive(true);
            });

            for (int i = 0; i < m_star_list.Count; i++)
            {
                m_star_list[i].gameObject.SetActive(false);
            }

            // Slots below maxStar are visible; those below star use "star_1" and the rest
            // "star_0". For example, maxStar 3 and star 2 with five slots gives slots 0 and 1
            // "star_1", slot 2 "star_0", and slots 3 and 4 hidden.
            int maxStar = mvo.maxStar;
            for (int i = 0; i < m_star_list.Count; i++)
			{
                bool isShow = i <maxStar?true:false;
                int star = i < mvo.star ? 1 : 0;
                m_star_list[i].gameObject.SetActive(isShow);
                m_star_list[i].spriteName = "star_" + star;
			}
            m_star_kuang.spriteName = "k_" + mvo.maxStar;
            m_txt_name.text = mvo.name;
        }
    }

}
