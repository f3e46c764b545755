/*
 * Drives the projection pages' view models against the engine's per-area state.
 * ProjectionCtrlViewInfo keeps four ScreenAreaInfo entries, index 0 to 3 for areas A to D: their
 * select flags decide which areas SetDispMode marks active in the engine, UpdateButtonStatus
 * copies each area's user from the engine, and the play buttons send commands for that user.
 * ThumbnailListInfo and UserListViewInfo are checked as collections: removal by reference, the
 * show mode set on add, and name filtering. Engine state carries over between tests, so tests that
 * read areas set or empty them first.
 */
using System.Collections.ObjectModel;
using System.Linq;
using PELNETO.Model.Core;
using PELNETO.ViewModel;
using Xunit;

namespace PELNETO.Tests
{
    /// <summary>
    /// The projection pages' view models: screen areas, thumbnail list and user list.
    /// </summary>
    [Collection("Engine")]
    public class ProjectionTests
    {
        /// <summary>
        /// Reads the active flag of each area, from 0 to NUM_SCREEN_MAX - 1, back from the engine,
        /// so the asserts check what was pushed rather than the view model's copy.
        /// </summary>
        private static bool[] EngineActiveAreas()
        {
            return Enumerable.Range(0, MppApiUserInfo.NUM_SCREEN_MAX).Select(i => MppApiUserInfo.MppApi_GetPrjAreaActive(i)).ToArray();
        }

        /// <summary>
        /// Builds a UserInfo with only its name set, which is all the list tests need.
        /// </summary>
        private static UserInfo User(string name)
        {
            UserInfo user = new UserInfo();
            user.UserName = name;
            return user;
        }

        [Fact]
        public void SelectArea_flags_exactly_one_area_and_falls_back_to_A()
        {
            ProjectionCtrlViewInfo info = new ProjectionCtrlViewInfo();

            // Selecting C (2) sets its flag and clears the other three.
            info.SetSelectArea(2);
            Assert.Equal(new[] { false, false, true, false }, info.SaInfoList.Select(a => a.SelectFlg).ToArray());
            Assert.Equal(2, info.GetSelectArea());

            // 5 is past the last area, so the selection falls back to A (0).
            info.SetSelectArea(5);
            Assert.Equal(new[] { true, false, false, false }, info.SaInfoList.Select(a => a.SelectFlg).ToArray());

            // Flags set from outside: the last flagged area wins, none flagged gives A.
            info.GetScreenAreaInfo(1).SelectFlg = true;
            // A is still flagged from the fallback, so flags 0, 1 and 3 are set and GetSelectArea
            // returns 3, the last of them.
            info.GetScreenAreaInfo(3).SelectFlg = true;
            Assert.Equal(3, info.GetSelectArea());
            // Clears every flag directly, without SetSelectArea.
            foreach (ScreenAreaInfo area in info.SaInfoList)
            {
                area.SelectFlg = false;
            }
            Assert.Equal(0, info.GetSelectArea());
        }

        [Fact]
        public void SetDispMode_pushes_the_active_areas_of_each_split_mode_to_the_engine()
        {
            ProjectionCtrlViewInfo info = new ProjectionCtrlViewInfo();

            // In DISP_MODE_1 only the selected area is active: selecting C gives index 2 alone.
            info.SetSelectArea(2);
            info.SetDispMode(MppApiUserInfo.DISP_MODE_1);
            Assert.Equal(new[] { false, false, true, false }, EngineActiveAreas());

            // In DISP_MODE_2 the areas pair as A with B and C with D: selecting B (1) activates 0
            // and 1, and selecting D (3) activates 2 and 3.
            info.SetSelectArea(1);
            info.SetDispMode(MppApiUserInfo.DISP_MODE_2);
            Assert.Equal(new[] { true, true, false, false }, EngineActiveAreas());

            info.SetSelectArea(3);
            info.SetDispMode(MppApiUserInfo.DISP_MODE_2);
            Assert.Equal(new[] { false, false, true, true }, EngineActiveAreas());

            // DISP_MODE_4 activates all four, whatever is selected.
            info.SetDispMode(MppApiUserInfo.DISP_MODE_4);
            Assert.Equal(new[] { true, true, true, true }, EngineActiveAreas());

            // A split count other than 1, 2 or 4 leaves every area inactive.
            info.SetDispMode(3);
            Assert.Equal(new[] { false, false, false, false }, EngineActiveAreas());
        }

        [Fact]
        public void UpdateButtonStatus_shows_the_user_the_engine_holds_in_each_area()
        {
            // Loads the engine's dummy users so that a user can be read at index 0.
            Assert.True(MppApiUserInfo.MppApi_SetDummyDataUserInfo());
            MppApiUserInfo.USER_INFO stInfo = new MppApiUserInfo.USER_INFO();
            Assert.True(MppApiUserInfo.MppApi_GetOtherUserInfo(0, ref stInfo));
            // Every area is emptied first because an earlier test may have left a user in one.
            for (int i = 0; i < MppApiUserInfo.NUM_SCREEN_MAX; i++)
            {
                MppApiUserInfo.MppApi_SetPrjAreaUserInfoEmpty(i);
            }
            MppApiUserInfo.MppApi_SetPrjAreaUserInfo(1, ref stInfo);
            // The view model is built after the engine state is set, and UpdateButtonStatus copies
            // the name and flags from the engine into each area.
            ProjectionCtrlViewInfo info = new ProjectionCtrlViewInfo();

            info.UpdateButtonStatus();

            ScreenAreaInfo areaB = info.GetScreenAreaInfo(1);
            Assert.Equal(stInfo.m_strUserName, areaB.UserName);
            Assert.True(areaB.IsUser);
            // A user just placed in an area shows as stopped.
            Assert.True(areaB.IsStop);
            Assert.Equal("", info.GetScreenAreaInfo(0).UserName);
            Assert.False(info.GetScreenAreaInfo(0).IsUser);
        }

