using UnityEngine;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Linq;

public class MyTools {
    public delegate void CallBack ();

    public static void DestroyChildren(GameObject go) {
        while (go.transform.childCount > 0) {
            Transform _child = go.transform.GetChild(0);
            _child.parent = null;
            UnityEngine.Object.Destroy(_child.gameObject);
        }
    }

    public static void DestroyChildren(Transform tran) {
        DestroyChildren(tran.gameObject);
    }

    public static void Destroy(GameObject go) {
        if (go == null)
            return;
        
        go.transform.parent = null;
        UnityEngine.Object.Destroy(go);
    }

    public static string GetColorbyQuality(int _quality){
        switch(_quality){
            case 1 : return "[CECECE]";
            case 2 : return "[329A37]";
            case 3 : return "[45B6F1]";
            case 4 : return "[D642C3]";
            case 5 : return "[CDB43E]";
            case 6 : return "[FF2424]";
            default: return "[FFFFFF]";
        }
    }
    
    public static string initMsg(string msg) {
        msg = msg.Replace("\n", string.Empty);
        msg = msg.Replace("\t", string.Empty);
        msg = msg.Replace("\r", string.Empty);
        Regex regex = new Regex("\\[[a-fA-F0-9]*\\]");
        Match match = regex.Match(msg);
        for (; match.Success; match = match.NextMatch()) {
            msg = msg.Replace(match.Value, string.Empty);
        }
        return msg;
    }

    public static int BitFieldSet(int target, int idx) {
        return target | 1 << idx;
    }

    public static int BitFieldValue(int target, int idx) {
        return (target >> idx) & 1;
    }

    public static uint BPHash(byte[] bp) {
        uint hash = 0;
        for (int i = 0; i < bp.Length; i++) {
            hash = (hash << 7) ^ bp[i];
        }
        return hash;
    }

    public static int GMT() {
        TimeSpan ts = DateTime.Now - DateTime.Parse("1970-1-1 8:00:00");
        return (int)ts.TotalSeconds;
    }

    /// <summary>
    /// 计算提供List该限制的下一个位置的depth(允许最小值),值=该list下最大的depth + 5
    /// </summary>
    public static int CalculateNextUIPanelDepth(GameObject go) {
        UIPanel[] _panels = go.GetComponentsInChildren<UIPanel>();
        int _maxDepth = 0;
        for (int i = 0; i < _panels.Length; i++) {
            if (_maxDepth <= _panels[i].depth) {
                _maxDepth = _panels[i].depth;
            }
        }
        return _maxDepth + 5;
    }

    public static int AdjustPanelsDepth(GameObject go, int adjustment) {
        UIPanel[] _panels = go.GetComponentsInChildren<UIPanel>();
        int _curPanelDepth = 0;
        int _minDepth = int.MaxValue;   //最小层级为int的最大值
        for (int i = 1; i < _panels.Length; i++) {
            _curPanelDepth = _panels[i].depth + adjustment;
            _panels[i].depth = _panels[i].depth + adjustment;
            _panels[i].sortingOrder = _panels[i].depth;

            if (_minDepth >= _panels[i].depth) {
                _minDepth = _curPanelDepth;
            }
        }

        //返回最小的一个层级
        return _minDepth;
    }

    /// <summary>
    /// 计算下个box的深度
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public static float CalculateNextColliderDepth(GameObject go) {
        BoxCollider[] _area = go.GetComponentsInChildren<BoxCollider>();
        float _minDepth = 1000f;
        for (int i = 0; i < _area.Length; i++) {
            if (_minDepth >= _area[i].center.z) {
                _minDepth = _area[i].center.z;
            }
        }
        return _minDepth - 1f;
    }

    /// <summary>
    /// 重新设置碰撞盒的深度，并且返回最小深度
    /// </summary>
    /// <param name="go">Go.</param>
    /// <param name="adjustment">Adjustment.</param>
    public static float AdjustColliderDepth(GameObject go, float adjustment) {
        BoxCollider[] _area = go.GetComponentsInChildren<BoxCollider>();
        float _curAreaDepth = 0f;
        float _minDepth = float.MaxValue;    //最小深度为浮点类型最大值

        if (_area.Length == 0){
            _minDepth = adjustment;
            return _minDepth;
        }

        for (int i = 0; i < _area.Length; i++) {
            Vector3 v = _area[i].center;
            _curAreaDepth = v.z + adjustment;
            _area[i].center = new Vector3(v.x, v.y, _curAreaDepth);

            if (_minDepth >= _curAreaDepth) {
                _minDepth = _curAreaDepth;
            }
        }

        return _minDepth;
    }

    public static string FormatGridIndex(uint nIndex, int nStrLength = 4) {
        string strSourceIndex = nIndex.ToString();
        string strTargetIndex = strSourceIndex;

        if (strSourceIndex.Length < nStrLength) {
            strTargetIndex = strSourceIndex.PadLeft(nStrLength, '0');
        }

        return strTargetIndex;
    }

