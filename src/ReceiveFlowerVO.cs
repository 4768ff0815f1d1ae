/*
 * Holds who sent flowers and how many, read straight from the GS2CFlowerStateBack reply instead of
 * an St structure.
 */
using UnityEngine;

public class ReceiveFlowerVO  {
    public long roleId;
    public int num;
    public string nick = string.Empty;
    public ReceiveFlowerVO()
    {
    }
    public static ReceiveFlowerVO Parse(GS2CFlowerStateBack gs2c)
    {
        return new ReceiveFlowerVO 
        {
            roleId = gs2c.roleId,
            nick = gs2c.nickname,
            num = gs2c.count,
        };
    }
}
