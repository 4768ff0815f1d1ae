/// <summary>
/// An item shop entry in the store; the static row is shared by reference, not copied.
/// </summary>
public class StoreDJVO
{
    public int id;
    public ItemShopStaticVO local;

    public StoreDJVO()
    {

    }

    public static StoreDJVO Parse(ItemShopStaticVO localvo)
    {
        StoreDJVO vo = new StoreDJVO();
        vo.id = localvo.id;
        vo.local = localvo;
        return vo;
    }
}
