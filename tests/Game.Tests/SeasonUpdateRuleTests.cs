using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The client update (GameManager): UpdatePop's button asks the Android player for a downloaded
    // APK; its answers, which no stand-in sends, open the download window and its progress, whose
    // button asks the Android player to download the address the version file gave.
    public class SeasonUpdateRuleTests : IDisposable
    {
        private Dictionary<FieldInfo, object> mCommon;
        private FieldInfo mLogField = typeof(Application).GetField("s_LogCallback", BindingFlags.NonPublic | BindingFlags.Static);
        private object mSavedLog;
        private List<string> mLog = new List<string>();
        private GameObject mRoot = new GameObject("SeasonUpdateRuleTests");

        public SeasonUpdateRuleTests()
        {
            mCommon = RuleFacade.KeepCommon();
            mSavedLog = mLogField.GetValue(null);
            Application.RegisterLogCallback((condition, stackTrace, type) => mLog.Add(condition));
            // A facade of its own, so a game booted in this process hears none of these notices.
            Common.facade = (AppFacade)Activator.CreateInstance(typeof(AppFacade), true);
            Common.res = mRoot.AddComponent<AssetsManager>();
            Common.ui = mRoot.AddComponent<UIManager>();
        }

        public void Dispose()
        {
            UnityEngine.Object.Destroy(mRoot);
            PlayerLoop.RunFrame();
            mLogField.SetValue(null, mSavedLog);
            RuleFacade.PutBackCommon(mCommon);
        }

        private static T Open<T>() where T : Component
        {
            T win = UnityEngine.Object.FindObjectOfType<T>();
            Assert.NotNull(win);
            return win;
        }

        [Fact]
        public void ForcedUpdateAsksForTheApkThenDownloadsTheVersionFilesAddressWithProgress()
        {
            Common.appStoreUrl = "http://127.0.0.1:1/";
            Common.downloadName = "client_2.0.0.0.apk";
            Common.downloadSize = "118B";
            Common.isShowUpdate = 1;
            Common.client_force_update = "Version 2.0.0.0";
            Activator.CreateInstance(typeof(GameManager), true);

            Common.facade.SendNotification("client_force_update");
            UpdatePop pop = Open<UpdatePop>();
            Assert.Equal("Version 2.0.0.0", pop.m_txt_content.text);
            UIEventListener.Get(pop.m_btn_ok).onClick(pop.m_btn_ok);
            Assert.Contains("AndroidJavaObject com.briraria.briraria.UpdateApkManager.isExistfile(client_2.0.0.0.apk)", mLog);

            // The Android player answers that no downloaded APK is there.

            Common.facade.SendNotification("gm_show_upload_apk", "false");
            APKLoad load = Open<APKLoad>();
            Assert.Equal("client_2.0.0.0.apk", load.m_txt_name.text);
            Assert.Equal("118B", load.m_txt_size.text);
            UIEventListener.Get(load.m_btn_ok).onClick(load.m_btn_ok);
            Assert.Contains("AndroidJavaObject com.briraria.briraria.UpdateApkManager.upToDateAPK(http://127.0.0.1:1/, client_2.0.0.0.apk, true)", mLog);
            Assert.False(Common.ui.IsSysPopupWinOpen("UI/Common/APKLoad"));

            Common.facade.SendNotification("gm_upload_apk_progress", "37");
            Common.facade.SendNotification("gm_upload_apk_progress", "38");
            Assert.Equal("(38/100)", Open<UpdateAPK>().m_txt_jd.text);
        }
    }
}