    public static string FormatGridIndex(string strSourceIndex, int nStrLength = 4) {
        string strTargetIndex = strSourceIndex;

        if (strSourceIndex.Length < nStrLength) {
            strTargetIndex = strSourceIndex.PadLeft(nStrLength, '0');
        }

        return strTargetIndex;
    }

    public static void SetDepth(GameObject go, int depth) {
        for (int i = 0; i < go.transform.childCount; i++) {
            GameObject item = go.transform.GetChild(i).gameObject;
            UIWidget tmp = item.GetComponent<UIWidget>();
            if (tmp != null)
                tmp.depth += depth;
            if (item.transform.childCount > 0) {
                 SetDepth(item,depth);
            }
        }
    }

    public static void ClearGrid(UIGrid GridObj) {
        int item_count = GridObj.transform.childCount;
        for (int i = 0; i < item_count; i++) {
            Transform _child = GridObj.transform.GetChild(0);
            if (_child) {
                Destroy(_child.gameObject);
            }
        }
        GridObj.Reposition();
        GridObj.repositionNow = true;

    }

    public static void ClearTable(UITable TableObj) {
        int item_count = TableObj.transform.childCount;
        for (int i = 0; i < item_count; i++) {
            Transform _child = TableObj.transform.GetChild(0);
            if (_child) {
                Destroy(_child.gameObject);
            }
        }
        TableObj.Reposition();
        TableObj.repositionNow = true;
    }

    public static int getStringLength(string str) {
        byte[] _bArray = System.Text.Encoding.Unicode.GetBytes(str);
        int _length = 0;
        for (int i = 0; i < _bArray.GetLength(0); i++) {
            if (i % 2 == 0) {
                _length++;
            } else if (_bArray[i] > 0) {
                _length++;
            }
        }
        return _length;
    }
    
    public static DateTime ConvertIntToDatetime(long time) {
        return DateTime.Parse("1970-1-1").AddSeconds(time).ToLocalTime();
    }

    public static string TimeFormat(int time) {
        string timestr = string.Empty;
        TimeSpan ts = new TimeSpan(0,0,time);
        int h = (int)ts.TotalHours;
        int m = ts.Minutes;
        int s = ts.Seconds;
        if (h > 0) {
            timestr += h < 10 ? "0"+h : h.ToString();
            timestr += ":";
        } 
        timestr += m < 10 ? "0"+m : m.ToString();
        timestr += ":";
        timestr += s < 10 ? "0"+s : s.ToString();
        return timestr;
    }
    
    public static string DayFormat(int time) {
        string timestr = string.Empty;
        TimeSpan ts = new TimeSpan(0,0,time);
        
        int d = Mathf.RoundToInt(time*1f/(24f*3600f));
        if (d > 0) {
            return Lang.Get("txt_day_last",d);
        }
        int h = Mathf.RoundToInt(time*1f/(3600f));
        if (h > 0) {
            return Lang.Get("txt_hour_last",h);
        }
        int m = Mathf.RoundToInt(time*1f/60f);
        m = m == 0 ? 1 : m;
        return Lang.Get("txt_min_last",m);
    }
    
    public static string NumFormat(float num) {
        string str = num.ToString();
        if (num > 999999f && num <= 99999999f) {
            str = (num*1f/10000).ToString("F0")+"万";
        } 
        if (num > 99999999f) {
            str = (num*1f/100000000f).ToString("F0")+"亿";
        }
        return str;
    }

    public static string WeightFormat(int weight) {
        string str = weight.ToString()+"克";
        if (weight > 9999 && weight < 9999999) {
            str = (weight*1f/1000).ToString("F0")+"千克";
        }
        if (weight >= 9999999) {
            str = (weight*1f/1000000).ToString("F0")+"吨";
        }
        return str;
    }

    public static void InitEffect(GameObject go_head, int renderqueue = 3001, int scale = 3) {
        GameObject _effect = go_head.transform.FindChild("effect_layer").gameObject;
        Transform scaler = _effect.transform.FindChild("EffectScaler");
        if (scaler != null) {
            ParticleScaler _scaler =  scaler.GetComponent<ParticleScaler>();
            if (_scaler == null) {
                _scaler = scaler.gameObject.AddComponent<ParticleScaler>();
                scaler.gameObject.AddComponent<SkillEffect>().renderQueue = renderqueue;             
            }
            _scaler.particleScale = scale;
        }
        _effect.SetActive(true);
    }

    public static SkeletonDataAsset initSkeletonDataAsset(Material _ml,TextAsset _aa,TextAsset _tt) {

        SkeletonDataAsset at = ScriptableObject.CreateInstance<SkeletonDataAsset>();
        AtlasAsset _atlasAsset = ScriptableObject.CreateInstance<AtlasAsset>();
        _atlasAsset.atlasFile = _aa;
        _atlasAsset.materials = new Material[1];
        _ml.shader = Shader.Find("Spine/Skeleton");
        _atlasAsset.materials[0] = _ml;
        at.skeletonJSON = _tt;
        at.atlasAssets = new AtlasAsset[1];
        at.fromAnimation = new string[0];
        at.toAnimation = new string[0];
        at.duration = new float[0];
        at.atlasAssets[0] = _atlasAsset;
        at.scale = 0.01f;
        return at;
    }

