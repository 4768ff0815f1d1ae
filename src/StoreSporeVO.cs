/// <summary>
/// A spore (aura) shop entry. timeOver is the time left of an owned spore as the server sends it;
/// "-1" means owned for ever.
/// </summary>
public class StoreSporeVO
{
    public int id;
    public bool isGet;
    public bool isSelect;
    public string timeOver = string.Empty;
    public SporeStaticVO local;

    public StoreSporeVO()
    {

    }

    /// <summary>
    /// Builds an unowned entry; the indexer throws if id is not a key of mStaticSporeDic.
    /// </summary>
    public static StoreSporeVO Parse(int id)
    {
        StoreSporeVO vo = new StoreSporeVO();
        vo.id = id;
        vo.local = StaticDataModel.mStaticSporeDic[id];
        vo.timeOver = "0";
        vo.isGet = false;
        vo.isSelect = false;
        return vo;
    }
}
