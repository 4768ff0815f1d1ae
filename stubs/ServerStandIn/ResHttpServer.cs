// Stands in for the game server's resource host: version file, registry and patch bundles, error-log sink,
// IP lookup; and for the cloud storage of the players' photos and team logos.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

/// <summary>
/// Answers by file name, whatever folder the client puts before it (Common.resTxtHost and
/// Common.resHost both point at http://127.0.0.1:&lt;port&gt;/res/):
/// clientver_android-&lt;channel&gt;_&lt;mark&gt;.txt, registry_android_&lt;mark&gt;_&lt;resVer&gt;.pkg,
/// pkg_android_&lt;mark&gt;_&lt;resVer&gt;.pkg, client_&lt;ver&gt;.apk with --ver, and a POST to /bug
/// (Common.errLogUrl) is printed; getIpInfo.php?ip= is the IP lookup (IpLookup). The cloud storage: a POST to upload/&lt;fileId&gt; (the phone's
/// picker, AndroidTools) keeps an image under that file id, answered with the JSON the client
/// reads (code, message, data.download_url, data.fileid), and img/&lt;fileId&gt; serves it
/// (AsyncImageDownload).
/// The version reported is the one the client's file name carries, unless --ver gave one.
/// </summary>
public class ResHttpServer
{
    // The resource version of every file in the patch folder; the client's ClientInfo.resVersion must be below it.
    public const int PatchResVersion = 1;

    private HttpListener mListener = new HttpListener();
    private int mHttpPort;
    private int mTcpPort;
    private string mPatchFolder;
    private string mVersion;
    // With --ver, the version file's force_update: 1 forced (the default), 2 the player may skip
    // it (--optional), 0 a notice whose only button quits (--no-download).
    private int mForceUpdate;
    // The cloud storage's images by file id (the serve loop's thread alone uses it).
    private Dictionary<string, byte[]> mImages = new Dictionary<string, byte[]>();

    public ResHttpServer(int httpPort, int tcpPort, string patchFolder, string version, int forceUpdate)
    {
        mHttpPort = httpPort;
        mTcpPort = tcpPort;
        mPatchFolder = patchFolder;
        mVersion = version;
        mForceUpdate = forceUpdate;
        mListener.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
    }

    public void Start()
    {
        mListener.Start();
        new Thread(ServeLoop) { IsBackground = true }.Start();
    }

    private void ServeLoop()
    {
        while (true)
        {
            HttpListenerContext context = mListener.GetContext();
            try
            {
                Serve(context);
            }
            catch (Exception e)
            {
                Console.WriteLine("http error " + context.Request.Url + ": " + e.Message);
                context.Response.StatusCode = 500;
                context.Response.Close();
            }
        }
    }

    private void Serve(HttpListenerContext context)
    {
        HttpListenerRequest request = context.Request;
        string path = request.Url.AbsolutePath;
        string file = path.Substring(path.LastIndexOf('/') + 1);
        Console.WriteLine("http " + request.HttpMethod + " " + path);

        if (request.HttpMethod == "POST" && file == "bug")
        {
            PrintErrorLog(request);
            Answer(context, 200, Encoding.UTF8.GetBytes("ok"));
        }
        else if (request.HttpMethod == "POST" && path.Contains("/upload/"))
        {
            Answer(context, 200, Encoding.UTF8.GetBytes(Upload(file, request)));
        }
        else if (path.Contains("/img/") && mImages.ContainsKey(file))
        {
            Answer(context, 200, mImages[file]);
        }
        else if (file.StartsWith("clientver_android-") && file.EndsWith(".txt"))
        {
            Answer(context, 200, Encoding.UTF8.GetBytes(VersionJson(LastNumber(file, 0))));
        }
        else if (file.StartsWith("registry_android_") && file.EndsWith(".pkg"))
        {
            Answer(context, 200, RegistryBundle(LastNumber(file, 1)));
        }
        else if (mVersion != null && file == ApkName())
        {
            Answer(context, 200, Apk());
        }
        else if (file.StartsWith("pkg_android_") && file.EndsWith(".pkg") && LastNumber(file, 0) == PatchResVersion && PatchFiles().Count > 0)
        {
            Answer(context, 200, PatchBundle());
        }
        else if (file == "getIpInfo.php")
        {
            // GetIPInfo's lookup (its ipUrl points here): the address's country and city.
            Answer(context, 200, Encoding.UTF8.GetBytes(IpLookup.Json(request.QueryString["ip"])));
        }
        else if (file == "notice.html" || file == "adnotice.html")
        {
            // The news page NoticePop opens in its web view (the time the client appends is a cache breaker).
            Answer(context, 200, Encoding.UTF8.GetBytes("<html><body><h3>News</h3><p>The stand-in server is up. Be kind in chat.</p></body></html>"));
        }
        else
        {
            Answer(context, 404, Encoding.UTF8.GetBytes("not found"));
        }
    }

