using UnityEngine;

/// <summary>
/// Location lookup. This machine has no location service, so the city found by the IP lookup (or
/// none) stands, and the address is sent with what is known, as GetIPInfo does when its reply
/// cannot be parsed.
/// </summary>
public class LBSService : MonoBehaviour
{
    public void getLbs()
    {
        Debug.Log("no location service, city: " + Common.city);
        Common.facade.SendNotification(GameNote.GM_GET_LBS_SUCC);
    }
}
