/*
 * Runs a startup update check and then serves assets either from downloaded asset bundles or from
 * Resources. StartPreLoad starts CheckAndUpdate, which fetches a version JSON, copies its fields
 * into Common, downloads a registry bundle and parses it into mResDic, and marks in mBundlsDic
 * each resource version newer than the client's; it then downloads one package per marked version
 * and reports the outcome as "pre_load_succ", "network_error" or "client_force_update". The Get*
 * methods go through resLoad, which loads from the matching bundle or falls back to localLoad. The
 * AddChild variants parent instances under UI objects and set NGUI panel depth or render queue.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Object = UnityEngine.Object;

/*
 * 资源管理类
 * */
public class AssetsManager : MonoBehaviour, INoticeResponder
{

	/// <summary>
	/// Callback for a loaded asset; through resLoad a GameObject arrives already instantiated, and
	/// the sprite getters pass null when no sprite name matches.
	/// </summary>
	public delegate void OnResLoaded(Object asset);

	public delegate void OnGOLoaded(GameObject go);

	public bool isBattleTest = false;
	/// <summary>
	/// When true, CheckAndUpdate reports success at once and _resLoad loads everything from
	/// Resources.
	/// </summary>
	public bool isEditorTest = false;
	//RES/path/to/res_type  ->  ResUnit
	private Dictionary<string,ResUnit> mResDic = new Dictionary<string, ResUnit>();	 
	/// <summary>
	/// Values stay null after ParseRegistry until CheckAndUpdate stores the downloaded package,
	/// e.g. client resVersion 5 and registry entries at versions 3, 6, 7, 6 give keys {6, 7}.
	/// </summary>
	private Dictionary<int,AssetBundle> mBundlsDic = new Dictionary<int, AssetBundle>(); //bundleID -> bundle
	
	/// <summary>
	/// Set around a bundle Load; other _resLoad coroutines that find it set wait a frame at a time.
	/// </summary>
	private bool m_resLoading = false;
	
	/// <summary>
	/// Empty, so NotificationList reports no notification names and NotifyHandler has nothing to
	/// handle.
	/// </summary>
	private IList<string> _noticeList = new string[]{ };

	private Dictionary<string, Texture2D> textureTempDic = new Dictionary<string, Texture2D>();

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{

	}
	
	/// <summary>
	/// For example PkgName(105, 7) gives "pkg_android_105_7.pkg".
	/// </summary>
	public static string PkgName(int verint,int resint)
    {
        
        string name = "pkg_";
        name += "android_";
        return name + verint + "_" + resint + ".pkg";
    }
	
	/// <summary>
	/// For example RegistryName(105, 7) gives "registry_android_105_7.pkg".
	/// </summary>
	public static string RegistryName(int verint,int resver)
    {
        string name = "registry";

        name += "_android";
        string tmp = name ;
        name = tmp  + "_" + verint + "_" +  resver;
        return name + ".pkg";
    }
	
	/// <summary>
	/// For example channelId 3 and version mark 105 give "clientver_android-3_105.txt".
	/// </summary>
	public static string VerCheckName
	{
	   get{
		 string ver = "clientver";
		 ver += "_android-" + ClientInfo.Instance.channelId;
		 ver += "_" + ClientInfo.Instance.version.ToMarkInt();
		 return ver + ".txt";
	   }	

	}
	
	public void StartPreLoad()
	{
		StartCoroutine(CheckAndUpdate());
		
	}

