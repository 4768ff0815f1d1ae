/// <summary>
/// Pairs a TeamShopStaticVO with per-player state. Parse keeps the same instance in local, copies
/// its id, and starts lefttime at "0" with both flags false.
/// </summary>
public class TeamStoreRoleVO
{
    public int id = 0;
  
    public bool  isGet = false;
    public bool isSelect = false;
    public TeamShopStaticVO local = new TeamShopStaticVO();
    public string lefttime = string.Empty;
    public TeamStoreRoleVO()
    {

    }




    public static TeamStoreRoleVO Parse(TeamShopStaticVO localvo)
    {
        TeamStoreRoleVO vo = new TeamStoreRoleVO();

        vo.id = localvo.id;

        vo.local = localvo;
        vo.lefttime = "0";

        vo.isGet = false;
        vo.isSelect = false;
        return vo;
    }

}
