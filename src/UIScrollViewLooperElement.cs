/*
 * Base for pooled looper elements; the looper assigns each element's data through vo.
 */
using UnityEngine;

//  循环列表中的元素，都要挂载该脚本
public class UIScrollViewLooperElement : MonoBehaviour
{
    public virtual object vo { get; set; }
    public UIScrollViewLooperElement()
    {
    }
}