	IEnumerator CheckAndUpdate()
	{		
		
		if(isEditorTest)
		{
			Common.facade.SendNotification("pre_load_succ");
			yield break;
		}
		string checkverurl = string.Empty;	
		
		
		checkverurl = Common.resTxtHost + VerCheckName + "?" + MyTools.GMT();

		
		Debug.Log("checking version from "+ (checkverurl));

		WWW www = new WWW(checkverurl);
		yield return www;
		if(!string.IsNullOrEmpty(www.error))
		{
			Debug.Log(www.error);
			Common.facade.SendNotification("network_error");			
			yield break;
		}
		
		Debug.Log(www.text);
		
		JsonData verjson = JsonMapper.ToObject(new JsonReader(www.text));
		
		// Must run before the version check below, since it sets Common.remoteVersion and
		// Common.isShowUpdate.
		setConfigsFromVerconfig(verjson);
		
		// A local version that differs from the remote one stops here unless force_update is 2;
		// with 2 the patches still download and client_force_update is sent at the end instead of
		// pre_load_succ.
		if(ClientInfo.Instance.version.isBiggerThan(Common.remoteVersion) != 0 && Common.isShowUpdate != 2)
		{
			Common.facade.SendNotification("client_force_update");
			
			yield break;
		}
		
		string registryName = RegistryName(Common.remoteVersion.ToMarkInt(),Common.remoteResVersion);

        Debug.Log(Caching.IsVersionCached(registryName,1));

		 // The cache version is fixed at 1, so the file name, which carries both version numbers,
		 // is what tells one registry from another.
		 www = WWW.LoadFromCacheOrDownload(Common.resHost + registryName,1);
		   
		
		yield return www;
		if(!string.IsNullOrEmpty(www.error))
		{
			Common.facade.SendNotification("network_error",registryName+"资源比对文件更新出错,请稍后再试");
			
			Debug.Log(("无法加载 " + registryName)+www.error + ":"+ www.url );
			yield break;
		}
		
       	AssetBundle registryBundle = www.assetBundle;
		TextAsset registry = registryBundle.Load("registry", typeof(TextAsset)) as TextAsset;
		
		
		// A registry whose header does not match the remote version config is rejected; the bundle
		// is unloaded on both paths once its text has been read.
		if(!ParseRegistry(registry.text))
		{		
			
			registryBundle.Unload(true);			
			Common.facade.SendNotification("network_error","资源比对发生错误，请稍后重试");
			yield break;
		}
		
		registryBundle.Unload(true);
		
		Debug.Log("加载资源列表成功, 共有资源："+mResDic.Count+"个, 需要更新 "+mBundlsDic.Count+" 个包");
		// Downloaded bundles are collected here and copied afterwards because assigning into
		// mBundlsDic while enumerating its Keys would invalidate the enumerator.
		Dictionary<int,AssetBundle> temp = new Dictionary<int, AssetBundle>();
		foreach(int pkgVersion in mBundlsDic.Keys)
		{
			// Package names use the local client version mark, while the registry name above uses
			// the remote one.
			int verInt = ClientInfo.Instance.version.ToMarkInt();
			Debug.Log("开始加载补丁："+PkgName(verInt,pkgVersion));
			www = WWW.LoadFromCacheOrDownload(Common.resHost + PkgName(verInt, pkgVersion),1);
			Debug.Log("正在加载补丁："+Common.resHost + PkgName(verInt,pkgVersion));
			// Shows progress each frame, e.g. progress 0.42 displays "(42/100)".
			while(!www.isDone)
			{
				Common.ui.PreLoadInfo.text = "(" + ((int)(www.progress * 100)) + "/100)";
				yield return null;
			}
			
			// Any failed package aborts the whole preload; bundles already in temp are not copied,
			// so mBundlsDic keeps its null values.
			if(!string.IsNullOrEmpty(www.error))
			{
				Common.facade.SendNotification("network_error", "资源更新出错,请稍后再试："+PkgName(verInt,pkgVersion));
				
				Debug.Log("更新补丁失败："+PkgName(verInt,pkgVersion)  +"/" + www.error + ":"+ www.url ); 
				
				yield break;
			}
			
			Common.ui.PreLoadInfo.text = "(100/100)";
			Debug.Log("补丁：" +pkgVersion + "加载完成");

			temp[pkgVersion] = www.assetBundle;
		}
		foreach(int key in temp.Keys)
		{
			mBundlsDic[key] = temp[key];
		}
		
		temp.Clear();
		
        if (Common.isShowUpdate == 2)
        {
            Common.facade.SendNotification("client_force_update");
            yield break;
        }
		Common.facade.SendNotification("pre_load_succ");
		
	}
	
	
	/// <summary>
	/// Flags count as on only when the value is 1; a missing key or a value of another JSON type
	/// makes the lookup or cast throw, which ends the coroutine without a notification.
	/// </summary>
	void setConfigsFromVerconfig(JsonData verjson)
	{
		Common.remoteVersion = new GameVerStruct(verjson["ver"].ToString());
		Common.remoteResVersion = (int)verjson["resVer"];
		Common.host = (string)verjson["host"];
		Common.port = (int)verjson["port"];
		Common.lastIP = Common.host;
		Common.lastPort = Common.port;

		Common.alipayHost = (string)verjson["alipay_host"];
		Common.isOpenWPIAP = (int)verjson["wpiap"] == 1?true:false;		
		Common.isOpenIOSIAP = (int)verjson["iosiap"] == 1?true:false;
		Common.isOpenALiPay = (int)verjson["alipay"] == 1?true:false;	
        
		Common.appStoreUrl = (string)verjson["appurl"];
		Common.client_force_update =(string)verjson["update_tip"];
		Common.isOpenShare = (int)verjson["open_share"] == 1?true:false;
		Common.isOpenStar = (int)verjson["open_star"] == 1?true:false;
		Common.isShowUpdate = (int)verjson["force_update"];
		Common.isShowNotice = (int)verjson["open_notice"] == 1?true:false;
		Common.isShowWeiBo = (int)verjson["open_weibo"] == 1?true:false;
		Common.isAppAuditing = (int)verjson["auditing"] == 1?true:false;

        Common.photoQuality = (int)verjson["phote_quality"];
        Common.photoWidth = (int)verjson["phote_w"];
        Common.photosmall = (int)verjson["phote_small_w"];
		Common.isOpenRole = (int)verjson["open_store_role"];
		Common.tPhotoWidth = (int)verjson["phote_team_w"];

		Common.downloadName = (string)verjson ["download_name"];
		Common.downloadSize = (string)verjson ["download_size"];

		Common.AccessAppId = (int)verjson["access_appid"];
		Common.AccessBucket = (string)verjson["access_bucket"];
        Common.SpeakBucket = (string)verjson["speak_bucket"];
		Common.errLogUrl = (string)verjson["errlog_url"];
		Common.Freq = (int)verjson["freq"];
	}
	
	
	
