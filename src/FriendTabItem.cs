/*
 * Tab button whose friend_type setter stores the type and sets the title to the localized text for
 * it. A type outside the five handled cases keeps the previous title.
 */
using UnityEngine;

public class FriendTabItem : ToggleTab {
	
	public UILabel m_txt_title;
	
	private EFriendType m_friend_type;
	
	public EFriendType friend_type{
		get{return m_friend_type;}
		set
		{
			m_friend_type = value;
			
			switch(m_friend_type)
			{
			case EFriendType.follow:
				m_txt_title.text = Lang.Get("follow_tip");
				break;
			case EFriendType.fans:
				m_txt_title.text = Lang.Get("fans_tip");
				break;
			case EFriendType.enemy:
				m_txt_title.text = Lang.Get("enemy_tip");
				break;
			case EFriendType.hufen:
				m_txt_title.text = Lang.Get("hufen_tip");
				break;
			case EFriendType.pingbi:
				m_txt_title.text = Lang.Get("pingbi_tip");
				break;
			}
		}
	}
}
