/*
 * One selectable built-in head in the looper list. Setting vo loads the icon for pidId and sets
 * the selection sprite's alpha from isSelect.
 */
using UnityEngine;

public class ChooseHeadItem : UIScrollViewLooperElement 
{
    public UISprite m_is_select;
    public UITexture m_t_avatar;

    private HeadVO mvo;
    
    public override System.Object vo{
        get{
            return mvo;
        }
        set{
            mvo = value as HeadVO;
            Common.res.GetHeadIconPicId(mvo.pidId, delegate(Object asset) {
                m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_avatar.gameObject.SetActive(true);
            });
            if(mvo.isSelect){
                m_is_select.alpha = 1.0f;
            }else{
                m_is_select.alpha = 0.0f;
            }
        }
    }
    /// <summary>
    /// Re-applies the selection alpha from the current vo without reloading the icon. Use it when
    /// isSelect changes after the vo was set.
    /// </summary>
    public void updateSelect(){
        if(mvo.isSelect){
            m_is_select.alpha = 1.0f;
        }else{
            m_is_select.alpha = 0.0f;
        }
    }
}