	/// <summary>
	/// Expects an array [version string, resVer, [[path, version, type], ...]] and returns false
	/// when the header does not match Common.remoteVersion and Common.remoteResVersion; both
	/// dictionaries are cleared first, and a duplicate path and type pair makes Add throw.
	/// </summary>
	bool ParseRegistry(string str)
	{
		mResDic.Clear();
		mBundlsDic.Clear();
		JsonData leo = JsonMapper.ToObject(new JsonReader(str));
		
		GameVerStruct ver = new GameVerStruct((string)leo[0]);
		int resVer = (int)leo[1];
		
		if(Common.remoteVersion.isBiggerThan(ver)!=0 || Common.remoteResVersion != resVer)
		{
			return false;
		}
		
		JsonData reses = leo[2];
		
		for(int i=0;i<reses.Count;i++)
		{
			ResUnit unit = new ResUnit ();
			unit.clearPath = (string)reses[i][0];
			unit.version = (int)reses[i][1];
			unit.type = (string)reses[i][2];
			
			// Key matches the one _resLoad builds, so the registry type string must equal the
			// Type's ToString, e.g. "UnityEngine.Texture2D".
			string name = unit.clearPath + "_" + unit.type;
			
			mResDic.Add(name, unit);
			
			if(unit.version > ClientInfo.Instance.resVersion)
			{
				mBundlsDic[unit.version] = null;
			}
		}
		
		leo.Clear();
		
		return true;
	}
	
	/// <summary>
	/// localLoad instantiates the prefab, so the child is a new copy placed at the local origin.
	/// </summary>
	public GameObject AddChildLocal(GameObject parent, string resName)
	{
		

		GameObject go = localLoad(resName) as GameObject;	
		AddChild(parent,go);
		return go;
	}
	
	public GameObject AddChild( GameObject parent, GameObject go)
	{
		return 	AddChild(parent,go, Vector3.zero);
	}

	/// <summary>
	/// Parents and scales only, with no panel depth or render queue changes.
	/// </summary>
	public GameObject AddChildNotWindows( GameObject parent, GameObject go)
	{
		
		if(go != null && parent!=null){

			
			Transform trans = go.transform;
			trans.parent = parent.transform;
			trans.localPosition = Vector3.zero;
			trans.localScale = Vector3.one;

			go.layer = parent.layer;
		}
		

		return go;
		
	}
	
