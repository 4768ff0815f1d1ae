using UnityEngine;
using System.Collections;

/// <summary>
/// Modal shown while waiting for the server; the spinner appears only after 0.5 seconds, and after
/// 20 seconds a timeout is reported.
/// </summary>
public class NetModalWin : GWindow
{

    public GameObject circleAnim;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator showAnim()
    {
        yield return new WaitForSeconds(0.5f);
        circleAnim.SetActive(true);
    }

    public override void OnShow(System.Object data)
    {
        circleAnim.SetActive(false);
        StartCoroutine(showAnim());
        StartCoroutine("hideNetModel");
    }

    public override void OnHide()
    {
        circleAnim.SetActive(false);
        // Stopping by name matches the timeout coroutine started by name in OnShow.
        StopCoroutine("hideNetModel");
    }

    IEnumerator hideNetModel()
    {
        yield return new WaitForSeconds(20);
        Common.facade.SendNotification("game_server_timeout");
    }
}
