/*
 * Fills one row's labels from a BsxxVO when vo is set: nick, a localized room name, rank, tz and
 * eatedNum.
 */
using UnityEngine;

public class BsxxItem : MonoBehaviour {
    public UILabel m_txt_name;
    public UILabel m_txt_room;
    public UILabel m_txt_rank;
    public UILabel m_txt_tz;
    public UILabel m_txt_eatednum;
    
    private BsxxVO mvo;

    public BsxxVO vo
    {
        get{
            return mvo;
        }
        set{
            mvo = value;
            m_txt_name.text = mvo.nick;
            // The room text key is "room_tip_type" followed by roomType, so roomType 2 looks up
            // room_tip_type2.
            string roomTips = "room_tip_type"+mvo.roomType;
            m_txt_room.text = Lang.Get(roomTips);
            m_txt_rank.text = mvo.rank.ToString();
            m_txt_tz.text = mvo.tz.ToString();
            m_txt_eatednum.text = mvo.eatedNum.ToString();
        }
    }
}