	/// <summary>
	/// The root panel takes the next depth above the parent's panels, and each other panel takes
	/// the next depth computed on the new object, so nested panels stack above the root; depth
	/// stays 0 when parent is null.
	/// </summary>
	public GameObject popWinAddChildLocal(GameObject parent, string resName)
	{
		int depth = 0;
		

		GameObject go = localLoad(resName) as GameObject;	
		if(go != null && parent!=null){
			depth = MyTools.CalculateNextUIPanelDepth(parent);
			
			Transform trans = go.transform;
			trans.parent = parent.transform;
			trans.localPosition = Vector3.zero;
			trans.localScale = Vector3.one;

			go.layer = parent.layer;
		}
		
		if(go.GetComponent<GWindow>() != null){
			UIPanel panel = go.GetComponent<UIPanel>();
			if(panel != null)
			{
				panel.depth = depth;
				panel.sortingOrder = depth;
			}
			
			UIPanel[] pl = go.GetComponentsInChildren<UIPanel>();
			for(int i=0;i<pl.Length;i++)
			{
				if(pl[i] == panel)
					continue;
				depth = MyTools.CalculateNextUIPanelDepth(go);
				pl[i].depth = depth;
				pl[i].sortingOrder = depth;
			}
		}


		return go;
		
	}
	
	/// <summary>
	/// A GWindow is returned right after parenting; any other object under a GWindow ancestor has
	/// its panels switched to StartAt, Automatic ones starting at 3500 under a Win type window or
	/// 2900 otherwise, and already fixed ones shifted by 600, e.g. 3000 becomes 3600.
	/// </summary>
	public GameObject AddChild( GameObject parent, GameObject go, Vector3 pos)
	{

		int depth = 0;
		if(go != null && parent!=null){
			depth = MyTools.CalculateNextUIPanelDepth(parent);
			
			Transform trans = go.transform;
			trans.parent = parent.transform;
			trans.localPosition = pos;
			trans.localScale = Vector3.one;
			
			go.layer = parent.layer;
		}


		GWindow win =go.GetComponent<GWindow>();
		if(win != null)
		{			
			return go;
		}
		
		GWindow parentWin = NGUITools.FindInParents<GWindow>(parent);
		UIPanel[] pl = go.GetComponentsInChildren<UIPanel>();
		if(pl.Length > 0 && parentWin != null)
		{
			//need to set render queue manually			
			int renderQueue = 0;
			if(parentWin.winType == GWindow.GWinType.Win)
			{
				renderQueue =3500;				
			}else
			{
				renderQueue = 2900;
			}
			
			for(int i=0;i<pl.Length;i++)
			{
				if(pl[i].renderQueue == UIPanel.RenderQueue.Automatic)
				{
					pl[i].startingRenderQueue = renderQueue;
				}else
				{
					pl[i].startingRenderQueue += 600;
				}
				pl[i].renderQueue = UIPanel.RenderQueue.StartAt;
			}
		}
		
		return go;
	}
	
	/// <summary>
	/// Skips the first panel in the returned array and shifts the rest; for depths [root, 5, 3] and
	/// adjustment 10 they become 15 and 13 and 13 is returned, while fewer than two panels return
	/// int.MaxValue.
	/// </summary>
	public static int  AdjustPanelsDepth(GameObject go,int adjustment)
	{
		UIPanel[] pl = go.GetComponentsInChildren<UIPanel>();
		int depth = 0;
		int minDepth = int.MaxValue;
		for(int i = 1;i<pl.Length;i++)
		{
			depth = pl[i].depth + adjustment;
			
			pl[i].depth += adjustment;
			pl[i].sortingOrder = pl[i].depth;
			
			if(minDepth >= pl[i].depth)
			{
				minDepth = depth;
			}
		}
		
		return minDepth;
	}
	
	
	public GameObject AddChildLocal( GameObject parent, string resName, Vector3 pos)
	{
		GameObject go = localLoad(resName) as GameObject;	
		
		return AddChild(parent,go,pos);
	}
	
	
	/// <summary>
	/// A missing resource is replaced by "Img/none/none"; only an untyped load of a GameObject is
	/// instantiated, so a typed load returns the prefab asset itself.
	/// </summary>
	public Object localLoad(string name,Type type = null)
	{
		Object obj = null;
		if(type == null)
		{
			obj = Resources.Load(name);
		}else
		{
			obj = Resources.Load(name,type);
		}
        if (obj == null)
        {
            obj = Resources.Load("Img/none/none");
        }
		if(obj is GameObject && type== null)
		{
			return Instantiate(obj) as GameObject;
		}else
		{
			return obj;
		}
	
		
	}
	

