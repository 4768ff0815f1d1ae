/*
 * Popup showing one equip's picture, skill name and skill description. OnShow expects an EquipVO
 * as data, starts loading the picture through Common.res and fills the two labels right away. The
 * close button closes the popup by winName.
 */
using UnityEngine;
public class EquipInfoPop : GWindow
{
    public UITexture m_t_pic;
    public UILabel m_txt_skill_info;
    public UILabel m_txt_skill_name;
    public GameObject m_btn_close;

    void Awake(){
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
    }

    private void onCloseClick(GameObject go){
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(object data = null)
    {
        EquipVO vo = data as EquipVO;
        Common.res.GetEquipPicUIId(vo.localVO.picId, delegate(Object asset) {
            m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
            m_t_pic.gameObject.SetActive(true);
        });
        m_txt_skill_info.text = vo.localVO.skillDesc;
        m_txt_skill_name.text = vo.localVO.skillName;
    }
}