        [Fact]
        public void Play_button_sets_the_area_user_playing_on_the_connected_projectors()
        {
            // Starts from a disconnected, freshly searched engine, then selects projector 0 and
            // connects, so the play command has a connected projector to reach.
            MppApiNetwork.MppApi_AddCommuCmdDisConnect(false, false);
            MppApiNetwork.MppApi_AddCommuCmdAutoSearch(false);
            Assert.True(MppApiProjectorInfo.MppApi_ChangeSelectProjectorFlg(0));
            Assert.Equal(ErrorCode.ENGINE_ERROR_SUCCESS, MppApiNetwork.MppApi_AddCommuCmdConnect());
            MppApiUserInfo.USER_INFO stInfo = new MppApiUserInfo.USER_INFO();
            Assert.True(MppApiUserInfo.MppApi_GetOtherUserInfo(1, ref stInfo));
            MppApiUserInfo.MppApi_SetPrjAreaUserInfo(2, ref stInfo);
            ProjectionCtrlViewInfo info = new ProjectionCtrlViewInfo();
            ScreenAreaInfo areaC = info.GetScreenAreaInfo(2);

            try
            {
                // Setting IsPlay sends play for area C's user: the engine's status for that user
                // becomes PRJ_PJ_MODE_PLAY, and the sibling IsStop turns false.
                areaC.IsPlay = true;

                Assert.Equal(MppApiUserInfo.PRJ_PJ_MODE_PLAY, MppApiUserInfo.MPP_USER_GetProjectionStatus(ref stInfo));
                Assert.True(areaC.IsPlay);
                Assert.False(areaC.IsStop);

                // The radio button that loses its check sends nothing.
                areaC.IsStop = false;
                Assert.Equal(MppApiUserInfo.PRJ_PJ_MODE_PLAY, MppApiUserInfo.MPP_USER_GetProjectionStatus(ref stInfo));

                // Pause replaces play: the engine status changes to pause and IsPlay clears.
                areaC.IsPause = true;
                Assert.Equal(MppApiUserInfo.PRJ_PJ_MODE_PAUSE, MppApiUserInfo.MPP_USER_GetProjectionStatus(ref stInfo));
                Assert.True(areaC.IsPause);
                Assert.False(areaC.IsPlay);
            }
            finally
            {
                // Disconnects even when an assert fails, so later tests do not start connected.
                MppApiNetwork.MppApi_AddCommuCmdDisConnect(false, false);
            }
        }

        [Fact]
        public void ThumbnailList_adds_and_removes_users_by_reference()
        {
            ThumbnailListInfo list = new ThumbnailListInfo();
            UserInfo a = User("A");
            UserInfo b = User("B");

            list.AddInfo(a);
            list.AddInfo(b);
            list.RemoveInfo(a);
            // A new UserInfo named B is not b, so b stays: removal matches by reference, not by
            // name.
            list.RemoveInfo(User("B"));

            Assert.Equal(new[] { b }, list.userInfos.ToArray());
        }

        [Fact]
        public void ThumbnailList_narrowing_keeps_new_users_hidden()
        {
            // ShowMode 0 is what the thumbnail page's item template collapses.
            Assert.NotEqual(UserInfo.SHOW_MODE.SHOW_MODE_1, AddedUserShowMode(MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_SMALL));
            // Both narrowing-down types, WXGA and XGA, give a new user SHOW_MODE_1, while the
            // small WXGA type gives another mode.
            Assert.Equal(UserInfo.SHOW_MODE.SHOW_MODE_1, AddedUserShowMode(MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NARROWING_DOWN));
            Assert.Equal(UserInfo.SHOW_MODE.SHOW_MODE_1, AddedUserShowMode(MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_XGA_NARROWING_DOWN));
        }

        /// <summary>
        /// Builds a fresh list of the given type, adds one user and returns the show mode AddInfo
        /// set on that same object.
        /// </summary>
        private static int AddedUserShowMode(MppApiUserInfo.THUMBNAIL_LIST_TYPE eType)
        {
            ThumbnailListInfo list = new ThumbnailListInfo();
            list.Initialize(eType);
            UserInfo user = User("new");
            list.AddInfo(user);
            return user.ShowMode;
        }

        [Fact]
        public void UserSearch_matches_a_trimmed_text_anywhere_in_the_name_ignoring_case()
        {
            ObservableCollection<UserInfo> master = new ObservableCollection<UserInfo> { User("Alice"), User("bob"), User("Carol") };
            UserListViewInfo info = new UserListViewInfo();

            // The text is trimmed to "o" and matched anywhere in the name, ignoring case: bob and
            // Carol hold an o and Alice does not, and the master order is kept.
            info.UserSearch(ref master, " o ");
            Assert.Equal(new[] { "bob", "Carol" }, info.UserInfos.Select(u => u.UserName).ToArray());

            // "LI" matches the "li" in Alice regardless of case.
            info.UserSearch(ref master, "LI");
            Assert.Equal(new[] { "Alice" }, info.UserInfos.Select(u => u.UserName).ToArray());

            // The filter stays in force when the master list changes.
            master.Add(User("Eli"));
            // Update applies the last search text, "LI", to the changed master, so Eli matches and
            // follows Alice.
            info.Update(ref master);
            Assert.Equal(new[] { "Alice", "Eli" }, info.UserInfos.Select(u => u.UserName).ToArray());

            // An empty text matches every entry, so all four users come back.
            info.UserSearch(ref master, "");
            Assert.Equal(4, info.UserInfos.Count);
        }
    }
}