	void resLoad(string resName,System.Type type,OnResLoaded call)
	{
		StartCoroutine(_resLoad(resName,type,call));		
		
	}
	
	/// <summary>
	/// Looks up "Assets/Resources/" + resName + "_" + type in mResDic; unlisted resources, and
	/// listed ones whose version has no pending bundle, come from localLoad.
	/// </summary>
	IEnumerator _resLoad(string resName,System.Type type,OnResLoaded call)
	{
		if(isEditorTest)
		{
			call(localLoad(resName));
			yield break;
		}
		
		string fullName ="Assets/Resources/"+resName;
		ResUnit res = null;
		string fullDicName = fullName + "_" + type;

        // The callback is dropped when its Target prints as "null".
        if (call.Target.ToString() == "null")
            yield break;
		//是资源
		if(mResDic.ContainsKey(fullDicName))
		{
			res = mResDic[fullDicName];
            if (!mBundlsDic.ContainsKey(res.version))
            {
                if (call.Target.ToString() == "null")
                    yield break;
                
                call(localLoad(resName));
                yield break;
            }
			
			// Waits one frame per pass while another coroutine holds the flag, and quits if the
			// callback's target becomes null.
			if (m_resLoading)
			{
				while (m_resLoading)
				{
					if (call.Target == null)
						yield break;

					yield return 1;
				}
				m_resLoading = true;
			}
			
			m_resLoading = true;
			AssetBundle assetBundle = mBundlsDic[res.version];
			// Inside a bundle the asset is named by its full project path, not by the
			// Resources-relative name.
			Object asset =  assetBundle.Load(fullName,type);
			
			m_resLoading = false;

			if (call != null&&call.Target.ToString() != "null")
			{
				if(asset is GameObject)
				{
					call(Instantiate(asset));
				}
				else
				{
					call(asset);
				}
			}
		}
		else
		{				

			// The loud logging marks resources that are absent from the registry.
			call(localLoad(resName));
			Debug.Log("无法获取资源: " + fullDicName);
			Debug.LogWarning("无法获取资源: " + fullDicName);
	
		}
		
	}
	/// <summary>
	/// For example _ID 3 loads the prefab "Season/Season_3".
	/// </summary>
	public void GetSeasonId(int _ID, OnResLoaded _Call)
	{		
		resLoad("Season/Season_"+_ID,typeof(GameObject),_Call);
	}

	public void GetSeasonInfo(OnResLoaded _Call)
	{		
		resLoad("Season/SeasonInfo",typeof(GameObject),_Call);
	}

	public void GetHeadPicId (int _ID, OnResLoaded _Call)
	{
		resLoad ("Img/head/" + _ID,typeof(Texture2D),_Call);
	}

	public void GetTeamInfo(OnResLoaded _Call)
	{		
		resLoad("Team/TeamInfo",typeof(GameObject),_Call);
	}

	public void GetTeamTaskInfo(OnResLoaded _Call)
	{		
		resLoad("Team/TeamTaskInfo",typeof(GameObject),_Call);
	}
	public void GetHeadIconPicId (int _ID, OnResLoaded _Call)
	{
		resLoad ("Img/headicon/" + _ID,typeof(Texture2D),_Call);
	}

	public void GetHeadId(int _ID, OnResLoaded _Call)
	{		
		resLoad("PicHead/Head_"+_ID,typeof(GameObject),_Call);
	}

	public void GetTailId(int _ID, OnResLoaded _Call)
	{		
		resLoad("Tail/" + _ID,typeof(GameObject),_Call);
	}
	public void GetTailUIId(int _ID, OnResLoaded _Call)
	{		
		resLoad("TailUI/" + _ID,typeof(GameObject),_Call);
	}

	public void GetHeadUIId(int _ID, OnResLoaded _Call)
	{		
		resLoad("PicHeadUI/HeadUI_"+_ID,typeof(GameObject),_Call);
	}

