using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The jobs, each through the touches a person uses, run in the order of their names on the
    /// one booted game: each starts and ends on MainUIWin. One file a job (partial class).
    /// </summary>
    [Collection("Game")]
    [TestCaseOrderer("Game.Tests.ByNameOrderer", "Game.Tests")]
    public partial class JobTests
    {
        private readonly GameHost host;
        private readonly GameFixture game;

        public JobTests(GameFixture game)
        {
            host = game.host;
            this.game = game;
        }

        string inputValue(string name)
        {
            GameObject go = host.Find(name);
            return go == null ? null : go.GetComponent<UIInput>().value;
        }

        string labelText(string path)
        {
            GameObject go = host.Find(path);
            return go == null ? null : go.GetComponent<UILabel>().text;
        }

        /// <summary>The sprites of the shown stars list0, list1, … under path, in order ("star_1 star_0").</summary>
        string stars(string path, string list)
        {
            string shown = string.Empty;
            GameObject star;
            for (int i = 0; (star = host.Find(path + "/" + list + i)) != null; i++)
            {
                shown += " " + star.GetComponent<UISprite>().spriteName;
            }
            return shown.Trim();
        }

        /// <summary>The tab under grid (a window's tabs share one prefab) titled with the text of key.</summary>
        GameObject tabTitled(string grid, string key)
        {
            foreach (Transform tab in host.Find(grid).transform)
            {
                if (tab.Find("m_txt_title").GetComponent<UILabel>().text == Lang.Get(key))
                {
                    return tab.gameObject;
                }
            }
            return null;
        }

        /// <summary>The place (1 up) of the row of the grid whose m_txt_name is nick; 0 for none.</summary>
        int rankPlace(string gridPath, string nick)
        {
            GameObject grid = host.Find(gridPath);
            for (int i = 0; grid != null && i < grid.transform.childCount; i++)
            {
                if (grid.transform.GetChild(i).Find("m_txt_name").GetComponent<UILabel>().text == nick)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>Whether a line the stand-in printed matches.</summary>
        bool serverLine(System.Func<string, bool> match)
        {
            lock (game.serverLines)
            {
                return game.serverLines.Any(match);
            }
        }

        /// <summary>
        /// Start-up, preload and version check, static data, login and create role on a new device;
        /// the system notice shows once.
        /// </summary>
        [Fact]
        public void Job01StartUpNewDeviceTypesNicknameAndReachesMainUIWin()
        {
            Assert.True(host.RunUntil(() => !string.IsNullOrEmpty(inputValue("LoginWin/m_input_nick")), 30), host.Show());
            // Login presses within a second of the window showing are ignored.
            host.RunFor(1.1f);

            host.Type("LoginWin/m_input_nick", string.Empty);
            host.Click("LoginWin/m_btn_login");
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("nick_none_tip")), 5), host.Show());

            host.Type("LoginWin/m_input_nick", "Zed");
            host.Click("LoginWin/m_btn_login");
            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_nick") == "Zed", 20), host.Show());
            // A new role has not had the system notice: its state bit (19) opens it.
            Assert.True(host.RunUntil(() => labelText("SendNoticePop/m_txt_desc") == "The stand-in server is up. Be kind in chat.", 5), host.Show());
            host.Click("SendNoticePop/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("SendNoticePop") == null, 5), host.Show());
        }
    }
}
