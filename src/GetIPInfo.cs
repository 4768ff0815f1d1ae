/*
 * Looks up the location of an IP with an HTTP GET and fills Common.country_id and Common.city from
 * the JSON reply. It reports through the facade: GM_NEED_GET_LBS on a request error, and
 * gm_get_ip_succ otherwise, even when parsing threw.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class GetIPInfo : MonoBehaviour {
	UnityEngine.WWW www;
	
	UnityEngine.WWWForm form;

	// The IP service's address, the address to look up appended; the scene's inspector may set another.
	public string ipUrl = "http://ip.taobao.com/service/getIpInfo.php?ip=";
	
	public void getIP(string ip){
		www = new UnityEngine.WWW(ipUrl+ip);
		StartCoroutine(WaitForRequest(www));
	}
	
	IEnumerator WaitForRequest(UnityEngine.WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error != null)
		{
			Debug.Log("fail to request..." + www.error);
			Common.facade.SendNotification("GM_NEED_GET_LBS");
		}
		else
		{
			if (www.isDone) 
			{
				try{
					string t = www.text;
					JsonData jdata = JsonMapper.ToObject(t);
					Common.country_id = jdata["data"]["country_id"].ToString();
					// Outside CN, when the id is neither empty nor IANA, the country name is used
					// as the city; the localized city_tip text is stripped from either name.
					if(Common.country_id != "CN" && Common.country_id != string.Empty && Common.country_id != "IANA"){
						Common.city = 	jdata["data"]["country"].ToString().Replace(Lang.Get("city_tip"),string.Empty);
					}else{
						Common.city = 	jdata["data"]["city"].ToString().Replace(Lang.Get("city_tip"),string.Empty);
					}
				}catch(System.Exception ee){
					Debug.Log("ee"+ ee);
				}
				Common.facade.SendNotification("gm_get_ip_succ");
			}
		}
		
	}
}