    public static void copyTextTo(string copytext) {
        #if UNITY_ANDROID
        using (AndroidJavaObject jo = new AndroidJavaObject("com.briraria.briraria.AndroidTools", new object[] { })) {
            //将内容复制到剪切板
            jo.Call("copyTextToClipboard", new object[] { copytext });
        }
        #endif
    }

    public static string GetMD5(string myString) {
        UTF8Encoding utf8 = new UTF8Encoding();
        byte[] originalBytes = utf8.GetBytes(myString);  
        byte[] encodedBytes = MD5Core.GetHash(originalBytes);  
        string md5Str = BitConverter.ToString(encodedBytes);  
        md5Str = md5Str.Replace("-",string.Empty).ToLower(); 
        return md5Str; 
    }
    
    public static void openView() {
        #if UNITY_ANDROID
        using (AndroidJavaObject jo = new AndroidJavaObject("com.briraria.briraria.AndroidTools", new object[] { })) {
            jo.Call("JumpToView", new object[] {Common.appStoreUrl});
        }
        #endif
        Application.Quit();
    }

    public static void FileDeleteAll() {
        try {
            DirectoryInfo dir = new DirectoryInfo(Application.persistentDataPath);
            FileInfo[] fileArray = dir.GetFiles();
            foreach (FileInfo file in fileArray) {
                FileDelete(file.FullName);
            }
            
            string filepath = Application.persistentDataPath + "/ImageCache/";
            DirectoryInfo icdir = new DirectoryInfo(filepath);
            FileInfo[] icfileArray = icdir.GetFiles();
            foreach (FileInfo file in icfileArray) {
                FileDelete(file.FullName);
            }
        } catch {
        }
    }

    public static void FileDelete(string url) {
        try {
            if (File.Exists(url)) {
                File.Delete(url);
            }
        } catch {
        }   
    }

    public static bool IsFileExists(string path) {
        bool result = false;
        try {
            result = File.Exists(path);
        } catch {

        }
        return result;
    }

    public static void FileIsFull(string path,int len) {
        try {
            bool needCheck = false;
            int rule = 80*1024*1024;
            if (Common.needCheck >= 50) {
                needCheck = true;
            }
            if (needCheck) {
                DirectoryInfo dir = new DirectoryInfo(path);
                FileInfo[] fileArray = dir.GetFiles();
                List<FileInfo> fileList = new List<FileInfo>();
                //总大小
                float total_size = 0;
                foreach (FileInfo file in fileArray) {

                    fileList.Add(file);
                    total_size += file.Length;
                }
                fileList.Sort(sortTimeDesc);

                for (int i = 0; i < fileList.Count; i++) {
                    FileInfo file = fileList[i];
                    if (total_size < rule) {
                        break; 
                    }
                    FileDelete(file.FullName);
                    //扣掉删掉的文件大小
                    total_size -= file.Length;
                }
                Common.needCheck = 0;
            }
            
            Common.needCheck ++;
            PlayerPrefs.SetInt("imgCheckTimes",Common.needCheck);
        }
        catch {
        }   
    }

    private static int sortTimeDesc(FileInfo f1,FileInfo f2) {
        if (f1.LastAccessTime.Ticks > f2.LastAccessTime.Ticks) {
            return 1;
        } else if (f1.LastAccessTime.Ticks < f2.LastAccessTime.Ticks) {
            return -1;
        }
        return 0;
    }

    public static void FileWrite(string url, byte[] writeArray) {
        try {
            using (FileStream obj_file = new FileStream(url, FileMode.Create)) {
                obj_file.Write(writeArray, 0, writeArray.Length);
                obj_file.Close();
            }
        } catch (Exception e) {
            if (e.Message.Contains("full")) {
                FileDeleteAll();
            }
        }
    }
}

[Serializable]
public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable{
    public void WriteXml(XmlWriter write){
        try {
            if (write != null) {
                XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
                XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

                foreach (KeyValuePair<TKey, TValue> item in this) {
                    write.WriteStartElement("SerializableDictionary");

                    write.WriteStartElement("key");
                    keySerializer.Serialize(write, item.Key);
                    write.WriteEndElement();

                    write.WriteStartElement("value");
                    valueSerializer.Serialize(write, item.Value);
                    write.WriteEndElement();

                    write.WriteEndElement();
                }
            }
        } catch (System.Exception) {

        }
    }

    public void ReadXml(XmlReader reader){
        try {
            if (reader != null) {
                reader.Read();

                XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
                XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

                while (reader.NodeType != XmlNodeType.EndElement) {
                    reader.ReadStartElement("SerializableDictionary");

                    reader.ReadStartElement("key");
                    TKey item_key = (TKey)keySerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    reader.ReadStartElement("value");
                    TValue value = (TValue)valueSerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    reader.ReadEndElement();

                    this.Add(item_key, value);
                    reader.MoveToContent();
                }

                reader.ReadEndElement();
            }
        } catch (System.Exception) {

        }
    }

    public System.Xml.Schema.XmlSchema GetSchema() {
        return null;
    }
}
