/*
 * Fills one row of the team member list from a TeamMumberVO assigned through vo. The setter stores
 * the VO, then refreshes the job badge, the pop button, room, state text, sex, rank badge,
 * nickname, level, contribution and avatar in one pass. The member window also calls updateJob on
 * its own after a vice-leader change. updateJob and updatePOP both read the stored VO, so they do
 * nothing until vo has been set once.
 */
using UnityEngine;
public class TeamMumberItem : UIScrollViewLooperElement
{
    public UISprite m_s_job;
   

    public UISprite m_s_sex;
    public UILabel m_txt_rank;
    public UISprite m_s_rank_bg;
    public UILabel m_txt_nick;
    public UILabel m_txt_lv;
     public GameObject m_btn_pop;
    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar_diy;
    public UITexture m_t_avatar;

    public UILabel m_txt_gx;
    public UILabel m_txt_gx_tip;


    public UILabel m_txt_state;
    public UISprite m_s_room;

    TeamMumberVO mvo;
    public override object  vo
    {
        get
        {
            return mvo;
        }
        set 
        {
            // Stored before updateJob and updatePOP run, because both read mvo rather than the
            // incoming value.
            mvo = value as TeamMumberVO;
            //按钮状态
            updateJob();
            updatePOP();
        
            //房间
            m_s_room.spriteName = "MS_" + mvo.roomType; 
            //状态
            string sstate = "role_state_" + mvo.state;
            string statestr = Lang.Get(sstate);
            // Room type 5 replaces the state text with role_state_2, whatever the state value is.
            if (mvo.roomType == 5)
                statestr = Lang.Get("role_state_2");
            m_txt_state.text = statestr;

            //性别
            m_s_sex.spriteName = "sex_" + mvo.sex;
            //排名
            if (mvo.rank <= 3)
            {
                m_s_rank_bg.spriteName = "rank_" + mvo.rank;
                m_txt_rank.text = string.Empty;
                m_s_rank_bg.MakePixelPerfect();
                m_s_rank_bg.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            else
            {
                m_s_rank_bg.spriteName = "four";
                m_txt_rank.text = mvo.rank.ToString();
                m_s_rank_bg.MakePixelPerfect();
                m_s_rank_bg.transform.localScale = Vector3.one;
            }

            //昵称
            m_txt_nick.text = mvo.nick;
            //等级
            m_txt_lv.text = Lang.Get("txt_lv_tip") + mvo.lv;
            //贡献
            switch (mvo.type)
            {
                case teamNumberType.all:
                    m_txt_gx.text = mvo.exp.ToString();
                    m_txt_gx_tip.text = Lang.Get("m_mumber_tab_all")+":";
                    break;
                case teamNumberType.daily:
                    m_txt_gx.text = mvo.dayAddExp.ToString();
                    m_txt_gx_tip.text = Lang.Get("m_mumber_tab_day")+":";
                    break;
            }


            // A custom picture id shows the diy avatar object and loads the image by that id.
            // Otherwise the system avatar is loaded by picId and only made visible when the load
            // callback fires.
            if (mvo.diyPicId != string.Empty)
            {
                m_go_diy.SetActive(true);
                m_go_sys.SetActive(false);
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar_diy, 0);

            }
            else
            {
                m_go_diy.SetActive(false);
                m_go_sys.SetActive(true);
                Common.res.GetHeadIconPicId(mvo.picId, (asset) =>
                { 
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }
        }
    }

    public void updateJob()
    {
        if (mvo != null)
        {
            // Hidden first, so a teamjob other than 1 or 2 leaves no badge.
            m_s_job.gameObject.SetActive(false);
            if (mvo.teamjob == 1)
            {
                m_s_job.spriteName = "duizhang";
                m_s_job.gameObject.SetActive(true);
            }
            else if (mvo.teamjob == 2)
            {
                m_s_job.spriteName = "fuduiz";
                m_s_job.gameObject.SetActive(true);
            }
        }
    }

    public void updatePOP()
    {
        if (mvo != null)
        {
            // isShowOut and isSetFDZ are set by the member window's updateList before the VO
            // reaches this row. Either flag is enough to show the button.
            m_btn_pop.SetActive(mvo.isShowOut || mvo.isSetFDZ);
        }

    }

   
}
