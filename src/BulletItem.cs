/*
 * Draws one bullet. Its icon sprite is cached in a static dictionary that all bullets share. Each
 * frame the bullet either runs a short timed tween toward a target point or, when no tween is
 * active, eases toward the position given by setNextVector while its scale layer grows toward a
 * fixed target. Assigning vo sets the target scale and starts the icon lookup. disposeItem clears
 * the state, so a pooled item stays idle until it gets a new vo.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

//子弹

public class BulletItem : MonoBehaviour
{
    public SpriteRenderer s_avatar;//头像
    public GameObject m_scale_layer; //比例图层

    /// <summary>
    /// Keyed by the icon value cast to int. It is static, so a sprite is created once per icon for
    /// every bullet.
    /// </summary>
    public static Dictionary<int, Sprite> sporeSpriteTempDic = new Dictionary<int, Sprite>();

    private float targetScale = 0;
    public BulletVO mvo;

    public BulletVO vo
    {
        get { return mvo; }
        set
        {
            mvo = value;
            // With scale at 1.4 the target is 1.4 × 56 = 78.4.
            targetScale = scale * 56;
            setShotHead();
        }
    }
    private bool isNeedToPos;
    private float startTick;

    private GameViewWinMediator.OnTweenbulletCallBack callback;

    Vector3 nextVector = Vector3.zero;

    private float scale = 1.4f;
    public void setNextVector(Vector3 mNextVector)
    {
        nextVector = mNextVector;
    }

    private Vector2 tweenPos = Vector2.zero;


    public void updatePos()
    {
        if (mvo == null)
        {
            return;
        }

        // Moves a fraction of the remaining distance scaled by frame time (7 × deltaTime), so
        // motion slows as the bullet nears nextVector.
        transform.localPosition = Vector3.Lerp(transform.localPosition, nextVector, Time.deltaTime * 7);

        float tTargetScale = targetScale;
        float tNowScale = m_scale_layer.transform.localScale.x;
        // Covers 10% of the remaining scale gap each frame. From 0 toward 78.4 the first frame
        // gives 7.84 and the next 14.9.
        tTargetScale = tNowScale + (tTargetScale - tNowScale) * 0.1f;
        m_scale_layer.transform.localScale = new Vector3(tTargetScale, tTargetScale, tTargetScale);
    }

    public void setShotHead()
    {
        if (mvo == null)
        {
            return;
        }
        // While a load is pending, other bullets with the same icon start their own loads; a
        // load that finishes later reuses the sprite already cached for that key.
        if (!sporeSpriteTempDic.ContainsKey((int)(mvo.icon)))
        {
            Common.res.GetSporePicId(mvo.icon, asset =>
            {
                // A null asset leaves the avatar sprite and its active state unchanged.
                if (asset != null)
                {
                    Texture2D tTex = (Texture2D)asset;
                    Rect tRect = new Rect(0, 0, tTex.width, tTex.height);
                    Vector2 tCenter = new Vector2(0.5f, 0.5f);
                    Sprite tSp;
                    if (!sporeSpriteTempDic.TryGetValue((int)(mvo.icon), out tSp))
                    {
                        // The pixels-per-unit equals the texture width, so the sprite is one unit
                        // wide whatever its resolution.
                        tSp = Sprite.Create(tTex, tRect, tCenter, tTex.width);
                        sporeSpriteTempDic.Add((int)(mvo.icon), tSp);
                    }
                    s_avatar.sprite = tSp;
                    s_avatar.gameObject.SetActive(true);
                }
            });
        }
        else 
        {
            s_avatar.sprite = sporeSpriteTempDic[(int)(mvo.icon)];
            s_avatar.gameObject.SetActive(true);
        }
    }
    


    void Update()
    {
        if (isNeedToPos)
        {
            tweenToTargetUpdate();
        }

        // This is a second check, not an else, so on the frame a tween ends updatePos also runs.
        if (!isNeedToPos)
        {
            updatePos();
        }
    }

    //平滑移动到目的地
    public void tweenToTarget(Vector2 toPos, GameViewWinMediator.OnTweenbulletCallBack call)
    {
        // Uses real time, so the 0.1 s tween window ignores Time.timeScale.
        isNeedToPos = true;
        startTick = Time.realtimeSinceStartup;
        tweenPos = toPos;
        callback = call;
    }

    private void tweenToTargetUpdate()
    {
        if (isNeedToPos)
        {
            if (Time.realtimeSinceStartup - startTick < 0.1f)
            {
                Vector3 tPos = transform.localPosition;
                float x = tweenPos.x;
                float y = tweenPos.y;

                // Each frame closes 10% of the gap for 0.1 s. The item does not snap to the
                // target, so it ends wherever the easing reached.
                x = tPos.x + (x - tPos.x) * 0.1f;
                y = tPos.y + (y - tPos.y) * 0.1f;
                transform.localPosition = new Vector3(x, y, tPos.z);
            }
            else
            {
                isNeedToPos = false;

                // The callback runs once, after the window ends, and only if it is set and its
                // target's text is not "null".
                if (callback != null && callback.Target.ToString() != "null" && gameObject != null)
                {
                    callback(gameObject);
                }
            }
        }
    }

    public void disposeItem()
    {
        mvo = null;

        s_avatar.sprite = null;

        // Cancels any tween without calling its callback.
        isNeedToPos = false;
        startTick = 0;
    }


}
