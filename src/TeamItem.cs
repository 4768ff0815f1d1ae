/*
 * Fills one row of a guild list from a TeamVO. Setting vo writes the names, member count, level
 * and contribution, chooses the rank display, decides whether the apply button shows and loads the
 * avatar. The isHasTeam and isShowRank setters update the apply button and the rank display
 * directly, whether vo has been set yet or not.
 */
using System;
using UnityEngine;

public class TeamItem : MonoBehaviour
{
	///排名
	public UILabel m_txt_rank;
	///战队
	public UILabel m_txt_teamName;
	///队长
	public UILabel m_txt_captainname;
	///人数
	public UILabel m_txt_num;
	///贡献
	public UILabel m_txt_gx;
	///等级
	public UILabel m_txt_lv;
	///排名皇冠标志
	public UISprite m_s_rank_bg;
	///自定义头像
	public UITexture m_t_avatar_diy;
	///是否已经在行会里 
	private bool mIsHasTeam;
	///行会VO
	private TeamVO mvo; 
	///申请
	public GameObject m_btn_apply;
	///是否显示排名
	public bool mIsShowRank = true;
	///排名显示
	public GameObject m_go_rank;
	///排名为空显示
	public GameObject m_go_rank_none;

	///构造
	public TeamItem()
    {
	}
	///是否已经在行会
	public bool isHasTeam
	{
		get
		{
		  return mIsHasTeam;
		}
		set
		{
		  mIsHasTeam = value;
          // Unlike the vo setter, this ignores vo.state, so whichever of the two runs last decides
          // the button.
          m_btn_apply.SetActive(!mIsHasTeam);
		}
	}
	///是否显示排名
	public bool isShowRank
	{
		set
		{
		  mIsShowRank = value;
		  setRank();
		}
	}
	///设置排名
	private void setRank()
	{
		// Does nothing until vo is set. The vo setter calls this again, so an earlier isShowRank
		// value still applies.
		if(mvo == null)
		{
			return;
		}
		if(mIsShowRank)
		{
			// -1 shows the no-rank object. Ranks up to 3 use a crown sprite named from the rank
			// with no number text; for example, rank 2 gives "rank_2". Higher ranks use the "four"
			// sprite with the number printed.
			if(mvo.rank == -1)
			{
				m_go_rank.SetActive(false);
				m_go_rank_none.SetActive(true);
			}else
			{
				m_go_rank.SetActive(true);
				m_go_rank_none.SetActive(false);
				if(mvo.rank <= 3)
				{
					m_s_rank_bg.spriteName = "rank_" + mvo.rank;
					m_txt_rank.text = string.Empty;
					// MakePixelPerfect resizes to the sprite's native size, so the 0.8 scale
					// applies after it.
					m_s_rank_bg.MakePixelPerfect();
					m_s_rank_bg.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
				
				}else
				{
					m_s_rank_bg.spriteName = "four";
					m_txt_rank.text = mvo.rank.ToString();
					m_s_rank_bg.MakePixelPerfect();
					m_s_rank_bg.transform.localScale = Vector3.one;
				}
			}
			
		}else
		{
			m_go_rank.SetActive(false);
			m_go_rank_none.SetActive(false);
		}
	}
	public TeamVO vo
	{
		get
		{
			return mvo as TeamVO;	 
		}
		set
		{
			// Stored before setRank, which reads mvo.
			mvo = value;
			//设置排名
			setRank();
			//设置队长
			m_txt_captainname.text = mvo.captainName.ToString();
			//设置名字
			m_txt_teamName.text = mvo.teamName.ToString();
            //设置人数
			m_txt_num.text = mvo.curnum + "/" + mvo.maxnum;
			//设置等级
			m_txt_lv.text = Lang.Get("txt_lv_tip") + mvo.lv;
			// The all ranking shows total exp and the month ranking shows monthExp. Any other
			// m_type leaves the previous text.
			switch(mvo.m_type)
			{
				case teamRankType.all:
					m_txt_gx.text = mvo.exp.ToString();
					break;
				case teamRankType.month:
					m_txt_gx.text = mvo.monthExp.ToString();
					break;
			}
			
		 	//设置是否有申请资格
		 	m_btn_apply.SetActive(!mIsHasTeam);
		 	//如果在行会就不显示
		 	if(mIsHasTeam)
		 	{
		 	  m_btn_apply.SetActive(false);
		 	}else
		 	{
		 	  if(mvo.state == 0)
		 	  {
		 	    m_btn_apply.SetActive(true);
		 	  }else
		 	  {
		 	    m_btn_apply.SetActive(false);
		 	  }
		 	}
		 	//logo
		 	if(mvo.diyPicId != String.Empty)
			{
				Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar_diy);
			}else
			{
				//官方默认的头像
				Common.res.GetHeadIconPicId(mvo.picId,delegate(UnityEngine.Object asset){
	        		m_t_avatar_diy.GetComponent<UITexture>().mainTexture = asset as Texture; 
	                m_t_avatar_diy.gameObject.SetActive(true);
	      		});
			}
		}
	}
}
