/*
 * One selectable custom head in the looper list. Setting vo shows the selection sprite through its
 * alpha and starts loading the image for fileId into m_t_avatar through Common.imgDownload.
 */
using UnityEngine;

public class ChooseDiyHeadItem : UIScrollViewLooperElement 
{
    public UISprite m_is_select;
    public UITexture m_t_avatar;

    private DiyChangeHeadVO mvo;

    public override System.Object vo{
        get{
            return mvo;
        }
        set{
            mvo = value as DiyChangeHeadVO;
            if(mvo.isSelect){
                m_is_select.alpha = 1.0f;
            }else{
                m_is_select.alpha = 0.0f;
            }
            Common.imgDownload.SetAsyncImage(mvo.fileId, m_t_avatar, 2);
        }
    }
   
}
