/*
 * Recycles a fixed pool of element objects so an NGUI scroll view can show a long list. Items are
 * added with AddElementVO, and StartLoop then creates enough lines to hold loopElementNum elements
 * and fills them in data order. Each frame, Update turns the panel offset into the current line
 * index. As that index moves, leftLoop moves the pool's first line after its last line, or
 * rightLoop moves the last line in front of the first, and each moved element is refilled from the
 * data list. mLeftIndex and mRightIndex track which data lines the pool covers, and mlist keeps
 * the pooled objects in line order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(UIPanel))]
public class UIScrollViewLooper : MonoBehaviour
{
    /// <summary>
    /// Number of lines in the pool, recomputed by StartLoop as loopElementNum divided by the grid's
    /// maxPerLine, rounded up; for example 8 elements at 2 per line give 4.
    /// </summary>
    public int loopVolume;
    /// <summary>
    /// Pool size in elements; the real count is rounded up to whole lines.
    /// </summary>
    public int loopElementNum = 8;
    public string elementPrefabName = String.Empty;
    public UIScrollView m_scrollview;
    public UIGrid m_element_grid;
    private UIPanel m_scroll_panel;
    /// <summary>
    /// Lines the whole data list needs; for example 15 items at 2 per line give 8.
    /// </summary>
    private int mTotalVolume;
    /// <summary>
    /// First data line held by the pool; StartLoop sets it to 0 and each loop step shifts it and
    /// mRightIndex by one.
    /// </summary>
    private int mLeftIndex;
    /// <summary>
    /// Last data line held by the pool, set to loopVolume - 1 by StartLoop.
    /// </summary>
    private int mRightIndex;
    /// <summary>
    /// Line index at the panel's leading edge, recomputed every frame.
    /// </summary>
    private int pid;
    private bool ifRemove;
    private List<object> mAllVOList = new List<object>();
    private List<UIScrollViewLooper.TranPostion> mTranPosList = new List<UIScrollViewLooper.TranPostion>();
    public List<GameObject> elementsList = new List<GameObject>();
    /// <summary>
    /// Pooled objects in display order, one line of maxPerLine after another; both loop steps rely
    /// on this order to find the first and last lines.
    /// </summary>
    private List<GameObject> mlist = new List<GameObject>();
    /// <summary>
    /// Panel position and clip offset captured in Awake, which serve as the base for ResetPosition
    /// and MoveToIdxNow.
    /// </summary>
    protected Vector3 mAwakePos = Vector3.zero;
    protected Vector2 mAwakeClipOffset = Vector2.zero;
    public UIScrollViewLooper()
    {
    }

    private void Awake()
    {
        this.m_scroll_panel = this.gameObject.GetComponent<UIPanel>();
        this.m_scrollview = this.gameObject.GetComponent<UIScrollView>();
        this.mAwakePos = this.m_scrollview.transform.localPosition;
        this.mAwakeClipOffset = m_scroll_panel.clipOffset;
        // Kept off while the middle of the list scrolls, because the pool's bounds cover only a
        // few lines; Update turns it back on near the ends.
        this.m_scrollview.restrictWithinPanel = false;
    }

    private void Start()
    {
    }

    private void Update()
    {
        float num1 = 0.0f;
        if (this.m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
        {
            num1 = this.m_scroll_panel.transform.localPosition.y / this.m_element_grid.cellHeight;
        }
        else
        {
            // Horizontal lists move left as they scroll, hence the sign flip.
            num1 = -this.m_scroll_panel.transform.localPosition.x / this.m_element_grid.cellWidth;
        }
        this.pid = Mathf.RoundToInt(num1);
        if (this.mlist.Count > 0)
        {
            // When every item fits in the pool, nothing needs recycling.
            if (this.mAllVOList.Count > this.mlist.Count)
            {
                // Example with 8 data lines and a 4-line pool: restriction is on at pid 0 or below
                // and above 5, so NGUI clamps the ends, and it is off in between.
                if (this.pid <= 0 || this.pid > this.mTotalVolume - this.loopVolume + 1)
                {
                    this.m_scrollview.restrictWithinPanel = true;
                }
                else
                {
                    this.m_scrollview.restrictWithinPanel = false;
                }
                // While the leading line is more than one past mLeftIndex, recycle forward; the
                // loop stops once the next line would start beyond the data.
                while (this.pid - this.mLeftIndex > 1)
                {
                    int nextId = (this.mRightIndex + 1) * this.m_element_grid.maxPerLine;
                    if (nextId < this.mAllVOList.Count && nextId >= 0)
                    {
                        this.leftLoop(nextId);
                    }
                    else
                    {
                        break;
                    }
                }
                while (this.pid - this.mLeftIndex < 1)
                {
                    int nextId = (this.mLeftIndex - 1) * this.m_element_grid.maxPerLine;
                    if (nextId < this.mAllVOList.Count && nextId >= 0)
                    {
                        this.rightLoop(nextId);
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves the pool's first line to follow its last line and fills it from nextId, the first item
    /// of line mRightIndex + 1.
    /// </summary>
    private void leftLoop(int nextId)
    {
        List<GameObject> objectList = new List<GameObject>();
        int num1 = this.m_element_grid.maxPerLine;
        int num2 = this.mAllVOList.Count % this.m_element_grid.maxPerLine;
        num2 = num2 != 0 ? num2 : this.m_element_grid.maxPerLine;
        // When the line being filled is the last data line, only as many elements as that line
        // holds are moved; for example 15 items at 2 per line with mRightIndex 6 gives 6 + 2 == 8,
        // so one element moves.
        if (this.mRightIndex + 2 == this.mTotalVolume)
        {
            num1 = num2;
        }
        for (int index1 = 0; index1 < num1; ++index1)
        {
            // The element in the same column of the current last line; the moved element goes one
            // cell below it, or to its right.
            int index2 = this.mlist.Count - this.m_element_grid.maxPerLine + index1;
            GameObject go1 = this.mlist[index1];
            UIScrollViewLooperElement component = go1.GetComponent<UIScrollViewLooperElement>();
            int index3 = nextId + index1;
            if (index3 >= 0 && index3 < this.mAllVOList.Count)
            {
                component.vo = this.mAllVOList[index3];
                if (this.elementUpdateCall != null)
                    this.elementUpdateCall(go1);
                if (!component.gameObject.activeInHierarchy)
                    component.gameObject.SetActive(true);
            }
            else
            {
                // Positions without data are hidden but keep their place in the pool.
                component.vo = null;
                component.gameObject.SetActive(false);
            }
            if (this.m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
            {
                go1.transform.localPosition = this.mlist[index2].transform.localPosition + new Vector3(0.0f, -this.m_element_grid.cellHeight, 0.0f);
            }
            else
            {
                go1.transform.localPosition = this.mlist[index2].transform.localPosition + new Vector3(this.m_element_grid.cellWidth, 0.0f, 0.0f);
            }
            objectList.Add(go1);
        }
        // Moves the recycled objects from the front of mlist to the back so it stays in line
        // order.
        for (int index = 0; index < objectList.Count; ++index)
        {
            this.mlist.RemoveAt(0);
            this.mlist.Add(objectList[index]);
        }
        ++this.mLeftIndex;
        ++this.mRightIndex;
    }

    /// <summary>
    /// Moves the pool's last line in front of its first and fills it with the data of line
    /// mLeftIndex - 1.
    /// </summary>
    private void rightLoop(int nextId)
    {
        List<GameObject> objectList = new List<GameObject>();
        int num1 = this.m_element_grid.maxPerLine;
        int num2 = this.mAllVOList.Count % this.m_element_grid.maxPerLine;
        int num3 = num2 != 0 ? num2 : this.m_element_grid.maxPerLine;
        // If the pool currently ends on the last data line, that line may be partial, so only its
        // element count moves; for example 15 items at 2 per line gives 1.
        if (this.mRightIndex + 1 == this.mTotalVolume)
        {
            num1 = num3;
        }
        for (int index1 = 0; index1 < num1; ++index1)
        {
            int index2 = this.mlist.Count - num1 + index1;
            GameObject go1 = this.mlist[index2];
            UIScrollViewLooperElement component = go1.GetComponent<UIScrollViewLooperElement>();
            int index3 = nextId + index1;
            if (index3 >= 0 && index3 < this.mAllVOList.Count)
            {
                component.vo = this.mAllVOList[index3];
                if (this.elementUpdateCall != null)
                    this.elementUpdateCall(go1);
                if (!component.gameObject.activeInHierarchy)
                    component.gameObject.SetActive(true);
            }
            else
            {
                component.vo = null;
                component.gameObject.SetActive(false);
            }
            // Offset into the first line so each moved element lines up with the element in its
            // column; it is zero when a full line moves.
            int num4 = this.m_element_grid.maxPerLine - num1;
            if (this.m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
            {
                // Subtracting a negative height places the element one cell above; the horizontal
                // branch places it one cell to the left.
                go1.transform.localPosition = this.mlist[index1 + num4].transform.localPosition - new Vector3(0.0f, -this.m_element_grid.cellHeight, 0.0f);
            }
            else
            {
                go1.transform.localPosition = this.mlist[index1 + num4].transform.localPosition - new Vector3(this.m_element_grid.cellWidth, 0.0f, 0.0f);
            }
            objectList.Add(go1);
        }
        // Each recycled object is taken from the tail and inserted at the front in order, so mlist
        // stays in line order.
        for (int index = 0; index < objectList.Count; ++index)
        {
            int index4 = this.mlist.Count - num1 + index;
            this.mlist.RemoveAt(index4);
            this.mlist.Insert(index, objectList[index]);
        }
        --this.mLeftIndex;
        --this.mRightIndex;
    }

    /// <summary>
    /// Only stores the item; StartLoop has to run afterwards for it to appear.
    /// </summary>
    public void AddElementVO(object vo)
    {
       this.mAllVOList.Add(vo);
    }

    /// <summary>
    /// Rebuilds the whole pool from the remaining items and then jumps back to the old left row, so
    /// the list does not snap to the top. Clear also drops elementUpdateCall, so it is kept aside
    /// and set again before the rebuild.
    /// </summary>
    public void RemoveElementVO(object vo)
    {
        int curLeftIdx = this.mLeftIndex;
        this.mAllVOList.Remove(vo);
        object[] array = new object[this.mAllVOList.Count];
        this.mAllVOList.CopyTo(array);
        UIScrollViewLooper.ElementUpdateHandler updateCall = this.elementUpdateCall;
        this.Clear();
        this.elementUpdateCall = updateCall;
        for (int index = 0; index < array.Length; ++index)
            this.AddElementVO(array[index]);
        this.ifRemove = true;
        this.StartLoop();
        // After the jump, the forward loop in Update moves the rebuilt pool line by line until it
        // covers the restored position.
        this.MoveToIdxNow(curLeftIdx);
    }

    /// <summary>
    /// Puts line index at the leading edge at once by shifting the panel and moving the clip offset
    /// the opposite way, so the clipped area stays put while the content moves; for example index 3
    /// with cellHeight 100 moves the panel up 300 and the clip offset down 300.
    /// </summary>
    public void MoveToIdxNow(int index)
    {
        if (this.m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
        {
            float num = index * this.m_element_grid.cellHeight;
            this.m_scroll_panel.transform.localPosition = this.mAwakePos + new Vector3(0.0f, num, 0.0f);
            this.m_scroll_panel.clipOffset = this.mAwakeClipOffset + new Vector2(0.0f, -num);
        }
        else
        {
            float num = index * this.m_element_grid.cellWidth;
            this.m_scroll_panel.transform.localPosition = this.mAwakePos + new Vector3(-num, 0.0f, 0.0f);
            this.m_scroll_panel.clipOffset = this.mAwakeClipOffset + new Vector2(num, 0.0f);
        }
    }
    /// <summary>
    /// Called with each element object after its vo is set, in StartLoop and in both loop steps;
    /// Clear sets it to null.
    /// </summary>
    public UIScrollViewLooper.ElementUpdateHandler elementUpdateCall;
    public void StartLoop()
    {
        if (string.IsNullOrEmpty(this.elementPrefabName))
            throw new Exception("元素的prefab名未设定");
        this.mlist.Clear();
        this.elementsList.Clear();
        // Disabled so the grid does not rearrange the objects this method places by hand.
        this.m_element_grid.enabled = false;
        int num1 = 0;
        // Guards the divisions below against a zero per-line count.
        if (this.m_element_grid.maxPerLine == 0)
            this.m_element_grid.maxPerLine = 1;
        this.loopVolume = Mathf.CeilToInt((float)this.loopElementNum * 1f / (float)this.m_element_grid.maxPerLine);
        // Lines actually created: the pool size, or fewer when the data needs fewer lines.
        int num2 = Mathf.Min(this.loopVolume, Mathf.CeilToInt((float)this.mAllVOList.Count * 1f / (float)this.m_element_grid.maxPerLine));
        this.mTotalVolume = Mathf.CeilToInt((float)this.mAllVOList.Count * 1f / (float)this.m_element_grid.maxPerLine);
        int num3 = this.mAllVOList.Count % this.m_element_grid.maxPerLine;
        // Items in the final line; a remainder of 0 means that line is full.
        int num4 = num3 != 0 ? num3 : this.m_element_grid.maxPerLine;
        for (int index1 = 0; index1 < num2; ++index1)
        {
            int maxPerLine = this.m_element_grid.maxPerLine;
            // The final data line creates only as many elements as it has items.
            if (index1 == this.mTotalVolume - 1)
                maxPerLine = num4;
            for (int index2 = 0; index2 < maxPerLine; ++index2)
            {
                // Horizontal lists place lines along x and the items of a line down y; the
                // vertical branch swaps the two.
                Vector3 vector3 = new Vector3((float)this.m_element_grid.cellWidth * index1, -this.m_element_grid.cellHeight * index2, 0.0f);
                if (this.m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
                    vector3 = new Vector3(this.m_element_grid.cellWidth * index2, -this.m_element_grid.cellHeight * index1, 0.0f);
                Vector3 to = Vector3.zero;
                if (this.m_element_grid.needPlayAnim && index1 < this.m_element_grid.playAnimNum)
                {
                    to = vector3;
                    vector3 = new Vector3(vector3.x + this.m_scroll_panel.width, vector3.y);
                }
                GameObject go1 = Common.res.AddChildLocal(this.m_element_grid.gameObject, elementPrefabName,vector3);
                // Lets drags that start on elements scroll the view.
                go1.AddComponent<UIDragScrollView>();
                if (this.m_element_grid.needPlayAnim && index1 < this.m_element_grid.playAnimNum)
                {
                    TweenPosition tweenPosition = TweenPosition.Begin(go1, 0.2f, to);
                    tweenPosition.delay = index1 * 0.05f;
                }
                UIScrollViewLooperElement component = go1.GetComponent<UIScrollViewLooperElement>();
                if (component == null)
                    throw new Exception("loop element没有挂载UIDraggableLooperElement脚本");
                if (num1 >= 0 && num1 < this.mAllVOList.Count)
                {
                    component.vo = this.mAllVOList[num1];
                    if (this.elementUpdateCall != null)
                        this.elementUpdateCall(go1);
                }
                else
                {
                    component.vo = null;
                    component.gameObject.SetActive(false);
                }
                this.mlist.Add(go1);
                this.elementsList.Add(go1);
                ++num1;
            }
            // Clearing the grid flag means later StartLoop calls, such as the one in
            // RemoveElementVO, place elements without the tween.
            this.m_element_grid.needPlayAnim = false;
        }
        // A list that fits in the pool is restricted like a normal scroll view, and Update never
        // recycles it.
        if (this.mAllVOList.Count <= this.mlist.Count)
            this.m_scrollview.restrictWithinPanel = true;
        this.mLeftIndex = 0;
        // Set from loopVolume even when fewer lines were created.
        this.mRightIndex = this.loopVolume - 1;
    }

    /// <summary>
    /// Drops all items, the pooled objects and the update callback, and returns the panel to its
    /// Awake position; rebuilding takes AddElementVO calls followed by StartLoop.
    /// </summary>
    public void Clear()
    {
        this.elementUpdateCall = null;
        this.mlist.Clear();
        this.mAllVOList.Clear();
        this.mTranPosList.Clear();
        this.elementsList.Clear();
        this.mLeftIndex = 0;
        this.mRightIndex = 0;
        this.ResetPosition();
        MyTools.DestroyChildren(this.m_element_grid.gameObject);
    }

    public void ResetPosition()
    {
        this.m_scrollview.transform.localPosition = this.mAwakePos;
        this.m_scroll_panel.clipOffset = this.mAwakeClipOffset;
        this.DisableSpring();
    }

    public void DisableSpring()
    {
        // A spring left running would keep pulling the panel away from the reset position.
        SpringPanel component = this.gameObject.GetComponent<SpringPanel>();
        if (component == null)
            return;
        component.enabled = false;
    }

    private class TranPostion
    {
        public Transform tran;
        public Vector3 pos;
        public TranPostion(Transform t, Vector3 p)
        {
            this.tran = t;
            this.pos = p;
        }
    }

    public delegate void ElementUpdateHandler(GameObject go);
}