    private static void Answer(HttpListenerContext context, int status, byte[] data)
    {
        context.Response.StatusCode = status;
        context.Response.ContentLength64 = data.Length;
        context.Response.OutputStream.Write(data, 0, data.Length);
        context.Response.Close();
    }

    /// <summary>
    /// The number before the extension (back 0) or the one before it (back 1), "_" separated:
    /// registry_android_1000000_1.pkg gives 1 and 1000000.
    /// </summary>
    private static int LastNumber(string file, int back)
    {
        string[] parts = file.Substring(0, file.LastIndexOf('.')).Split('_');
        return int.Parse(parts[parts.Length - 1 - back]);
    }

    /// <summary>
    /// The client names its version as GameVerStruct.ToMarkInt (v4 + v3*100 + v2*10000 + v1*1000000);
    /// read back the same way, e.g. 1000000 gives "1.0.0.0".
    /// </summary>
    private string VersionOf(int mark)
    {
        if (mVersion != null)
        {
            return mVersion;
        }
        return (mark / 1000000) + "." + (mark % 1000000 / 10000) + "." + (mark % 10000 / 100) + "." + (mark % 100);
    }

    private int ResVersion()
    {
        return PatchFiles().Count > 0 ? PatchResVersion : 0;
    }

    /// <summary>Every key AssetsManager.setConfigsFromVerconfig reads, with the type it casts to.</summary>
    private string VersionJson(int mark)
    {
        string self = "http://127.0.0.1:" + mHttpPort + "/";
        Dictionary<string, object> json = new Dictionary<string, object>();
        json["ver"] = VersionOf(mark);
        json["resVer"] = ResVersion();
        json["host"] = "127.0.0.1";
        json["port"] = mTcpPort;
        json["alipay_host"] = self + "pay?";
        json["wpiap"] = 0;
        json["iosiap"] = 0;
        json["alipay"] = 1;
        json["appurl"] = self;
        json["update_tip"] = mVersion == null ? "" : "Version " + mVersion;
        // Every feature the client hides when the server turns it off is on here.
        json["open_share"] = 1;
        json["open_star"] = 1;
        // Another version (--ver) is a forced update: UpdatePop with its update button; with
        // --optional an update the player may skip: UpdateChoosePop, update or go on; with
        // --no-download UpdatePop with its cancel button alone, which quits.
        json["force_update"] = mVersion == null ? 0 : mForceUpdate;
        json["open_notice"] = 1;
        json["open_weibo"] = 1;
        json["auditing"] = 0;
        json["phote_quality"] = 100;
        json["phote_w"] = 500;
        json["phote_small_w"] = 60;
        json["open_store_role"] = 1;
        json["phote_team_w"] = 200;
        json["download_name"] = mVersion == null ? "" : ApkName();
        json["download_size"] = mVersion == null ? "" : Apk().Length + "B";
        json["access_appid"] = 0;
        json["access_bucket"] = "";
        json["speak_bucket"] = "";
        json["errlog_url"] = self + "bug?";
        json["freq"] = 5000;
        return JsonSerializer.Serialize(json);
    }

    /// <summary>The new client's package, served at appurl + download_name with --ver.</summary>
    private string ApkName()
    {
        return "client_" + mVersion + ".apk";
    }

    /// <summary>An APK is a zip: this one holds only the entry "version" with the version's text.</summary>
    private byte[] Apk()
    {
        Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
        entries["version"] = Encoding.UTF8.GetBytes(mVersion);
        return Zip(entries);
    }

    /// <summary>
    /// A zip holding the entry "registry": ["a.b.c.d", resVer, [[clearPath, version, type], ...]],
    /// as AssetsManager.ParseRegistry reads it; one line per patch file.
    /// </summary>
    private byte[] RegistryBundle(int mark)
    {
        List<object> reses = new List<object>();
        foreach (string rel in PatchFiles())
        {
            string clearPath = "Assets/Resources/" + rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
            reses.Add(new object[] { clearPath, PatchResVersion, AssetType(rel) });
        }
        string registry = JsonSerializer.Serialize(new object[] { VersionOf(mark), ResVersion(), reses });
        Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
        entries["registry"] = Encoding.UTF8.GetBytes(registry);
        return Zip(entries);
    }

