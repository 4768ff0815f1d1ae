/*
 * List entry for choosing an equipment skill. It shows the item picture, a selection marker and a
 * remaining-count label.
 */
using UnityEngine;

public class SkillChooseItem : MonoBehaviour {
    public UITexture m_t_pic;
    public GameObject m_s_isselect;
    public UILabel m_txt_count;
    private bool mIsSelect = false;
    public bool isSelect {
        get { return mIsSelect; }
        // The setter keeps the marker object's visibility in step with the flag.
        set {
            mIsSelect = value;
            m_s_isselect.SetActive(mIsSelect);
        }
    }
    EquipVO mvo;

    public EquipVO vo {
        get { return mvo; }
        set {
            mvo = value;
            // The picture loads through a callback, so the texture appears only when loading
            // finishes, after the setter has returned.
            Common.res.GetEquipPicUIId(mvo.localVO.picId, (asset) => {
                m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_pic.gameObject.SetActive(true);
            });
            m_s_isselect.SetActive(mIsSelect);
            // A lastCount of -1 shows the forever text; any other value, 0 included, is shown as a
            // remaining count.
            if (mvo.lastCount != -1) {
                m_txt_count.text = Lang.Get("txt_left_count", mvo.lastCount);
            } else {
                m_txt_count.text = Lang.Get("txt_day_forever");
            }
        }
    }
}
