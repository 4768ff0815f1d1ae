/*
 * Fills one chat row from a ChatVO when vo is assigned, and all layout work happens inside that
 * setter. Rows with tunnel 3 get only the content plus an HH:mm stamp in the info label. Every
 * other row also sets the speaker name and colour, the time badge, the sex sprite, the avatar and
 * the background sprite and height. Positions are chosen by tunnel (4 and 5 differ from the rest)
 * and by whether the message is the player's own. The text is assigned before printedSize is read,
 * so the measured height decides the alignment and the row height.
 */
using UnityEngine;

public class ChatItem : MonoBehaviour {
	public UILabel m_txt_name;
	public UILabel m_txt_time;
	public UISprite m_s_sex;
	public UILabel m_txt_info;


	public UITexture m_t_avatar;
	public GameObject m_go_lb;

	/// <summary>
	/// 普通信息
	/// </summary>
	public GameObject m_normal;


	/// <summary>
	/// 小喇叭消息 * 5
	/// </summary>
	public GameObject m_s_lb;


	/// <summary>
	/// NGUI colour tag put in front of the time for rows that are not tunnel 4; the built time
	/// string ends with [-] to close it.
	/// </summary>
	private string n_time_color = "[006E98]";
	private Color n_color = new Color (0.1686274509803922f, 0.5725490196078431f, 0.7450980392156863f);

	public UISprite m_s_bg;

	public UISprite m_s_time_bg;

	public GameObject m_go_diy;
	public GameObject  m_go_sys;
	public UITexture m_t_avatar_diy;

	public GameObject m_go_hf;

	public GameObject m_go_head;

	private Color horn_color = new Color(0.6392157f, 0.2549019f, 0.05882353f) ;
	private string horn_time_color = "[FFFFFF]";
	private ChatVO mvo;

	public ChatVO vo {
		get {
			return mvo;
		}
		set {
			mvo = value;

			System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.InvariantCulture;   
			// A tunnel 3 row updates only the info label; the name, avatar, background and other
			// widgets keep whatever they were last set to.
			if (mvo.tunnel == 3) {
				string time = MyTools.ConvertIntToDatetime(mvo.time/1000).ToString("HH:mm",cultureInfo);

				m_txt_info.text = mvo.content + "  [" + time + "]" ;
			} else {
				// m_go_hf is shown only when hf is 1 and the row is someone else's.
				if (mvo.hf == 1) {
					m_go_hf.SetActive(!mvo.isself);
				} else {
					m_go_hf.SetActive(false);
				}
				string color= string.Empty;

				m_txt_info.text = mvo.content;
				if (mvo.isself ) {
					// A printed height over 30 counts as multi-line, so the label is anchored
					// top-left further left; otherwise it is anchored top-right, so a short own
					// message stays on the right.
					if (m_txt_info.printedSize.y > 30 ) {
						//如果多行文本左移
						if (mvo.tunnel == 5) {
							m_txt_info.transform.localPosition = new Vector3(-245,5,0);
						} else {
							m_txt_info.transform.localPosition = new Vector3(-230,5,0);
						}

						m_txt_info.rawPivot = UIWidget.Pivot.TopLeft;
					} else {
						//若不是左移
						if (mvo.tunnel == 5) {
							m_txt_info.transform.localPosition = new Vector3(160,5,0);
						} else {
							m_txt_info.transform.localPosition = new Vector3(320,5,0);
						}

						m_txt_info.rawPivot = UIWidget.Pivot.TopRight;
					}
				} 


				// Tunnel 4 rows use the horn sprites and colours and push m_normal 100 units to
				// the left for own messages or to the right for others.
				if (mvo.tunnel == 4 ) {
					m_go_lb.SetActive (true);
					if (mvo.isself) {
						m_normal.transform.localPosition = new Vector3(-100,0,0);
					} else {
						m_normal.transform.localPosition = new Vector3(100,0,0);
					}


					m_s_bg.spriteName = "horn_di";
					m_s_time_bg.spriteName = "huangbiao";
					m_s_lb.SetActive (true);

					m_txt_name.text = mvo.speaker;
					m_txt_name.color = horn_color;

					color = horn_time_color + MyTools.ConvertIntToDatetime(mvo.time/1000).ToString("HH:mm",cultureInfo) + "[-]" ;
				}else{
					m_txt_name.text = mvo.speaker;
					m_txt_name.color = n_color;
					color = n_time_color + MyTools.ConvertIntToDatetime(mvo.time/1000).ToString("HH:mm",cultureInfo) + "[-]" ;
					m_go_lb.SetActive (false);
					
					m_s_lb.SetActive (false);
					if (mvo.tunnel == 5) {
						m_normal.transform.localPosition = new Vector3(70,0,0);
					} else {
						m_normal.transform.localPosition = new Vector3(0,0,0);
					}
					

					
					m_s_bg.spriteName = "n_di";
					m_s_time_bg.spriteName = "lanbiao";
				}



				// The sprite name is built from the sex value; for example, sex 1 gives "sex_1".
				m_s_sex.spriteName = "sex_" + mvo.sex.ToString ();

				// picId -1 hides both avatar containers and clears the texture. Otherwise a
				// non-empty diyPicId loads the custom image asynchronously, and an empty one loads
				// the head icon by picId, with the callback assigning the texture.
				if (mvo.picId != -1) {
					if (mvo.diyPicId != string.Empty) {
						m_go_diy.SetActive (true);
						m_go_sys.SetActive (false);
						Common.imgDownload.SetAsyncImage (mvo.diyPicId, m_t_avatar_diy, 0);
					} else {
						m_go_diy.SetActive (false);
						m_go_sys.SetActive (true);
						Common.res.GetHeadIconPicId (mvo.picId, (asset) => {
							m_t_avatar.GetComponent<UITexture> ().mainTexture = asset as Texture;
							m_t_avatar.gameObject.SetActive (true);
						});
					}



				}else {
					m_go_diy.SetActive (false);
					
					m_go_sys.SetActive (false);
					
					m_t_avatar.GetComponent<UITexture> ().mainTexture = null;
					m_t_avatar.gameObject.SetActive (false);
				}


				m_txt_time.text = color;

				// Row height follows the measured text: 40 or more gives a 90-high background with
				// the head at y -7, and less gives 70 with the head at y 10; the head keeps its x.
				if (m_txt_info.printedSize.y >= 40) {
					//设置背景
					m_s_bg.height = 90;
					//设置头像
					m_go_head.transform.localPosition = new Vector3 (m_go_head.transform.localPosition.x,-7,0);
				} else {
					//设置背景
					m_s_bg.height = 70;
					//设置头像
					m_go_head.transform.localPosition = new Vector3 (m_go_head.transform.localPosition.x,10,0);
				}
			}

		}
	}
}