	/// <summary>
	/// For example _ID 12 loads the TextAsset "Spine/12.atlas".
	/// </summary>
	public void GetSpineAtals (int _ID, OnResLoaded _Call)
	{		
		resLoad("Spine/"+_ID+".atlas", typeof(TextAsset),_Call);
	}
	public void GetSpineJson (int _ID, OnResLoaded _Call)
	{		
		resLoad("Spine/"+_ID + ".skel", typeof(TextAsset),_Call);
	}
	public void GetSpineMaterial (int _ID, OnResLoaded _Call)
	{		
		resLoad("Spine/"+_ID + "_Material", typeof(Material),_Call);
	}
	public void GetItemId (int _ID, OnResLoaded _Call)
	{
		resLoad ("Img/item/" + _ID,typeof(Texture2D),_Call);
	}

    public void GetEquipPicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/equip/" + _ID, typeof(Texture2D), _Call);
    }

    public void GetBattleSpine(string _ID, OnResLoaded _Call)
    {
        resLoad("Img/battle/" + _ID, typeof(Texture2D), _Call);
    }

    public void GetEquipPicUIId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/equipui/" + _ID, typeof(Texture2D), _Call);
    }

    public void GetSporePicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/spore/" + _ID, typeof(Texture2D), _Call);
    }
    public void GetTailPicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/tail/" + _ID, typeof(Texture2D), _Call);
    }
	public void GetSkillPicId(int _ID, OnResLoaded _Call)
	{
		resLoad("Img/skill/" + _ID, typeof(Texture2D),_Call);
	}
	
    public void GetFoodPicId(int _ID, OnResLoaded _Call)
    {
        resLoad("Img/food/food_" + _ID, typeof(Texture2D), _Call);
    }

    /// <summary>
    /// Loads the whole sprite sheet synchronously from Resources and calls back at once, never from
    /// a bundle, with null when no sprite is named "food_" + _ID.
    /// </summary>
    public void GetFoodSpriteId(int _ID, OnResLoaded _Call)
    {
        Sprite[] Sprites = Resources.LoadAll<Sprite>("Img/food/battlefood");
 
       Sprite sp = null;
        for (int i = 0; i < Sprites.Length; i++)
        {
            if(Sprites[i].name=="food_" + _ID)
           {
               sp = Sprites[i];
               break;
           }
        }
        _Call(sp);
 
    }
  /// <summary>
  /// Shares the sheet with GetSkillSpriteId and tells them apart by the "equip_" name prefix.
  /// </summary>
  public void GetEquipSpriteId(int _ID, OnResLoaded _Call)
  {
      Sprite[] Sprites = Resources.LoadAll<Sprite>("Img/equip/battleskill");
     Sprite sp = null;
      for (int i = 0; i < Sprites.Length; i++)
      {
          if(Sprites[i].name=="equip_" + _ID)
         {
             sp = Sprites[i];
             break;
         }
      }
      _Call(sp);
 
  }
  public void GetSkillSpriteId(int _ID, OnResLoaded _Call)
  {
      Sprite[] Sprites = Resources.LoadAll<Sprite>("Img/equip/battleskill");
     Sprite sp = null;
      for (int i = 0; i < Sprites.Length; i++)
      {
          if(Sprites[i].name=="skill_" + _ID)
         {
             sp = Sprites[i];
             break;
         }
      }
      _Call(sp);
 
  }
	
    public void GetCSV(string resName,OnResLoaded call)
	{
		resLoad("CSV/" + resName, typeof(TextAsset), call);
	}
	
	/// <summary>
	/// The cast yields null when the loaded object, the fallback placeholder included, is not an
	/// AudioClip.
	/// </summary>
	public AudioClip GetEffectSound(int id)
	{
		AudioClip clip = localLoad("Sound/" + id) as AudioClip;
		if(clip == null)
			return null;
		
		return clip;
	}
	
	public void GetBg(string name, OnResLoaded call)
	{
		resLoad("Img/bg/" + name , typeof(Texture2D), call);
	}

	public void GetCountry(string name, OnResLoaded call)
	{
		resLoad("Img/countrys/" + name , typeof(Texture2D), call);
	}
	
	public void GetUIFx(string name, OnResLoaded call)
	{
		resLoad("Fx/ui_fx_/" + name ,typeof(GameObject), call);
	}
	
	public void UnloadUnusedAssets()
	{
		Resources.UnloadUnusedAssets();
	}
	
	
	/// <summary>
	/// Unloads each stored bundle together with the assets loaded from it.
	/// </summary>
	public void UnloadAll()
	{
		UnloadUnusedAssets();
		foreach(AssetBundle item in mBundlsDic.Values)
		{			
			item.Unload(true);
		}
	}
}
