/*
 * Eases a direction marker toward a target angle and a point clamped to the screen each frame.
 * setNext stores the target angle and its clamped position. Update turns the current angle 42% of
 * the remaining gap per frame and lerps the position, and stops once the gap is under 3 degrees.
 * 1000 marks an unset angle and is restored by disposeItem for reuse.
 */
using UnityEngine;
using System;
using Game.FrameWork.Interfaces;

public class TeamDireItem : MonoBehaviour{

	private TeamDireVO mvo;
	/// <summary>
	/// 缓动目标点
	/// </summary>
	private Vector2 nextXY = Vector2.zero;
	private float nextAngle = 1000;

	/// <summary>
	/// 缓动点
	/// </summary>
	private float oldangle = 1000;
	private int angleFlag = 1;
	/// <summary>
	/// 增加一个缓动的目标。角度为方向
	/// </summary>
	/// <param name="angle">Angle.</param>
	public void setNext (int angle) {
		nextAngle = angle;
		nextXY = getXY (angle);
	}

	/// <summary>
	/// 得到目标角度的终点
	/// </summary>
	/// <returns>The X.</returns>
	/// <param name="angle">Angle.</param>
	public Vector2 getXY (int angle) {
		// Degrees are converted to radians and scaled by screenDistance, then each axis is clamped
		// to plus or minus half the screen; for example, angle 0 with screenDistance 500 and half
		// width 480 gives (480, 0).
		float x = Mathf.Cos (Mathf.PI * ((float)angle / 180f)) * Common.ui.screenDistance;
		float y = Mathf.Sin (Mathf.PI * ((float)angle / 180f)) * Common.ui.screenDistance;

		x = x > Common.ui.screen_w_half ? Common.ui.screen_w_half : x;
		y = y > Common.ui.screen_h_half ? Common.ui.screen_h_half : y;

		x = x < -Common.ui.screen_w_half ? -Common.ui.screen_w_half : x;
		y = y < -Common.ui.screen_h_half ? -Common.ui.screen_h_half : y;
		return new Vector2 (x,y);
	}

	/// <summary>
	/// 设置数据
	/// </summary>
	/// <value>The vo.</value>
	public TeamDireVO vo {
		get {
			return mvo;
		}
		set {
			mvo = value;	
		}
	}

	private void updatePos () {
		if (mvo == null) {
			return ;
		}
		// Example: oldangle -100 and target -40 give a gap of 60, so oldangle becomes -100 + 60 ×
		// 0.42 = -74.8.
		float angle = Math.Abs(nextAngle - oldangle);
		if (angle >= 3f) {
			// A gap over 180 degrees is taken the other way round, using the gap minus 360.
			if (angle > 180) {
				angleFlag = -1;
			} else {
				angleFlag = 1;
			}
			if (angleFlag == 1) {
				//顺时针
				oldangle = (nextAngle - oldangle)*angleFlag*0.42f + oldangle;
			} else if (angleFlag == -1) {
				//逆时针
				if (oldangle < nextAngle ) {
					oldangle = (angle - 360)*1*0.42f + oldangle;
				} else {
					oldangle = (angle - 360)*-1*0.42f + oldangle;
				}
			}
			// Shifts the eased angle by one full turn when it leaves the range -360 to 0; one step
			// can leave it still outside that range.
			if (oldangle < -360) {
				oldangle += 360;
			}
			if (oldangle > 0) {
				oldangle -= 360;
			}

			gameObject.transform.localRotation = Quaternion.Euler(0,0,oldangle);

			// Position is eased only while the angle gap is 3 degrees or more, so it stops moving
			// together with the rotation.
			gameObject.transform.localPosition = Vector3.Lerp(gameObject.transform.localPosition,nextXY,Time.deltaTime * 7f);
		}


	}

	void Update () {
		updatePos ();
	}

	public void disposeItem () {
		mvo = null;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localRotation = Quaternion.Euler (0,0,0);
		nextXY = Vector2.zero;
		nextAngle = 1000;
		oldangle = 1000;
		angleFlag = 1;
	}


}