    /// <summary>A zip with each patch file as an entry named Assets/Resources/&lt;relative path&gt;.</summary>
    private byte[] PatchBundle()
    {
        Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
        foreach (string rel in PatchFiles())
        {
            entries["Assets/Resources/" + rel] = File.ReadAllBytes(Path.Combine(mPatchFolder, rel));
        }
        return Zip(entries);
    }

    /// <summary>Paths relative to the patch folder with "/" separators, sorted; empty without a folder.</summary>
    private List<string> PatchFiles()
    {
        List<string> files = new List<string>();
        if (mPatchFolder == null || !Directory.Exists(mPatchFolder))
        {
            return files;
        }
        foreach (string full in Directory.GetFiles(mPatchFolder, "*", SearchOption.AllDirectories))
        {
            files.Add(Path.GetRelativePath(mPatchFolder, full).Replace('\\', '/'));
        }
        files.Sort(StringComparer.Ordinal);
        return files;
    }

    /// <summary>The type name AssetsManager._resLoad keys a resource by (System.Type.ToString()).</summary>
    private static string AssetType(string rel)
    {
        switch (Path.GetExtension(rel).ToLowerInvariant())
        {
            case ".png":
            case ".jpg":
            case ".jpeg":
            case ".tga":
                return "UnityEngine.Texture2D";
            case ".prefab":
                return "UnityEngine.GameObject";
            case ".mat":
                return "UnityEngine.Material";
            case ".wav":
            case ".mp3":
            case ".ogg":
                return "UnityEngine.AudioClip";
            default:
                return "UnityEngine.TextAsset";
        }
    }

    private static byte[] Zip(Dictionary<string, byte[]> entries)
    {
        MemoryStream stream = new MemoryStream();
        using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
        {
            foreach (KeyValuePair<string, byte[]> entry in entries)
            {
                using (Stream s = zip.CreateEntry(entry.Key).Open())
                {
                    s.Write(entry.Value, 0, entry.Value.Length);
                }
            }
        }
        return stream.ToArray();
    }

    /// <summary>
    /// Keeps the body under fileId when it is an image (PNG, JPEG or GIF by its first bytes);
    /// another file gets code -1 and a message, with no data, and is not kept.
    /// </summary>
    private string Upload(string fileId, HttpListenerRequest request)
    {
        MemoryStream body = new MemoryStream();
        request.InputStream.CopyTo(body);
        byte[] data = body.ToArray();
        string head = Encoding.Latin1.GetString(data, 0, Math.Min(data.Length, 4));
        bool image = head == "\u0089PNG" || head == "GIF8" || head.StartsWith("\u00FF\u00D8\u00FF");
        Console.WriteLine("upload " + fileId + " " + data.Length + " bytes" + (image ? "" : ", not an image"));
        Dictionary<string, object> reply = new Dictionary<string, object>();
        reply["code"] = image ? 0 : -1;
        reply["message"] = image ? "SUCCESS" : "not an image";
        if (image)
        {
            reply["data"] = new Dictionary<string, string>
            {
                { "download_url", "http://127.0.0.1:" + mHttpPort + "/res/img/" + fileId },
                { "fileid", fileId },
            };
            mImages[fileId] = data;
        }
        return JsonSerializer.Serialize(reply);
    }

    /// <summary>ErrorLogHandle and GameManager post roleId, version, content and platfrom.</summary>
    private static void PrintErrorLog(HttpListenerRequest request)
    {
        string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
        if (request.ContentType != null && request.ContentType.StartsWith("application/x-www-form-urlencoded"))
        {
            System.Collections.Specialized.NameValueCollection form = HttpUtility.ParseQueryString(body);
            StringBuilder line = new StringBuilder("errlog");
            foreach (string key in form.AllKeys)
            {
                // One line per entry: the stack trace's line breaks are written as \n.
                line.Append(" " + key + "=" + form[key].Replace("\r", "").Replace("\n", "\\n"));
            }
            Console.WriteLine(line.ToString());
        }
        else
        {
            Console.WriteLine("errlog " + body);
        }
    }
}
