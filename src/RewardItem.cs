/*
 * Draws one reward. The vo setter picks a branch by reward type. Types 0, 1, 6, 7 and 10 look up
 * static data by id and load a texture icon through a callback. The other handled types use a
 * fixed sprite. Each branch also sets the name and description strings, which RewardInfoPop reads,
 * and the frame sprite. The setter then writes the count text. Setting null clears texts and
 * icons.
 */
using System;
using UnityEngine;

public class RewardItem : MonoBehaviour   {
		
		private RewardDropVO mvo;
		
		/// <summary>
		/// Defaults to true and is reapplied to the name label on every vo assignment.
		/// </summary>
		private bool mIsShowName = true;
		
		private string mNameStr = string.Empty;
		
		private string mDescStr = string.Empty;
		
		public UILabel m_txt_name;
		
		public UITexture m_t_icon;
		
		public UISprite m_s_icon;
		
		public UISprite m_s_k;
		
		public GameObject m_go_t;
		
		public GameObject m_go_s;
		
		public UILabel m_txt_num_t;
		
		public UILabel m_txt_num_s;
		
		/// <summary>
		/// The setter toggles the label at once; a later vo assignment applies the same flag again.
		/// </summary>
		public bool isShowName
		{
			get
			{
				return this.mIsShowName;
			}
			set
			{
				this.mIsShowName = value;
				this.m_txt_name.gameObject.SetActive(this.mIsShowName);
			}
		}
		
		public string nameStr
		{
			get
			{
				return this.mNameStr;
			}
		}
		
		public string descStr
		{
			get
			{
				return this.mDescStr;
			}
		}
		
