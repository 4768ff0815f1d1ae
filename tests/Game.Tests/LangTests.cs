/*
 * Checks Lang.Get's lookup order against StaticDataModel.mLangDic, a table the whole process
 * shares. Each test copies the table first and puts it back in finally, so other tests see the
 * same entries. Within a test the table is emptied to reach the built-in texts, one key is filled
 * to show that the table wins, and an unknown key is passed to see it come back unchanged.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    public class LangTests
    {
        // lang.csv's table (StaticDataModel.mLangDic) first, then the built-in text, then the key.
        [Fact]
        public void GetLooksInTheLangTableThenTheBuiltInTextsThenGivesTheKey()
        {
            // This must be a copy and not a reference, because the next lines clear this same
            // dictionary; only a copy keeps the entries for Restore.
            Dictionary<string, string> saved = new Dictionary<string, string>(StaticDataModel.mLangDic);
            try
            {
                StaticDataModel.mLangDic.Clear();
                Assert.Equal("确定", Lang.Get(Lang.txt_btn_ok));

                StaticDataModel.mLangDic[Lang.txt_btn_ok] = "OK";
                Assert.Equal("OK", Lang.Get(Lang.txt_btn_ok));

                Assert.Equal("no_such_text", Lang.Get("no_such_text"));
            }
            finally
            {
                Restore(saved);
            }
        }

        // With arguments the text found, from either table, is formatted with them; a key no table
        // holds comes back as it is.
        [Fact]
        public void GetWithArgumentsFillsTheTextFound()
        {
            Dictionary<string, string> saved = new Dictionary<string, string>(StaticDataModel.mLangDic);
            try
            {
                StaticDataModel.mLangDic.Clear();
                Assert.Equal("消耗10钻石购买500金币", Lang.Get(Lang.m_coin_cost_tip, 10, 500));

                StaticDataModel.mLangDic[Lang.m_coin_cost_tip] = "{1} coins for {0}";
                Assert.Equal("500 coins for 10", Lang.Get(Lang.m_coin_cost_tip, 10, 500));

                // The key comes back still holding {0}, so a key that no table has is not
                // formatted with the arguments.
                Assert.Equal("no_such_text_{0}", Lang.Get("no_such_text_{0}", 7));
            }
            finally
            {
                Restore(saved);
            }
        }

        /// <summary>
        /// Empties the shared table before adding the copy back, so keys a test added are dropped
        /// and Add never meets a duplicate key.
        /// </summary>
        private static void Restore(Dictionary<string, string> saved)
        {
            StaticDataModel.mLangDic.Clear();
            foreach (KeyValuePair<string, string> pair in saved)
            {
                StaticDataModel.mLangDic.Add(pair.Key, pair.Value);
            }
        }
    }
}
