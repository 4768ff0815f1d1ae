/*
 * Moves a thorn toward the point given to setNextVector and grows its circle toward twice the VO's
 * r each frame, but only while a VO is set.
 */
using UnityEngine;

public class ThornItem : MonoBehaviour {
	//碰撞体积，同时也是外在倒刺的体积
	public GameObject m_s_circle;
	private float targetScale = 0;
	private ThornVO mvo;
	private Vector3 nextVector = Vector3.zero;

	public ThornVO vo {
		get {
			return mvo;
		}
		set {
			mvo = value;
			targetScale = mvo.r * 2f;
		}
	}
	/// <summary>
	/// 运动到下一个点
	/// </summary>
	/// <param name="mNextVector">M next vector.</param>
	public void setNextVector (Vector3 mNextVector) {
		nextVector = mNextVector;
	}



	/// <summary>
	/// Clearing mvo stops Update from moving the item until a new VO is assigned.
	/// </summary>
	public void disposeItem () {
		mvo = null;
		targetScale = 0f;
		nextVector = Vector3.zero;
	}

	void Update () {
		if (mvo != null) {
		updatePos ();
		}
	}
	/// <summary>
	/// 缓慢过渡到目标点
	/// </summary>
	public void updatePos () {
		transform.localPosition = Vector3.Lerp (transform.localPosition,nextVector,Time.deltaTime*7); 
		float mScale = targetScale;
		float nScale = m_s_circle.transform.localScale.x;
		// The scale closes 10% of the gap per frame; for example, 0 toward 4 gives 0.4, then 0.76.
		mScale = nScale + (mScale - nScale) * 0.1f; 
		m_s_circle.transform.localScale = new Vector3 (mScale,mScale,mScale);
	} 
}
