/*
 * Draws one spore in the battle view and keeps it animated: a head picture chosen by radius, the
 * nick, team and city labels, a country flag, an equipment or skill icon, a tail effect and a
 * heading arrow. Movement data comes in through the vo setter and setNextVector, and player data
 * comes in through setInfo. Each frame Update either runs a short tween started by tweenToTarget
 * or runs updatePos, which eases scale, rotation and position, lays out the labels and calls
 * setHeadPic. setHeadPic reloads the head art only when the radius band changes. Loaded sprites
 * and skeleton data go into static dictionaries shared by every instance, and disposeItem clears
 * the per-spore state and loaded children.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public class SporeItem : MonoBehaviour
{
	public int z_deep_Id;
	public GameObject s_head;
	public GameObject m_scale_layer;
	public GameObject m_tail_layer;
	private float mPreTime;

	public SpriteRenderer s_ip;
	public GameObject m_go_ip;
	public GameObject m_go_dxdy;
	public GameObject m_go_taildxdy;
	public SpriteRenderer s_equip;

	private string nick = string.Empty;
	private string ip = string.Empty;
	private string team = string.Empty;
	public BoneFollower bonefollower;

	public EasyFontTextMesh m_txtMesh_nick;
	public EasyFontTextMesh m_txtMesh_team;
	public EasyFontTextMesh m_txtMesh_ip;

	private SporeMoveVO mvo;

	private float scale = 1.4f;
	private float maxscale;
	private float targetScale;
	private float effectScale;

	/// <summary>
	/// Handles a skill update. skillId -1 clears the equipment and hides the icon, and the own
	/// spore also notifies the skill button. Type 1 shows an "equip_" icon and type 0 shows a
	/// "skill_" icon. skillId -2 has its own meaning: with type 1 it stops the blinking, and with
	/// type 0 it starts it.
	/// </summary>
	public void setSkill(SkillInfoVO svo)
	{
		if (svo.skillId == -1) {
			mPlayerVO.equipId = -1;
			s_equip.gameObject.SetActive (false);
			if (mvo.isSelf) {
				Common.facade.SendNotification ("mv_update_skill_btn_state");
			}
		} else {
			if (svo.type == 1) {
				if (svo.skillId == -2) {
					StopFuHuo ();
				} else {
					string resId = "equip_" + svo.skillId;
					// A cached sprite is shown at once. On a miss the icon is loaded
					// asynchronously, and the callback caches the sprite and shows it, or hides
					// the icon if the asset comes back null.
					if (roleSpriteTempDic.ContainsKey (resId)) {
						s_equip.sprite = roleSpriteTempDic [resId];
						s_equip.gameObject.SetActive (true);
					} else {
						Common.res.GetEquipSpriteId (svo.skillId, delegate (Object asset) {
							if (asset == null) {
								s_equip.gameObject.SetActive (false);
							} else {
								Sprite sp = (Sprite)asset;
								s_equip.sprite = sp;
								roleSpriteTempDic [resId] = sp;
								s_equip.gameObject.SetActive (true);
							}
						});
					}
				}
			} else if (svo.type == 0) {
				if (svo.skillId == -2) {
					isFuhuo = true;
					// setFuhuo keeps blinking while isFuhuo stays true. The loop ends once
					// StopFuHuo or disposeItem sets it to false.
					StartCoroutine (setFuhuo ());
				} else {
					string resId = "skill_" + svo.skillId;
					if (roleSpriteTempDic.ContainsKey (resId)) {
						s_equip.sprite = roleSpriteTempDic [resId];
						s_equip.gameObject.SetActive (true);
					} else {
						Common.res.GetSkillSpriteId (svo.skillId, delegate (Object asset) {
							if (asset == null) {
								s_equip.gameObject.SetActive (false);
							} else {
								Sprite sp = (Sprite)asset;
								s_equip.sprite = sp;
								roleSpriteTempDic [resId] = sp;
								s_equip.gameObject.SetActive (true);
							}
						});
					}
				}
			}
		}
	}

	/// <summary>
	/// Setting the move data derives the sizes. Example with r=30 and stageScale 1: targetScale =
	/// 30*1.4*2 = 84, and maxscale = clamp(30, 50, 150)*2.8 = 140. With r=100, maxscale becomes
	/// 100*2.8 = 280.
	/// </summary>
	public SporeMoveVO vo {
		get{ return mvo;} 
		set {
			moveTime = Time.realtimeSinceStartup;
			// The ip group is hidden only on the first assignment, while no earlier vo exists.
			// updatePos shows it again once r is over 40.
			if(mvo==null)
			{
				m_go_ip.SetActive(false);
			}
			mvo = value;
			// effectScale is targetScale in battle-root units and sizes the particle effects in
			// updatePos and addTail.
			targetScale = mvo.r * scale * 2;
			effectScale = targetScale * Common.ui.mBattleRootScale;
			maxscale = mvo.r * GameViewWinMediator.stageScale;
			if (maxscale > 150) {
				maxscale = 150;
			}
			if (maxscale < 50) {
				maxscale = 50;
			}
			maxscale = maxscale * scale * 2;
			m_go_ip.transform.localScale = new Vector3(maxscale, maxscale, maxscale);
			m_txtMesh_nick.transform.localScale = new Vector3(maxscale, maxscale, maxscale);
			m_txtMesh_team.transform.localScale = new Vector3(maxscale, maxscale, maxscale);

		}
	}
		
	/// <summary>
	/// Target local position that updatePos lerps toward each frame.
	/// </summary>
	public Vector3 nextVector = Vector3.zero;

	private int angleFlag = 1;
	/// <summary>
	/// nextAngle is the wanted arrow angle in degrees and oldangle is the one currently shown. The
	/// wrap handling in updatePos keeps both within [-360, 0].
	/// </summary>
	private float nextAngle;
	private float oldangle;
	private int moveType = 0;
	public float lastUpdate;
	public float nowUpdate;
	/// <summary>
	/// Fraction of the remaining angle gap that is covered per frame. setNextVector picks 0.8 for
	/// turns under 10 degrees and 0.2 for larger ones.
	/// </summary>
	private float angle_change_time = 0.42f;
	private int moveTick = 0; 
	private float moveTime = 0;

	public Vector2 pos = Vector2.zero;
	private bool isactive = false;
	private bool isFuhuo = false;

	private int lastPicId = -1;

	/// <summary>
	/// Stores the new target and works out the heading. The own spore aims from vo's position
	/// toward mPlayerVO.nextX and nextY, and any other spore aims from its current local position
	/// toward the target.
	/// </summary>
	public void setNextVector (Vector3 mNextVector)
	{
		moveType = 1;
		nextVector = mNextVector;

		lastUpdate = UnityEngine.Time.realtimeSinceStartup;
		moveTime = lastUpdate;

		Vector3 temp1 = Vector3.zero;

		if (mvo.isSelf) {
			temp1 = new Vector3 (mPlayerVO.nextX - vo.x, mPlayerVO.nextY - vo.y, 0);
		} else {
			temp1 = mNextVector - transform.localPosition;
		}
		nextDirect = temp1;
		nextDirect.Normalize ();
		if (mvo.isSelf || tail_ps != null) {
			if (mvo.isSelf) {
				// Normalizing a zero vector leaves it zero, so the arrow is hidden when there is
				// no movement.
				if (nextDirect.x == 0 && nextDirect.y == 0) {
					m_go_dxdy.SetActive (false);
				} else {
					m_go_dxdy.SetActive (true);
				}
			} else {
				m_go_dxdy.gameObject.SetActive (false);
			}
			// Converts radians to degrees and subtracts 180, giving a value in [-360, 0]. Example:
			// direction (1,0) gives 0, then -180.
			nextAngle = (Mathf.Atan2 (nextDirect.y, nextDirect.x)) * 57.2957795f;
			nextAngle -= 180;
			if (Math.Abs (nextAngle - oldangle) < 10) {
				angle_change_time = 0.8f;
			} else {
				angle_change_time = 0.2f;
			}

		} else {
			if (!mvo.isSelf) {
				m_go_dxdy.gameObject.SetActive (false);
			}
		}
	}

	public Vector2 pp = Vector2.zero;
	public Vector3 nextDirect = Vector3.zero;

	private PlayerVO mPlayerVO;

	/// <summary>
	/// Per-frame step: eases the arrow rotation, the scale and the position, then shows or hides
	/// the ip, tail and effects by radius and re-lays out the labels.
	/// </summary>
	public void updatePos ()
	{
		if (mvo == null) {
			return;
		}

		if (mvo.isSelf || tail_ps != null) {
			float nowAngle = Math.Abs (nextAngle - oldangle);
			if (nowAngle >= 3) {
				// A gap over 180 degrees is turned the short way across the wrap. Example:
				// oldangle -350, nextAngle -10, t=0.2 gives a gap of 340. Since oldangle <
				// nextAngle, oldangle += (340-360)*0.2, giving -354. It keeps falling below -360,
				// then wraps to near 0 and settles at -10.
				if (nowAngle > 180) {
					angleFlag = -1;
				}
				else {
					angleFlag = 1;
				}
				if (this.angleFlag == 1) {
					oldangle = ((nextAngle - oldangle) * angleFlag * angle_change_time + oldangle);
				}else if(this.angleFlag == -1){
					if(oldangle < nextAngle){
						oldangle = ((nowAngle - 360) * 1 * angle_change_time + oldangle);
					}else{
						oldangle = ((nowAngle - 360) * -1 * angle_change_time + oldangle);
					}
				}
				// Brings oldangle back into [-360, 0] after a step crosses either end.
				if (oldangle < -360) {
					oldangle += 360;
				}
				if (oldangle > 0) {
					oldangle -= 360;
				}

				if (mvo.isSelf) {
					m_go_dxdy.transform.localRotation = Quaternion.Euler (0, 0, oldangle);
				}

				m_go_taildxdy.transform.localRotation = Quaternion.Euler (0, 0, oldangle);
			}
		}

		float target = targetScale;
		float now = m_scale_layer.transform.localScale.x;
		// Scale closes 10% of the gap per frame. Example: now 50 with target 84 gives 53.4.
		target = now + (target - now) * 0.1f;
		m_scale_layer.transform.localScale = new Vector3 (target, target, target);
		if (mvo.r > 40) {
			m_go_ip.SetActive(true);
		} else {
			m_go_ip.SetActive(false);
		}
		// The tail and head effects show only when needMaxR was set by a head effect scaler or a
		// tail request, r is over 80, player data exists and vo.isShowTail is true. Otherwise the
		// particle scales go back to 1.
		if (needMaxR && mvo.r > 80 && mPlayerVO!=null && mvo.isShowTail) {
			if (go_head != null && ps != null) {
				// Dividing by pic_layer_scale offsets the head's own pic_layer scale, so the
				// effect matches effectScale on screen.
				ps.particleScale = effectScale/pic_layer_scale;
				effectlayer.SetActive(true);
			}
			if (tail_ps != null) {
				tail_ps.particleScale = effectScale;
			}
			m_tail_layer.SetActive (true);
		}
		else {
			if (go_head != null && ps!=null) {
				ps.particleScale = 1;
				effectlayer.SetActive(false);
			}
			if (tail_ps != null) {
				tail_ps.particleScale = 1;
			}
			m_tail_layer.SetActive (false);
		}
		{

			// Moves a deltaTime*7 fraction of the remaining distance each frame, about 0.117 of it
			// at 60 fps.
			this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, this.nextVector, Time.deltaTime * 7);

		}
		Vector3 local_team_position = m_txtMesh_team.transform.localPosition;
		Vector3 local_ip_position = m_go_ip.transform.localPosition;
		// With no team, the team and ip groups both sit above the ball at r*1.4 and keep their x.
		if (m_txtMesh_team.Text == string.Empty) {
			m_txtMesh_team.transform.localPosition = new Vector3 (local_team_position.x, mvo.r * 1.4f, local_team_position.z);
			m_go_ip.transform.localPosition = new Vector3 (local_ip_position.x, mvo.r * 1.4f, local_ip_position.z);
		} else {
			// With a team, the labels sit at r*1.6. A small ball or an empty city keeps the team
			// at x=15; otherwise team and ip split to ±20*maxscale/150, for example ±37.3 when
			// maxscale is 280.
			if (mvo.r <= 40 || m_txtMesh_ip.Text == string.Empty) {
				m_txtMesh_team.transform.localPosition = new Vector3 (15, mvo.r * 1.6f, local_team_position.z);
			}else{
				float xPositon = -20 * maxscale / 150;
				m_txtMesh_team.transform.localPosition = new Vector3 (xPositon, mvo.r * 1.6f, local_team_position.z);
				m_go_ip.transform.localPosition = new Vector3 (-xPositon, mvo.r * 1.6f, local_ip_position.z);
			}
		}
		Vector3 local_nick_position = m_txtMesh_nick.transform.localPosition;
		m_txtMesh_nick.transform.localPosition = new Vector3 (local_nick_position.x, -mvo.r * 1.5f, local_nick_position.z);
		// Called every frame, but it only reloads when the picture id changes.
		setHeadPic ();
	}

	/// <summary>
	/// Binds the player data: the team is shown in brackets, the city with its country flag, the
	/// tail after a 0.5 s delay, then the head and the equipment icon.
	/// </summary>
	public void setInfo (PlayerVO vo)
	{
		mPlayerVO = vo;

		bool showTail = Common.isShowBattleTail == 1 ? true : false;
		m_go_taildxdy.SetActive (showTail);

		if (vo.teamName != string.Empty) {
			team = "[" + vo.teamName + "]";
		}
		else {
			team = string.Empty;
		}
		m_txtMesh_team.Text = team;

		nick = vo.nick;
		m_txtMesh_nick.Text = nick;
		string resId = string.Empty;
		if (vo.city == string.Empty && vo.country_id == string.Empty) {
			ip = string.Empty;
			m_txtMesh_ip.Text = ip;
			s_ip.gameObject.SetActive (false);
		} else {
			ip = vo.city;
			m_txtMesh_ip.Text = ip;
			resId = "country_" + vo.country_id;
			if (roleSpriteTempDic.ContainsKey (resId)) {
				s_ip.sprite = roleSpriteTempDic [resId];
				s_ip.gameObject.SetActive (true);
			} else {
				Common.res.GetCountry (vo.country_id, delegate(Object asset) {
					if (asset == null) {
						s_ip.gameObject.SetActive (false);
					} else {
						Texture2D texture = (Texture2D)asset;
						Rect rect = new Rect (0, 0, texture.width, texture.height);
						// The pivot sits on the flag's right edge, and a pixels-per-unit equal to
						// the texture width makes the flag one unit wide.
						Vector2 pivot = new Vector2 (1, 0.5f);
						Sprite sp = Sprite.Create (texture, rect, pivot, texture.width);
						s_ip.sprite = sp;
						roleSpriteTempDic [resId] = sp;
						s_ip.gameObject.SetActive (true);
					}
				});
			}
		}
		StartCoroutine (addTail ());
		setHeadPic ();
		if(vo.equipId == -1){
			s_equip.gameObject.SetActive (false);
		}else{
			string equipresId = "equip_" + vo.equipId;
			if (roleSpriteTempDic.ContainsKey (equipresId)) {
				s_equip.sprite = roleSpriteTempDic [equipresId];
				s_equip.gameObject.SetActive (true);
			} else {
				Common.res.GetEquipSpriteId (vo.equipId, delegate(Object asset) {
					if (asset == null) {
						s_equip.gameObject.SetActive (false);
					} else {
						Sprite sp = (Sprite)asset;
						s_equip.sprite = sp;
						roleSpriteTempDic [equipresId] = sp;
						s_equip.gameObject.SetActive (true);
					}
				});
			}
			// This is the scaleSkill left by the last head load, or 0.8. The head-load callback in
			// setHeadPic applies it again once the head is ready.
			s_equip.transform.localScale = new Vector3 (scaleSkill, scaleSkill, scaleSkill);
		}
	}
    /// <summary>
    /// Process-wide caches shared by every instance. Sprite keys use the prefixes "equip_",
    /// "skill_", "country_" and "pic_", plus "di"; skeleton data is keyed by picture id.
    /// </summary>
    public static Dictionary<string, Sprite> roleSpriteTempDic = new Dictionary<string, Sprite> ();
	public static Dictionary<int,SkeletonDataAsset> skeTempDic = new Dictionary<int, SkeletonDataAsset> ();
	/// <summary>
	/// Picks a picture by radius band: under 45, under 90, under 123, else higher. Bands map to
	/// entries 0 to 3 of battleCanShowPicIds, falling back to bsvo.picId when that entry is missing
	/// or r is 0 or less. Example: r=100 with two entries keeps bsvo.picId.
	/// </summary>
	private void setHeadPic(){
		if (mvo == null) {
			return;
		}
		if (mPlayerVO == null) {
			return;
		}
		BallSaticVO bsvo = StaticDataModel.mStaticBallDic [mPlayerVO.avatarId];
		int picId = bsvo.picId;
		if (mvo.r > 0 && mvo.r < 45) {	
			if (bsvo.battleCanShowPicIds.Count > 0) {
				picId = bsvo.battleCanShowPicIds [0];
			}
		} else if (mvo.r > 0 && mvo.r < 90) {
			if (bsvo.battleCanShowPicIds.Count > 1) {
				picId = bsvo.battleCanShowPicIds [1];
			}
		} else if (mvo.r > 0 && mvo.r < 123) {
			if (bsvo.battleCanShowPicIds.Count > 2) {
				picId = bsvo.battleCanShowPicIds [2];
			}
		} else if (mvo.r > 0) {
			if (bsvo.battleCanShowPicIds.Count > 3) {
				picId = bsvo.battleCanShowPicIds [3];
			}
		}
		if (lastPicId != picId) {
			
			// The old head is removed before the new one is requested.
			MyTools.DestroyChildren (s_head.gameObject);
			// lastPicId is set before the load starts, so later frames do not ask for the same
			// head again while it is loading.
			lastPicId = picId;
			// The loaded head is parented under s_head. Its optional s_circle child gets the "di"
			// sprite, green for the own spore and white otherwise with the old alpha kept, and is
			// shown per Common.isShowBattleCircle.
			Common.res.GetHeadId(picId, delegate(Object asset) {
				go_head = asset as GameObject;
				go_head.transform.parent = s_head.transform;
				go_head.transform.localPosition = pos;
				go_head.transform.localScale = Vector3.one;
				s_head.gameObject.SetActive(true);
				if(go_head.transform.FindChild("s_circle")!=null){
					circle_layer = go_head.transform.FindChild("s_circle").gameObject;
					go_circle = go_head.transform.FindChild("s_circle").GetComponent<SpriteRenderer>();
					string cirId = "di";
					if (roleSpriteTempDic.ContainsKey (cirId)) {
						go_circle.sprite = roleSpriteTempDic [cirId];
					} else {
						Common.res.GetBattleSpine (cirId, delegate(Object circle) {
							Texture2D texture = (Texture2D)circle;
							Rect rect = new Rect (0, 0, texture.width, texture.height);
							Vector2 pivot = new Vector2 (0.5f, 0.5f);
							Sprite sp = Sprite.Create (texture, rect, pivot, 200);
							go_circle.sprite = sp;
							roleSpriteTempDic [cirId] = sp;
						});
					}
					if (mvo.isSelf) {
						go_circle.color = new Color (0 / 255f, 255 / 255f, 0 / 255f, go_circle.color.a);
					} else {
						go_circle.color = new Color (255 / 255f, 255 / 255f, 255 / 255f, go_circle.color.a);
					}
					if (Common.isShowBattleCircle == 0) {
						circle_layer.SetActive (false);
					} else {
						circle_layer.SetActive (true);
					}
				}
				// A head with pic_layer is a Spine head: a SkeletonAnimation is added to SkeAnim
				// and loops "idle". Its data comes from skeTempDic, or from an atlas, JSON and
				// material loaded one inside another, since all three are needed before the asset
				// is built.
				Transform pic_layer_transform = go_head.transform.FindChild("pic_layer");
				if(pic_layer_transform!=null){
					this.pic_layer_scale = pic_layer_transform.localScale.x;
					SkeletonAnimation skeAnim = pic_layer_transform.FindChild("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();
					if (skeTempDic.ContainsKey (picId)) {
						skeAnim.skeletonDataAsset = skeTempDic [picId];
						skeAnim.Reset ();
						skeAnim.loop = true;
						skeAnim.AnimationName = "idle";
						if(go_head.GetComponentInChildren<MeshRenderer> ()!=null){
							go_head.GetComponentInChildren<MeshRenderer> ().sortingOrder = 0;
						}
						go_head.transform.localScale = Vector3.one;

						MyTools.InitEffect (go_head,3000,3);
						if (mPlayerVO.equipId != -1) {
							// With equipment, the bone follower tracks the "maozi" bone without
							// its z or rotation. The icon scale is
							// boneScale*pic_layer_scale*2.56*0.8.
							bonefollower.boneName = "maozi";
							bonefollower.followZPosition = false;
							bonefollower.followBoneRotation = false;
							bonefollower.SkeletonRenderer = go_head.GetComponentInChildren<SkeletonRenderer> ();
							scaleSkill = bonefollower.boneScale * pic_layer_scale * 2.56f * 0.8f;
						}
					} else {
						Common.res.GetSpineAtals(picId, delegate(Object aaspine) {
							TextAsset aa = aaspine as TextAsset;
							Common.res.GetSpineJson(picId, delegate(Object ttspine) {
								TextAsset tt = ttspine as TextAsset;
								Common.res.GetSpineMaterial(picId, delegate(Object mlspine) {
									Material ml = mlspine as Material;
									SkeletonDataAsset skd = MyTools.initSkeletonDataAsset(ml,aa,tt);
									skeAnim.skeletonDataAsset = skd;
									skeAnim.Reset ();
									skeAnim.loop = true;
									skeAnim.AnimationName = "idle";
									skeTempDic[picId] = skd;
									go_head.GetComponentInChildren<MeshRenderer> ().sortingOrder = 0;
									go_head.transform.localScale = Vector3.one;

									MyTools.InitEffect (go_head,3000,3);
									if (mPlayerVO.equipId != -1) {
										bonefollower.boneName = "maozi";
										bonefollower.followZPosition = false;
										bonefollower.followBoneRotation = false;
										bonefollower.SkeletonRenderer = go_head.GetComponentInChildren<SkeletonRenderer> ();
										scaleSkill = bonefollower.boneScale * pic_layer_scale * 2.56f * 0.8f;
									}
								});
							});
						});
					}
				}else{
					// A head without pic_layer may have a sprite_layer that gets a "pic_" sprite
					// at 256 pixels per unit, and its equipment scale is 0.8.
					if (go_head.transform.FindChild ("sprite_layer") != null) {
						string spritePicId = "pic_"+ picId;
						if (roleSpriteTempDic.ContainsKey (spritePicId)) {
							go_head.transform.FindChild ("sprite_layer").GetComponent<SpriteRenderer> ().sprite = roleSpriteTempDic [spritePicId];
						} else {
							Common.res.GetHeadPicId (picId,delegate(Object sPicId) {
								Texture2D texture = (Texture2D)sPicId;
							Rect rect = new Rect (0, 0, texture.width, texture.height);
							Vector2 pivot = new Vector2 (0.5f, 0.5f);
							Sprite sp = Sprite.Create (texture, rect, pivot, 256);
							go_head.transform.FindChild ("sprite_layer").GetComponent<SpriteRenderer> ().sprite = sp;
							roleSpriteTempDic[spritePicId] = sp;
								} );
						}
					}
					scaleSkill = 0.8f;
				}
				if (mPlayerVO.equipId != -1) {
					s_equip.transform.localScale = new Vector3 (scaleSkill, scaleSkill, scaleSkill);
				}
				// Uses the ParticleScaler on EffectScaler. When none is there, one is added
				// together with a SkillEffect at render queue 4000. Setting needMaxR lets
				// updatePos turn the effect on above r=80.
				effectlayer = go_head.transform.FindChild("effect_layer").gameObject;
				Transform effectScaler = effectlayer.transform.FindChild("EffectScaler");
				if(effectScaler!=null){
					ps = effectScaler.GetComponent<ParticleScaler> ();
					if (ps == null) {
						ps = effectScaler.gameObject.AddComponent<ParticleScaler> ();
						effectScaler.gameObject.AddComponent<SkillEffect>().renderQueue=4000;
					}
					ps.particleScale = effectScale/pic_layer_scale;
					needMaxR = true;
				} 
			});
		}
	}
	/// <summary>
	/// Blanks all labels, icons and the tail and loads head 10001. Setting lastPicId to 10001 means
	/// setHeadPic reloads only if its chosen id differs.
	/// </summary>
	public void setInfoErr(){
		string err_str = "";
		nick = string.Empty;
		ip = string.Empty;
		team = string.Empty;
		m_txtMesh_team.Text = string.Empty;
		m_txtMesh_ip.Text = string.Empty;
		m_txtMesh_nick.Text = string.Empty;
		s_ip.gameObject.SetActive (false);;
		s_equip.gameObject.SetActive (false);
		m_tail_layer.gameObject.SetActive (false);
		MyTools.DestroyChildren (m_tail_layer);
		err_str = "head_1";
		MyTools.DestroyChildren (s_head.gameObject);
		Common.res.GetHeadId(10001, delegate(Object asset) {
			go_head = asset as GameObject;
			go_head.transform.parent = s_head.transform;
			go_head.transform.localPosition = pos;
			go_head.transform.localScale = Vector3.one;
			s_head.gameObject.SetActive(true);
		});
		lastPicId = 10001;
		needMaxR = false;
		effectlayer = null;
		ps = null;
		tail_ps = null;
		m_go_taildxdy.SetActive (false);
	}
	/// <summary>
	/// Scale applied to the equipment icon; reset to 0.8 by disposeItem.
	/// </summary>
	private float scaleSkill = 0.8f;

	/// <summary>
	/// Every 0.2 s the icon (when it has a sprite), the circle (when circles are enabled) and the
	/// head are set to isactive, which then flips, so they blink. After the loop they are all shown
	/// again.
	/// </summary>
	private IEnumerator setFuhuo(){
		while (isFuhuo) {
			yield return new WaitForSeconds (0.2f);
			if(s_equip!=null && s_equip.sprite!=null){
				s_equip.gameObject.SetActive (isactive);
			}
			if (go_circle != null && Common.isShowBattleCircle == 1) {
				go_circle.gameObject.SetActive (isactive);
			}
			s_head.SetActive (isactive);
			isactive = !isactive;
		}
		if (!isFuhuo) {
			if(s_equip!=null && s_equip.sprite!=null){
				s_equip.gameObject.SetActive (true);
			}
			if (go_circle != null && Common.isShowBattleCircle == 1) {
				go_circle.gameObject.SetActive (true);
			}
			s_head.SetActive (true);
		}
	}

	/// <summary>
	/// Waits 0.5 s, then loads the tail when tailId is over 0. The tail stays hidden until
	/// updatePos turns m_tail_layer on, and needMaxR is set as soon as the request is made, before
	/// the load finishes.
	/// </summary>
	private IEnumerator addTail(){
		yield return new WaitForSeconds (0.5f);
		if (mPlayerVO != null && mPlayerVO.tailId>0) {
			MyTools.DestroyChildren (m_tail_layer);
			Common.res.GetTailId(mPlayerVO.tailId, delegate(Object asset) {
				if (asset != null) {
					m_tail_layer.gameObject.SetActive (false);
					GameObject go_tail = asset as GameObject;
					go_tail.transform.parent = m_tail_layer.transform;
					go_tail.transform.localPosition = Vector3.zero;
					go_tail.transform.localScale = Vector3.one;
					go_tail.transform.localRotation = Quaternion.identity;
					// A ParticleScaler is added only when the spore has none, sized to
					// effectScale.
					if (tail_ps == null) {
						tail_ps = go_tail.gameObject.AddComponent<ParticleScaler> ();
						tail_ps.particleScale = effectScale;
					}
				}
			});
			needMaxR = true;
		} else {
			m_tail_layer.gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Clears the blink flag and shows the icon, circle and head at once, without waiting for the
	/// loop's next 0.2 s step.
	/// </summary>
	private void StopFuHuo(){
		isFuhuo = false;
		StopCoroutine ("setFuhuo");
		if(s_equip!=null && s_equip.sprite!=null){
			s_equip.gameObject.SetActive (true);
		}
		if (go_circle != null && Common.isShowBattleCircle == 1) {
			go_circle.gameObject.SetActive (true);
		}
		s_head.SetActive (true);
	}

	/// <summary>
	/// Only acts once a head with an s_circle child has loaded.
	/// </summary>
	public void setCircle(bool isSHow){
		if (circle_layer != null) {
			circle_layer.gameObject.SetActive (isSHow);
		}
	}
	/// <summary>
	/// Shows or hides the heading arrow's tail holder.
	/// </summary>
	public void setTail(bool isSHow){
		if (m_go_taildxdy != null) {
			m_go_taildxdy.gameObject.SetActive (isSHow);
		}
	}
	private GameObject go_head;

    private InfoModel mInfoModel;

    /// <summary>
    /// Fetches InfoModel from the facade once, when the component is created.
    /// </summary>
    private void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
	}

	/// <summary>
	/// Scale of the head's pic_layer, set when a Spine head loads; disposeItem sets it to 0.
	/// </summary>
	private float pic_layer_scale = 1;

	private ParticleScaler ps;

	private GameObject effectlayer;

	/// <summary>
	/// Set when a head effect scaler or a tail request exists; gates the large-radius effects in
	/// updatePos.
	/// </summary>
	private bool needMaxR = false;

	private SpriteRenderer go_circle;
	private GameObject circle_layer;

	private ParticleScaler tail_ps;

	/// <summary>
	/// The second check reads isNeedToPos again, so on the frame a tween ends, updatePos also runs.
	/// During a tween, scale, labels and heading stay as they were.
	/// </summary>
	void Update()
	{
		if (this.isNeedToPos) {
			tweenToTargetUpdate ();
		}
		if (!this.isNeedToPos) {
			updatePos ();
		}
	}
	/// <summary>
	/// Clears per-spore state, stops both loops by name, destroys the head and tail children and
	/// empties the labels. Later setInfo and vo calls start from scratch.
	/// </summary>
	public void disposeItem()
	{
		mvo = null;
		isactive = false;
		isFuhuo = false;
		StopCoroutine ("setFuhuo");
		StopCoroutine ("addTail");
		scaleSkill = 0.8f;
		angle_change_time = 0.42f;
		nick = string.Empty;
		ip = string.Empty;
		team = string.Empty;
		go_head = null;
		m_txtMesh_ip.Text = string.Empty;
		m_txtMesh_nick.Text = string.Empty;
		m_txtMesh_team.Text = string.Empty;
		go_circle = null;
		s_equip.transform.localPosition = new Vector3 (0, 0, -0.004f);
		MyTools.DestroyChildren (this.s_head.gameObject);
		lastPicId = -1;
		s_equip.sprite = null;
		s_ip.sprite = null;
		nextAngle = 0;
		oldangle = 0;
		targetScale = 0;
		m_go_dxdy.SetActive (false);
		pic_layer_scale = 0;

		mPlayerVO = null;
		needMaxR = false;
		effectlayer = null;
		ps = null;
		tail_ps = null;
		circle_layer = null;
		startTick = 0;
		isNeedToPos = false;
		m_go_taildxdy.transform.localRotation = Quaternion.identity;
		m_go_taildxdy.SetActive (false);
		MyTools.DestroyChildren (m_tail_layer);
	}


	private bool isNeedToPos = false;
	private float startTick = 0;
	private Vector2 tweenPos = Vector2.zero;

	private GameViewWinMediator.OnTweenSporeCallBack callback;

	/// <summary>
	/// Starts a 0.1 s tween toward toPos and stores the callback for when it ends.
	/// </summary>
	public void tweenToTarget(Vector2 toPos,GameViewWinMediator.OnTweenSporeCallBack call){
		isNeedToPos = true;
		startTick = Time.realtimeSinceStartup;
		tweenPos = toPos;
		callback = call;
	}

	private void tweenToTargetUpdate(){
		if (isNeedToPos) {
			// For 0.1 s of real time the spore moves 10% of the remaining gap each frame. After
			// that the tween stops and the callback gets this gameObject, but only when the
			// callback is set and passes the target and gameObject checks.
			if (Time.realtimeSinceStartup - startTick < 0.1f) {
				Vector3 temp1 = this.transform.localPosition;
				float xx = tweenPos.x;
				float yy = tweenPos.y;
				xx = temp1.x + (xx - temp1.x) * 0.1f;
				yy = temp1.y + (yy - temp1.y) * 0.1f;
				this.transform.localPosition = new Vector3 (xx, yy, temp1.z);
			}else{
				isNeedToPos = false;
				if (callback != null &&  callback.Target.ToString() !="null" && this.gameObject!=null) {
					callback (this.gameObject);
				}
			}
		}
	}
}
