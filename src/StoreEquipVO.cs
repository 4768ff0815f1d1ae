/// <summary>
/// An equipment shop entry: the static shop row and the equipment it sells. id is the equipment id,
/// the key of the shop table.
/// </summary>
public class StoreEquipVO
{
    public int id;
    public EquipStoreStaticVO local;
    public EquipVO equipVO;

    public StoreEquipVO()
    {

    }

    /// <summary>
    /// equip is the player's owned equipment, or null when it is not owned; then an unowned entry
    /// is built from the static table, so equipVO is never null.
    /// </summary>
    public static StoreEquipVO Parse(EquipStoreStaticVO localvo, EquipVO equip)
    {
        StoreEquipVO vo = new StoreEquipVO();
        vo.id = localvo.itemId;
        vo.local = localvo;
        if (equip == null)
        {
            equip = EquipVO.Parse(localvo.itemId);
        }
        vo.equipVO = equip;
        return vo;
    }
}
