using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The client update the player may skip: a server stand-in of its own started with
    // --ver 2.0.0.0 --optional (force_update 2) for the start's preload (AssetsManager), whose
    // notice GameManager turns into UpdateChoosePop; going on reaches the login, updating asks the
    // Android player for the downloaded APK, which it downloads. Runs before the game boots, on a
    // facade of its own; the Android side answers the boot object GMain.
    public class OptionalUpdateTests : IDisposable
    {
        private Dictionary<FieldInfo, object> mCommon;
        /// <summary>
        /// Read by reflection because RegisterLogCallback replaces the callback, and Dispose must
        /// put back whichever one was there before.
        /// </summary>
        private FieldInfo mLogField = typeof(Application).GetField("s_LogCallback", BindingFlags.NonPublic | BindingFlags.Static);
        private object mSavedLog;
        /// <summary>
        /// Each logged condition lands here; the Android calls can only be checked through these
        /// log lines.
        /// </summary>
        private List<string> mLog = new List<string>();
        /// <summary>
        /// The first test expects exactly one of these, so an early pre_load_succ or network_error
        /// fails it.
        /// </summary>
        private NoticeLog mNotes = new NoticeLog("pre_load_succ", "client_force_update", "network_error");
        private GameObject mRoot = new GameObject("GMain");
        private ClientInfo mInfo;
        private GameVerStruct mSavedVersion;
        private Process mServer;

        public OptionalUpdateTests()
        {
            // Taken before any Common field is changed, so PutBackCommon also undoes the facade,
            // res, ui and host addresses set below.
            mCommon = RuleFacade.KeepCommon();
            mSavedLog = mLogField.GetValue(null);
            Application.RegisterLogCallback((condition, stackTrace, type) => mLog.Add(condition));
            // The constructor is not public; a new facade per test keeps these notices from any
            // booted game.
            Common.facade = (AppFacade)Activator.CreateInstance(typeof(AppFacade), true);
            Common.facade.RegisterResponder(mNotes);

            mInfo = ClientInfo.Instance;
            // With no game booted there may be no ClientInfo; the one added here goes away with
            // mRoot.
            if (mInfo == null)
            {
                mInfo = mRoot.AddComponent<ClientInfo>();
            }
            mSavedVersion = new GameVerStruct(mInfo.verpos1, mInfo.verpos2, mInfo.verpos3, mInfo.verpos4);
            mInfo.verpos1 = 1;
            mInfo.verpos2 = 0;
            mInfo.verpos3 = 0;
            mInfo.verpos4 = 0;
            Common.res = mRoot.AddComponent<AssetsManager>();
            Common.ui = mRoot.AddComponent<UIManager>();
            mRoot.AddComponent<AndroidCallBack>();

            Match ports;
            mServer = GameFixture.StartServer(out ports, "--ver", "2.0.0.0", "--optional");
            // Drains the redirected output so a full pipe cannot block the server process.
            new Thread(() => { while (mServer.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            Common.resTxtHost = "http://127.0.0.1:" + ports.Groups[2].Value + "/res/";
            Common.resHost = Common.resTxtHost;
        }

        public void Dispose()
        {
            // Kill(true) also ends the process's children.
            mServer.Kill(true);
            mServer.Dispose();
            mInfo.verpos1 = mSavedVersion.verpos1;
            mInfo.verpos2 = mSavedVersion.verpos2;
            mInfo.verpos3 = mSavedVersion.verpos3;
            mInfo.verpos4 = mSavedVersion.verpos4;
            // Unity destroys at the end of a frame, so one frame is run before the log callback
            // and fields are put back.
            UnityEngine.Object.Destroy(mRoot);
            PlayerLoop.RunFrame();
            mLogField.SetValue(null, mSavedLog);
            RuleFacade.PutBackCommon(mCommon);
        }

        [Fact]
        public void OptionalUpdateOffersUpdateOrGoOn()
        {
            GameManager manager = (GameManager)Activator.CreateInstance(typeof(GameManager), true);
            Common.res.StartPreLoad();
            // The preload only moves on while frames run.
            runUntil(() => mNotes.notes.Count != 0);
            Assert.Equal("client_force_update", Assert.Single(mNotes.notes).Type);
            UpdateChoosePop pop = UnityEngine.Object.FindObjectOfType<UpdateChoosePop>();
            Assert.NotNull(pop);
            Assert.Equal("Version 2.0.0.0", pop.m_txt_content.text);

            // Calls the click handler directly, as a touch would.
            UIEventListener.Get(pop.m_btn_ok).onClick(pop.m_btn_ok);
            Assert.Contains("AndroidJavaObject com.briraria.briraria.UpdateApkManager.isExistfile(client_2.0.0.0.apk)", mLog);
            Assert.False(Common.ui.IsSysPopupWinOpen(UIWinName.UPDATE_CHOOSE_POP));

            // Sending the notice again reopens the pop so the cancel path runs on the same set-up.
            Common.facade.SendNotification("client_force_update");
            pop = UnityEngine.Object.FindObjectOfType<UpdateChoosePop>();
            // What pre_load_succ starts (the tables) is the booted game's: here only the notice is heard.
            Common.facade.RemoveResponder(manager);
            UIEventListener.Get(pop.m_btn_cancel).onClick(pop.m_btn_cancel);
            Assert.Equal("pre_load_succ", mNotes.notes[mNotes.notes.Count - 1].Type);
        }

        /// <summary>
        /// Gives up after five seconds; done is asked once more so a condition met on the last
        /// frame still passes.
        /// </summary>
        private static bool runUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < 5)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(1);
            }
            return done();
        }

        /// <summary>
        /// Updating: APKLoad names the APK and its size from the version file; its OK has the
        /// Android side download it into Download/, UpdateAPK showing the progress to the end.
        /// </summary>
        [Fact]
        public void UpdateDownloadsTheApk()
        {
            string apk = Path.Combine(Directory.GetCurrentDirectory(), "Download", "client_2.0.0.0.apk");
            // Removed first so only this download can make the file exist.
            File.Delete(apk);
            GameManager manager = (GameManager)Activator.CreateInstance(typeof(GameManager), true);
            Common.res.StartPreLoad();
            UpdateChoosePop pop = null;
            // The assignment inside the lambda keeps the found pop for the steps after.
            Assert.True(runUntil(() => (pop = UnityEngine.Object.FindObjectOfType<UpdateChoosePop>()) != null));
            UIEventListener.Get(pop.m_btn_ok).onClick(pop.m_btn_ok);
            APKLoad load = null;
            Assert.True(runUntil(() => (load = UnityEngine.Object.FindObjectOfType<APKLoad>()) != null));
            Assert.Equal("client_2.0.0.0.apk", load.m_txt_name.text);
            string size = load.m_txt_size.text;
            UIEventListener.Get(load.m_btn_ok).onClick(load.m_btn_ok);
            UpdateAPK progress = null;
            Assert.True(runUntil(() => (progress = UnityEngine.Object.FindObjectOfType<UpdateAPK>()) != null && progress.m_txt_jd.text == "(100/100)" && File.Exists(apk)));
            // The size text is the file's byte count with B, for example 118 bytes shows as
            // "118B".
            Assert.Equal(new FileInfo(apk).Length + "B", size);
            // Taken off the facade before Dispose.
            Common.facade.RemoveResponder(manager);
        }
    }
}