		public RewardDropVO vo
		{
			get
			{
				return this.mvo;
			}
			set
			{
				this.mvo = value;
				// Clearing only empties texts and icons; the child objects keep their current
				// active state.
				if (this.mvo == null)
				{
					this.m_t_icon.mainTexture = null;
					this.m_txt_num_s.text = string.Empty;
					this.m_txt_num_t.text = string.Empty;
					this.m_txt_name.text = string.Empty;
					this.m_s_icon.spriteName = string.Empty;
					this.mNameStr = string.Empty;
					this.mDescStr = string.Empty;
					return;
				}
				// Every icon holder is hidden and the texture scale is reset to one before
				// branching. This undoes the 1.2 scale the equip callback applies, so a reused
				// item starts clean.
				this.m_txt_name.gameObject.SetActive(this.mIsShowName);
				this.m_t_icon.gameObject.SetActive(false);
				this.m_t_icon.transform.localScale = Vector3.@one;
				this.m_s_icon.gameObject.SetActive(false);
				// m_go_t, m_go_s, m_s_k and the count labels are each null-checked before use.
				if (this.m_go_t != null)
				{
					this.m_go_t.SetActive(false);
				}
				if (this.m_go_s != null)
				{
					this.m_go_s.SetActive(false);
				}
				if (this.mvo.type == 0)
				{
					if (this.m_go_t != null)
					{
						this.m_go_t.SetActive(true);
					}
					// The dictionary indexer throws KeyNotFoundException if the id has no static
					// entry; the same holds in the other lookup branches.
					BallSaticVO ballSaticVO = StaticDataModel.mStaticBallDic[this.mvo.id];
					// The texture icon is only made active inside the callback, so it stays hidden
					// until the asset is delivered.
					Common.res.GetHeadIconPicId(ballSaticVO.picId, delegate(UnityEngine.Object asset)
					{
						this.m_t_icon.GetComponent<UITexture>().mainTexture = (asset as Texture);
						this.m_t_icon.gameObject.SetActive(true);
					});
					this.mNameStr = ballSaticVO.name;
					this.mDescStr = ballSaticVO.name;
					if (this.m_s_k != null)
					{
						// The frame follows the ball's maxStar, so maxStar 3 selects sprite "k_3";
						// type 1 uses the item quality the same way.
						this.m_s_k.spriteName = "k_" + ballSaticVO.maxStar;
					}
				}
				else if (this.mvo.type == 1)
				{
					if (this.m_go_t != null)
					{
						this.m_go_t.SetActive(true);
					}
					ItemStaticVO itemStaticVO = StaticDataModel.mStaticItemDic[this.mvo.id];
					Common.res.GetItemId(itemStaticVO.icon, delegate(UnityEngine.Object asset)
					{
						this.m_t_icon.GetComponent<UITexture>().mainTexture = (asset as Texture);
						this.m_t_icon.gameObject.SetActive(true);
					});
					this.mNameStr = itemStaticVO.name;
					this.mDescStr = itemStaticVO.desc;
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "k_" + itemStaticVO.quality;
					}
				}
				else if (this.mvo.type == 2)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					// MakePixelPerfect resets the sprite to its native size, and the scale set
					// afterwards enlarges it by 1.5.
					this.m_s_icon.spriteName = "jinb";
					this.m_s_icon.MakePixelPerfect();
					this.m_s_icon.gameObject.SetActive(true);
					this.mNameStr = Lang.Get("m_coin_tip");
					this.mDescStr = Lang.Get("m_coin_tip");
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
					this.m_s_icon.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				}
				else if (this.mvo.type == 3)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					this.m_s_icon.spriteName = "zuans";
					this.m_s_icon.MakePixelPerfect();
					this.m_s_icon.gameObject.SetActive(true);
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
					this.mNameStr = Lang.Get("m_zuans_tip");
					this.mDescStr = Lang.Get("m_zuans_tip");
					this.m_s_icon.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				}
				else if (this.mvo.type == 4)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					this.m_s_icon.spriteName = "chest_1";
					this.m_s_icon.MakePixelPerfect();
					// The chest sprites are shrunk to half size instead of enlarged.
					this.m_s_icon.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
					this.m_s_icon.gameObject.SetActive(true);
					this.mNameStr = Lang.Get("m_mohe_tip");
					this.mDescStr = Lang.Get("m_mohe_tip");
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
				}
				else if (this.mvo.type == 5)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					this.m_s_icon.spriteName = "xin";
					this.m_s_icon.MakePixelPerfect();
					this.m_s_icon.gameObject.SetActive(true);
					// This type always reads shop entry 3 and ignores mvo.id; types 12 and 13
					// likewise use fixed entries 1 and 2.
					ItemShopStaticVO itemShopStaticVO = StaticDataModel.mStaticItemShopDic[3];
					this.mNameStr = itemShopStaticVO.name;
					this.mDescStr = itemShopStaticVO.desc;
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
					this.m_s_icon.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				}
				else if (this.mvo.type == 6)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					EquipStaticVO equipStaticVO = StaticDataModel.mStaticEquipDic[this.mvo.id];
					Common.res.GetEquipPicUIId(equipStaticVO.picId, delegate(UnityEngine.Object asset)
					{
						this.m_t_icon.GetComponent<UITexture>().mainTexture = (asset as Texture);
						this.m_t_icon.gameObject.SetActive(true);
						// The enlarged scale is set only once the equip texture arrives and is
						// undone by the reset near the top of the setter.
						this.m_t_icon.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
					});
					this.mNameStr = equipStaticVO.name;
					this.mDescStr = equipStaticVO.desc;
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
				}
				else if (this.mvo.type == 7)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					SporeStaticVO sporeStaticVO = StaticDataModel.mStaticSporeDic[this.mvo.id];
					Common.res.GetSporePicId(sporeStaticVO.icon, delegate(UnityEngine.Object asset)
					{
						this.m_t_icon.GetComponent<UITexture>().mainTexture = (asset as Texture);
						this.m_t_icon.gameObject.SetActive(true);
					});
					this.mNameStr = sporeStaticVO.name;
					this.mDescStr = sporeStaticVO.desc;
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
				}
				else if (this.mvo.type == 8)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					this.m_s_icon.spriteName = "chest_2";
					this.m_s_icon.MakePixelPerfect();
					this.m_s_icon.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
					this.m_s_icon.gameObject.SetActive(true);
					this.mNameStr = Lang.Get("m_mohe_tip_1");
					this.mDescStr = Lang.Get("m_mohe_tip_1");
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
				}
				else if (this.mvo.type == 9)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					this.m_s_icon.spriteName = "G";
					this.m_s_icon.MakePixelPerfect();
					this.m_s_icon.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
					this.m_s_icon.gameObject.SetActive(true);
					this.mNameStr = Lang.Get("m_gx_tip");
					this.mDescStr = Lang.Get("m_gx_tip");
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
				}
				else if (this.mvo.type == 10)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					TailStaticVO tailStaticVO = StaticDataModel.mStaticTailDic[this.mvo.id];
					Common.res.GetTailPicId(tailStaticVO.effectId, delegate(UnityEngine.Object asset)
					{
						this.m_t_icon.GetComponent<UITexture>().mainTexture = (asset as Texture);
						this.m_t_icon.gameObject.SetActive(true);
					});
					this.mNameStr = tailStaticVO.name;
					this.mDescStr = tailStaticVO.desc;
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
				}
				else if (this.mvo.type == 12)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					this.m_s_icon.spriteName = "flower";
					this.m_s_icon.MakePixelPerfect();
					this.m_s_icon.gameObject.SetActive(true);
					ItemShopStaticVO itemShopStaticVO2 = StaticDataModel.mStaticItemShopDic[1];
					this.mNameStr = itemShopStaticVO2.name;
					this.mDescStr = itemShopStaticVO2.desc;
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
				}
				else if (this.mvo.type == 13)
				{
					if (this.m_go_s != null)
					{
						this.m_go_s.SetActive(true);
					}
					this.m_s_icon.spriteName = "xiaolaba";
					this.m_s_icon.MakePixelPerfect();
					this.m_s_icon.gameObject.SetActive(true);
					ItemShopStaticVO itemShopStaticVO3 = StaticDataModel.mStaticItemShopDic[2];
					this.mNameStr = itemShopStaticVO3.name;
					this.mDescStr = itemShopStaticVO3.desc;
					if (this.m_s_k != null)
					{
						this.m_s_k.spriteName = "icon_bg";
					}
				}
				this.m_txt_name.text = this.mNameStr;
				// Count text is written only when both count labels exist in the prefab.
				if (this.m_txt_num_s != null && this.m_txt_num_t != null)
				{
					// A num of -1 shows the forever text instead of a count.
					if (this.mvo.num == -1)
					{
						this.m_txt_num_s.text = Lang.Get("txt_day_forever");
						this.m_txt_num_t.text = Lang.Get("txt_day_forever");
					}
					else
					{
						int type = this.mvo.type;
						// Types 0 and 7 show a duration, so num 7 gives "+7" followed by the
						// txt_day text. Every other type shows a multiplier, so num 5 gives "x5".
						switch (type)
						{
						case 0:
						case 7:
							this.m_txt_num_t.text = "+" + this.mvo.num + Lang.Get("txt_day");
							this.m_txt_num_s.text = "+" + this.mvo.num + Lang.Get("txt_day");
							break;
						default:
							this.m_txt_num_t.text = "x" + this.mvo.num;
							this.m_txt_num_s.text = "x" + this.mvo.num;
							break;
						}
					}
				}
			}
		}
	}
