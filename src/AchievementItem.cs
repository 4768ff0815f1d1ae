/*
 * Renders one achievement row in a looping scroll list from an AchievementVO. The vo setter fills
 * the name, progress, claim button and reward icons in one pass. Assigning vo is the only entry
 * point, so each field it touches is reset there, and rows the looper reuses keep none of the
 * state of the previous achievement.
 */
using UnityEngine;

public class AchievementItem : UIScrollViewLooperElement 
{
    public UILabel m_txt_reward;
    public UILabel m_txt_name;
    public UISprite m_s_state;
    public GameObject m_btn_get;
    public UILabel m_txt_jindu;
    public UISlider m_jindu_bar;
    public UISprite m_s_icon;
    public UILabel m_txt_num;
    public UIGrid m_grid_list;
   
    private AchievementVO mvo;

    public override System.Object vo{
        get{
            return mvo;
        }
        set{
            mvo = value as AchievementVO;
            m_txt_name.text = mvo.localvo.name;
            // Both the done marker and the claim button start hidden, and the switch below turns
            // back on only the one the state needs.
            m_s_state.gameObject.SetActive(false);
            m_btn_get.SetActive(false);
            // Progress shows for every state but 1. For example, num 3 and count 10 give the text
            // "3/10" and a bar value of 0.3.
            if(mvo.state!=1){
                m_txt_jindu.text = mvo.num+"/"+mvo.localvo.count;
                m_jindu_bar.value = mvo.num*1.0f/mvo.localvo.count;
                m_jindu_bar.gameObject.SetActive(true);
            }else{
                m_jindu_bar.gameObject.SetActive(false);
                m_txt_jindu.text = string.Empty;
            }
            // State -1 shows a disabled claim button, 0 shows an enabled one, and 1 shows the
            // m_s_state marker. Any other value leaves both hidden.
            switch(mvo.state){
                case -1:
                    m_btn_get.SetActive(true);
                    m_btn_get.GetComponent<UIButton>().isEnabled = false;
                    break;
                case 0:
                    m_btn_get.SetActive(true);
                    m_btn_get.GetComponent<UIButton>().isEnabled = true;
                    break;
                case 1:
                    m_s_state.gameObject.SetActive(true);
                    break;
            }
            // Old reward children are destroyed first so a reused row does not stack rewards. Each
            // new reward gets a UIDragScrollView so that dragging on it still scrolls the list,
            // and repositionNow lays the grid out again.
            MyTools.DestroyChildren(m_grid_list.gameObject);
            for(int i=0; i<mvo.localvo.rewardList.Count; i++){
                RewardItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/RewardItem").GetComponent<RewardItem>();
                item.vo = mvo.localvo.rewardList[i];
                item.gameObject.AddComponent<UIDragScrollView>();
            }
            m_grid_list.repositionNow = true;
        }
    }
}
