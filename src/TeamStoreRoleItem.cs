/*
 * Fills one team store list entry from a TeamStoreRoleVO. Setting vo looks up the static record
 * for the goods type, loads its picture asynchronously, and sets the name, duration, remaining
 * time, price, buy button and selection mark. TeamStoreUIWinMediator creates these items and reads
 * vo back when they are clicked.
 */
using UnityEngine;

public class TeamStoreRoleItem : MonoBehaviour
{
    public GameObject m_btn_buy;
    public UILabel m_txt_name;
    public UILabel m_txt_day;
    public UILabel m_txt_last_day;
    public UILabel m_txt_cost;
    public UISprite m_s_icon;
    public UITexture m_t_pic;
    public GameObject m_s_select;
    public GameObject m_btn_view;

    private TeamStoreRoleVO mvo;

    public TeamStoreRoleVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;

            // Goods type 0 reads ball data, type 7 reads spore data and type 10 reads tail data.
            // Any other type leaves the name label and picture as they were.
            switch (mvo.local.goodstype)
            {
                case 0:
                    BallSaticVO ballVo = StaticDataModel.mStaticBallDic[mvo.local.goodsId];
                    // The picture is assigned and shown only when the load callback runs, so until
                    // then m_t_pic keeps whatever state it had before.
                    Common.res.GetHeadIconPicId(ballVo.picId, delegate (Object asset)
                    {
                        m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                        m_t_pic.gameObject.SetActive(true);
                    });
                    m_txt_name.text = ballVo.name;
                    break;
                case 7:
                    SporeStaticVO sporeVo = StaticDataModel.mStaticSporeDic[mvo.local.goodsId];
                    Common.res.GetSporePicId(sporeVo.icon, delegate (Object asset)
                    {
                        m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                        m_t_pic.gameObject.SetActive(true);
                    });
                    m_txt_name.text = sporeVo.name;
                    break;
                case 10:
                    TailStaticVO tailVo = StaticDataModel.mStaticTailDic[mvo.local.goodsId];
                    Common.res.GetTailPicId(tailVo.effectId, delegate (Object asset)
                    {
                        m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                        m_t_pic.gameObject.SetActive(true);
                    });
                    m_txt_name.text = tailVo.name;
                    break;
            }

            // A time of -1 means the goods never expire. Otherwise the day count is written in
            // front of the day label.
            if (mvo.local.time == -1)
            {
                m_txt_day.text = "+" + Lang.Get("txt_day_forever");
            }
            else
            {
                m_txt_day.text = mvo.local.time + Lang.Get("txt_day");
            }
            // Defaults are reset first so that goods the player does not own show no remaining
            // time and keep the buy button. The isGet branch below overrides these defaults.
            m_txt_last_day.gameObject.SetActive(false);
            m_txt_last_day.text = string.Empty;
            m_btn_buy.SetActive(true);
            m_s_select.SetActive(mvo.isSelect);
            if (mvo.isGet)
            {
                m_txt_last_day.gameObject.SetActive(true);
                // lefttime is a string. "-1" marks permanent ownership and hides the buy button.
                // Any other value is parsed as a day count, and text that cannot be parsed becomes
                // 0 days.
                if (mvo.lefttime == "-1")
                {
                    m_txt_last_day.text = Lang.Get("txt_day_forever");
                    m_btn_buy.SetActive(false);
                }
                else
                {
                    int day = 0;
                    int.TryParse(mvo.lefttime,out day);
                    m_txt_last_day.text = MyTools.DayFormat(day);
                    m_btn_buy.SetActive(true);
                }
            }

            m_txt_cost.text = mvo.local.price.ToString();

            // The price icon is always the same sprite, reset to its pixel size and then scaled to
            // 70%.
            m_s_icon.spriteName = "G";
            m_s_icon.MakePixelPerfect();
            m_s_icon.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        }
    }
}
