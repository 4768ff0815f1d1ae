using System.IO;
using System.Linq;
using com.briraria.briraria;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Photo wall: the own card's add slot opens the phone's picker; two pictures picked in turn
        /// go to the cloud stand-in and both show; one becomes the head, the other is deleted; a
        /// file that is no image gets the upload's error tip.
        /// </summary>
        [Fact]
        public void Job22PhotoWallTwoPickedOneMadeTheHeadTheOtherDeleted()
        {
            string png = Path.Combine(Path.GetTempPath(), "photo.png");
            File.WriteAllBytes(png, new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 });
            string txt = Path.Combine(Path.GetTempPath(), "photo.txt");
            File.WriteAllText(txt, "no image");
            InfoModel info = (InfoModel)Common.facade.RetrieveModel("InfoModel");

            host.Click("NavigationWin/m_btn_info");
            Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_name") == info.selfRoleVO.nick, 5), host.Show());
            host.Click(tabTitled("SocialUIWin/m_tab_grid", "m_social_photo_tip"));
            for (int n = 1; n <= 2; n++)
            {
                // The add slot follows the photos.
                Assert.True(host.RunUntil(() => host.Click("PhotoAlbumUIWin/m_head_grid/PhotoItem#" + n), 5), host.Show());
                Assert.True(host.RunUntil(() => AndroidTools.Pick(png), 5), host.Show());
                Assert.True(host.RunUntil(() => photosShown() == n, 5), host.Show());
            }
            string second = info.roleInfoVOSelect.photoLists[1].diyPhotoId;
            host.Click("PhotoAlbumUIWin/m_btn_set");
            Assert.True(host.RunUntil(() => info.selfRoleVO.diyHeadId == second, 5), host.Show());
            host.Click("PhotoAlbumUIWin/m_head_grid/PhotoItem");
            host.Click("PhotoAlbumUIWin/m_btn_del");
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => photosShown() == 1, 5), host.Show());
            Assert.Equal(second, info.roleInfoVOSelect.photoLists[0].diyPhotoId);

            host.Click("PhotoAlbumUIWin/m_head_grid/PhotoItem#2");
            Assert.True(host.RunUntil(() => AndroidTools.Pick(txt), 5), host.Show());
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_upload_img_fail") + ":not an image"), 5), host.Show());
            Assert.Equal(1, photosShown());
            Assert.Equal(string.Empty, info.uploadFileId);
            host.Click("SocialUIWin/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("SocialUIWin") == null && host.Find("MainUIWin") != null, 5), host.Show());
        }

        /// <summary>Photos on the wall whose picture came from the cloud stand-in.</summary>
        int photosShown()
        {
            UnityEngine.GameObject grid = host.Find("PhotoAlbumUIWin/m_head_grid");
            return grid == null ? 0 : grid.GetComponentsInChildren<PhotoItem>().Count(p => p.vo != null && p.m_t_avatar.mainTexture != null);
        }
    }
}
