using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Game.FrameWork.Interfaces;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The start's preload (AssetsManager.StartPreLoad) against a resource host of the test's own:
    // the version gate, the registry and the choice between a patch and the built-in resource.
    // The client is 1.0.0.0 on channel "test" with resVersion 0 unless a test says otherwise.
    public class AssetsManagerTests : IDisposable
    {
        // What the resource host answers, by file name; any other name gets 404.
        private Dictionary<string, byte[]> mFiles = new Dictionary<string, byte[]>();
        private List<string> mAsked = new List<string>();
        private HttpListener mListener = new HttpListener();

        private Dictionary<FieldInfo, object> mCommon;
        private NoticeLog mLog = new NoticeLog("pre_load_succ", "client_force_update", "network_error");
        private GameObject mRoot = new GameObject("AssetsManagerTests");
        private ClientInfo mInfo;
        private GameVerStruct mSavedVersion;
        private int mSavedResVersion;
        private string mSavedChannel;
        private AssetsManager mRes;

        public AssetsManagerTests()
        {
            // The preload writes many of Common's fields from the version file: keep them all.
            mCommon = RuleFacade.KeepCommon();
            // A facade of its own, so a game booted in this process hears none of these notices.
            Common.facade = (AppFacade)Activator.CreateInstance(typeof(AppFacade), true);
            Common.facade.RegisterResponder(mLog);

            // The booted game's ClientInfo if there is one (ClientInfo.Instance finds the first).
            mInfo = ClientInfo.Instance;
            if (mInfo == null)
            {
                mInfo = mRoot.AddComponent<ClientInfo>();
            }
            mSavedVersion = new GameVerStruct(mInfo.verpos1, mInfo.verpos2, mInfo.verpos3, mInfo.verpos4);
            mSavedResVersion = mInfo.resVersion;
            mSavedChannel = mInfo.channelId;
            mInfo.verpos1 = 1;
            mInfo.verpos2 = 0;
            mInfo.verpos3 = 0;
            mInfo.verpos4 = 0;
            mInfo.resVersion = 0;
            mInfo.channelId = "test";

            mRes = mRoot.AddComponent<AssetsManager>();

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            mListener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            mListener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            Common.resTxtHost = "http://127.0.0.1:" + port + "/res/";
            Common.resHost = Common.resTxtHost;
        }

        public void Dispose()
        {
            mListener.Close();
            mInfo.verpos1 = mSavedVersion.verpos1;
            mInfo.verpos2 = mSavedVersion.verpos2;
            mInfo.verpos3 = mSavedVersion.verpos3;
            mInfo.verpos4 = mSavedVersion.verpos4;
            mInfo.resVersion = mSavedResVersion;
            mInfo.channelId = mSavedChannel;
            UnityEngine.Object.Destroy(mRoot);
            PlayerLoop.RunFrame();
            RuleFacade.PutBackCommon(mCommon);
        }

        // A version file that differs from the client stops the start with the force update
        // (UpdatePop) before the registry, newer or older alike; with force_update 2 the registry
        // and patches still load and the force update comes after them instead of success. No
        // version file is a network error.
        [Theory]
        [InlineData("1.0.0.0", 0, "pre_load_succ", true)]
        [InlineData("1.0.0.1", 0, "client_force_update", false)]
        [InlineData("0.9.9.9", 0, "client_force_update", false)]
        [InlineData("1.0.0.1", 2, "client_force_update", true)]
        [InlineData(null, 0, "network_error", false)]
        public void VersionFileDecidesWhetherTheStartGoesOn(string remoteVer, int forceUpdate, string notice, bool registryAsked)
        {
            if (remoteVer != null)
            {
                ServeVersionFile(remoteVer, 0, forceUpdate);
                ServeRegistry(remoteVer, 0, remoteVer, 0, "[]");
            }

            mRes.StartPreLoad();

            Assert.Equal(notice, WaitForNotice().Type);
            lock (mAsked)
            {
                Assert.Equal(registryAsked, mAsked.Exists(f => f.StartsWith("registry_")));
            }
        }

        // Each part of the version keeps digits of its own in the mark that names the version,
        // registry and patch files: 1.10.0.0 and 2.0.0.0 ask for different files, and 1.0.11.0
        // marks below 1.1.0.0.
        [Fact]
        public void VersionMarkKeepsEachPartApart()
        {
            Assert.NotEqual(new GameVerStruct("1.10.0.0").ToMarkInt(), new GameVerStruct("2.0.0.0").ToMarkInt());
            Assert.True(new GameVerStruct("1.0.11.0").ToMarkInt() < new GameVerStruct("1.1.0.0").ToMarkInt());
        }

        // A registry whose header names another version or resVer than the version file is refused.
        [Theory]
        [InlineData("1.0.0.1", 0)]
        [InlineData("1.0.0.0", 1)]
        public void RegistryOfAnotherVersionIsRefused(string ver, int resVer)
        {
            ServeVersionFile("1.0.0.0", 0, 0);
            ServeRegistry("1.0.0.0", 0, ver, resVer, "[]");

            mRes.StartPreLoad();

            INotification note = WaitForNotice();
            Assert.Equal("network_error", note.Type);
            Assert.Equal("资源比对发生错误，请稍后重试", note.Body);
        }

        // A registry entry above ClientInfo.resVersion is downloaded as a patch and loaded from it;
        // an entry at or below resVersion, and a resource not in the registry, load from Resources.
        [Fact]
        public void ResourceNewerThanResVersionLoadsFromItsPatch()
        {
            mInfo.resVersion = 1;
            ServeVersionFile("1.0.0.0", 2, 0);
            ServeRegistry("1.0.0.0", 2, "1.0.0.0", 2,
                "[[\"Assets/Resources/CSV/lang\", 2, \"UnityEngine.TextAsset\"], [\"Assets/Resources/CSV/errorCode\", 1, \"UnityEngine.TextAsset\"]]");
            Serve(AssetsManager.PkgName(new GameVerStruct("1.0.0.0").ToMarkInt(), 2), Zip("Assets/Resources/CSV/lang.csv", "id,desc\nx,patched"));
            // The patch download shows its progress on the preload window.
            Common.res = mRes;
            Common.ui = mRoot.AddComponent<UIManager>();
            Common.ui.ShowPreLoadWin();

            mRes.StartPreLoad();

            Assert.Equal("pre_load_succ", WaitForNotice().Type);
            Assert.Equal("id,desc\nx,patched", LoadCsv("lang"));
            Assert.Equal(BuiltInCsv("errorCode"), LoadCsv("errorCode"));
            Assert.Equal(BuiltInCsv("shareDesc"), LoadCsv("shareDesc"));
        }

        // Every key setConfigsFromVerconfig reads, as the server stand-in writes them.
        private void ServeVersionFile(string ver, int resVer, int forceUpdate)
        {
            string json = "{\"ver\":\"" + ver + "\",\"resVer\":" + resVer + ",\"host\":\"127.0.0.1\",\"port\":1," +
                "\"alipay_host\":\"\",\"wpiap\":0,\"iosiap\":0,\"alipay\":0,\"appurl\":\"\",\"update_tip\":\"\"," +
                "\"open_share\":0,\"open_star\":0,\"force_update\":" + forceUpdate + ",\"open_notice\":0," +
                "\"open_weibo\":0,\"auditing\":0,\"phote_quality\":100,\"phote_w\":500,\"phote_small_w\":60," +
                "\"open_store_role\":0,\"phote_team_w\":200,\"download_name\":\"\",\"download_size\":\"\"," +
                "\"access_appid\":0,\"access_bucket\":\"\",\"speak_bucket\":\"\",\"errlog_url\":\"\",\"freq\":5000}";
            Serve(AssetsManager.VerCheckName, Encoding.UTF8.GetBytes(json));
        }

        // The registry the client asks for by the version file's ver and resVer, holding a header
        // ver and resVer of its own and the entries [[path, version, type], ...].
        private void ServeRegistry(string fileVer, int fileResVer, string ver, int resVer, string entries)
        {
            string registry = "[\"" + ver + "\", " + resVer + ", " + entries + "]";
            Serve(AssetsManager.RegistryName(new GameVerStruct(fileVer).ToMarkInt(), fileResVer), Zip("registry", registry));
        }

        private void Serve(string file, byte[] data)
        {
            lock (mFiles)
            {
                mFiles[file] = data;
            }
        }

        private static byte[] Zip(string entry, string text)
        {
            MemoryStream stream = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                {
                    writer.Write(text);
                }
            }
            return stream.ToArray();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = mListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string path = context.Request.Url.AbsolutePath;
                string file = path.Substring(path.LastIndexOf('/') + 1);
                byte[] data;
                lock (mAsked)
                {
                    mAsked.Add(file);
                }
                lock (mFiles)
                {
                    mFiles.TryGetValue(file, out data);
                }
                context.Response.StatusCode = data != null ? 200 : 404;
                if (data != null)
                {
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                context.Response.Close();
            }
        }

        // Frames until the preload sends its one notice.
        private INotification WaitForNotice()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (mLog.notes.Count == 0 && watch.Elapsed.TotalSeconds < 5)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(1);
            }
            return Assert.Single(mLog.notes);
        }

        private string LoadCsv(string name)
        {
            string text = null;
            mRes.GetCSV(name, asset => text = ((TextAsset)asset).text);
            return text;
        }

        private static string BuiltInCsv(string name)
        {
            return ((TextAsset)Resources.Load("CSV/" + name, typeof(TextAsset))).text;
        }
    }
}
