/*
 * Places a food item and gives it one of three food sprites picked at random. Each sprite is
 * loaded once into a static field shared by all food items. Assigning vo sets a fixed scale and
 * places the item at the data's x/y with z at -200. Every frame Update runs a short timed tween
 * started by tweenToTarget and reports completion through a callback.
 */
using System;
using UnityEngine;

public class FoodItem : MonoBehaviour
{
    public SpriteRenderer m_s_food;

    private FoodVO mvo;
    public static Sprite picFood1 = null;
    public static Sprite picFood2 = null;
    public static Sprite picFood3 = null;

    public FoodVO vo
    {
        get { return mvo; }

        set
        {
            mvo = value;
            gameObject.transform.localScale = new Vector3(20, 20, 20);
            // vo must be non-null here; the setter dereferences it with no check.
            gameObject.transform.localPosition = new Vector3((float)mvo.x, (float)mvo.y, -200);
        }
    }

    public void setFoodHead()
    {
        // The integer Range excludes its upper bound, so foodId is 1, 2 or 3 and the switch covers
        // every case.
        int foodId = UnityEngine.Random.Range(1, 4);
        switch (foodId)
        {
            case 1:
                // Until the first load for this id returns, each new item starts its own load.
                // Every completion overwrites the shared static with the loaded asset.
                if (picFood1 == null)
                {
                    Common.res.GetFoodSpriteId(foodId, asset =>
                    {
                        picFood1 = (Sprite)asset;
                        m_s_food.sprite = picFood1;
                    });
                }
                else
                {
                    m_s_food.sprite = picFood1;
                }
                // The renderer is activated at once, even while a load is pending, so it shows
                // whatever sprite it already holds until the callback assigns one.
                m_s_food.gameObject.SetActive(true);
                break;
            case 2:
                if (picFood2 == null)
                {
                    Common.res.GetFoodSpriteId(foodId, asset =>
                    {
                        picFood2 = (Sprite)asset;
                        m_s_food.sprite = picFood2;
                    });
                }
                else
                {
                    m_s_food.sprite = picFood2;
                }
                m_s_food.gameObject.SetActive(true);
                break;
            case 3:
                
                if (picFood3 == null)
                {
                    Common.res.GetFoodSpriteId(foodId, asset =>
                    {
                        picFood3 = (Sprite)asset;
                        m_s_food.sprite = picFood3;
                    });
                }
                else
                {
                    m_s_food.sprite = picFood3;
                }
                m_s_food.gameObject.SetActive(true);
                break;
        }
    }

    public void disposeItem()
    {
        mvo = null;
        // Clears only the data and sprite. A tween in progress keeps running and still calls its
        // callback.
        m_s_food.sprite = null;
    }

    void Update()
    {
        // Does nothing unless tweenToTarget has set isNeedToPos.
        tweenToTargetUpdate();
    }

    private bool isNeedToPos;
    private float startTick;

    private GameViewWinMediator.OnTweenFoodCallBack callback;

    private Vector2 tweenPos = Vector2.zero;

    //平滑移动到目的地
    public void tweenToTarget(Vector2 toPos, GameViewWinMediator.OnTweenFoodCallBack call)
    {
        isNeedToPos = true;
        // Uses real time, so the 0.1 s window ignores Time.timeScale.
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

                // Each frame covers 10% of the remaining gap until 0.1 s pass. There is no final
                // snap to tweenPos.
                x = tPos.x + (x - tPos.x) * 0.1f;
                y = tPos.y + (y - tPos.y) * 0.1f;
                transform.localPosition = new Vector3(x, y, tPos.z);
            }
            else
            {
                isNeedToPos = false;

                // Fires once after the window ends, when the callback is set and its target's text
                // is not "null".
                if (callback != null && callback.Target.ToString() != "null" && gameObject != null)
                {
                    callback(gameObject);
                }
            }
        }
    }
    
}
