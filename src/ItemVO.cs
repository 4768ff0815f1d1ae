/*
 * Pairs an item id and count with its entry in the static item table; both overloads look the id
 * up in mStaticItemDic, and the id-only overload sets the count to 0.
 */
using Game.FrameWork.Core;
using UnityEngine;

public class ItemVO
{
    public int id;
    public int num;
    /// <summary>
    /// Both Parse overloads replace this initial empty ItemStaticVO with the table entry.
    /// </summary>
    public ItemStaticVO localvo = new ItemStaticVO();
    public bool isHechengFull;

    public ItemVO()
    {

    }

    public static ItemVO Parse(int id)
    {
        ItemVO vo = new ItemVO();
        vo.id = id;
        vo.num = 0;
        vo.localvo = StaticDataModel.mStaticItemDic[id];
        vo.isHechengFull = false;
        return vo;
    }
    public static ItemVO Parse(StItemInfo st)
    {
        ItemVO vo = new ItemVO();
        vo.id = st.id;
        vo.num = st.num;
        vo.localvo = StaticDataModel.mStaticItemDic[st.id];
        vo.isHechengFull = false;
        return vo;
    }
}
