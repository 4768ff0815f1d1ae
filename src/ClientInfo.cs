/*
 * Holds the build's four version parts, its resource version, build time and channel id as values
 * set on a scene object, which Instance finds lazily and caches.
 */
using UnityEngine;

public class ClientInfo : MonoBehaviour
{
	private GameVerStruct mVersion;
	
	private static ClientInfo _instance = null;
    public static ClientInfo Instance
    {
        get
        {
            if (_instance == null)
            {
                 _instance = FindObjectOfType(typeof (ClientInfo)) as ClientInfo;
            }
            return _instance;
        }
    }
	
	public int verpos1;
	public int verpos2;
	public int verpos3;
	public int verpos4;
	
	public int resVersion;
	
	public string buildTime = string.Empty;
	public string channelId = string.Empty;
	
	public GameVerStruct version
	{
		get{
			// One GameVerStruct is reused and refreshed from the four fields on every read, so
			// later changes to the fields show up in the returned object.
			if(mVersion == null){
				mVersion = new GameVerStruct(verpos1,verpos2,verpos3,verpos4);
			}else{
				mVersion.verpos1 = verpos1;
				mVersion.verpos2 = verpos2;
				mVersion.verpos3 = verpos3;
				mVersion.verpos4 = verpos4;
			}
			return mVersion;
		}
	}
}
