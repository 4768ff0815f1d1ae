/// <summary>
/// Builds an equipment record from static tables: Parse sets the id, attaches its static entry,
/// marks it not obtained, and copies the store's level only when the store lists that id.
/// </summary>
public class EquipVO
{
    public int id;
    public bool isGet;
    public int lastDay;
    public int lastCount;
    public int getLv;
    public EquipStaticVO localVO;
    /// <summary>
    /// 构造装备信息
    /// </summary>
    public static EquipVO Parse(int id)
    {
        var equip = new EquipVO();
        equip.id = id;
        equip.localVO = StaticDataModel.mStaticEquipDic[equip.id];
        equip.isGet = false;
        // Ids absent from the store table keep getLv at its default of 0.
        if (StaticDataModel.mStaticEStoreDic.ContainsKey(equip.id))
        {
            equip.getLv = StaticDataModel.mStaticEStoreDic[equip.id].getLV;
        }

        return equip;
    }
}
