/*
 * Tests SearchProjectorListInfo against the engine's projector list. Update copies the engine's
 * shown list into pjInfos, SpecifiedSearch sends a typed address and records it in searchHistory,
 * and Connect sets the engine's select flags to the chosen rows and then connects. The constructor
 * and Dispose disconnect around each test, and the constructor also clears the list, runs an auto
 * search and clears every select flag. Each test therefore starts from the same engine state.
 */
using System;
using System.Linq;
using PELNETO.Model.Core;
using PELNETO.ViewModel;
using Xunit;

namespace PELNETO.Tests
{
    /// <summary>
    /// The search page's projector list (SearchProjectorListInfo), driven as PageMainGroupSearch
    /// drives it: refreshed on the engine's list messages, Connect with the rows the user chose.
    /// </summary>
    [Collection("Engine")]
    public class SearchListTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh list while engine
        /// state carries over.
        /// </summary>
        private readonly SearchProjectorListInfo list = new SearchProjectorListInfo();

        public SearchListTests()
        {
            // No connection, no selection, the stand-in's projectors found.
            MppApiNetwork.MppApi_AddCommuCmdDisConnect(false, false);
            MppApiProjectorInfo.MppApi_ClearAllProjectorList();
            MppApiNetwork.MppApi_AddCommuCmdAutoSearch();
            // The select flag only toggles, so each flag that is set is flipped once to clear it
            // and unset ones are left alone.
            for (int i = 0; i < MppApiProjectorInfo.MppApi_GetProjectorInfoCount(); i++)
            {
                if (MppApiProjectorInfo.MppApi_IsSelectProjectorFlg(i))
                {
                    MppApiProjectorInfo.MppApi_ChangeSelectProjectorFlg(i);
                }
            }
        }

        public void Dispose()
        {
            MppApiNetwork.MppApi_AddCommuCmdDisConnect(false, false);
        }

        private static bool IsConnected()
        {
            // Compares the engine's status, as an int, with the connected value of the enum.
            return (int)MppApiNetwork._e_connect_status.connect_connected == MppApiNetwork.MppApi_GetConnectStatus();
        }

        [Fact]
        public void SearchListsTheFoundProjectorsAndConnectConnectsTheChosenOne()
        {
            MppApiNetwork.MppApi_AddCommuCmdAutoSearch();
            list.Update();

            int count = MppApiProjectorInfo.MppApi_GetShowProjListCount();
            // At least two rows are needed because the row at index 1 is connected below.
            Assert.True(count >= 2);
            Assert.Equal(count, list.pjInfos.Count);
            for (int i = 0; i < count; i++)
            {
                // Row i must describe the projector that shown-list index i maps to, so shown
                // order can differ from engine order.
                Assert.True(list.pjInfos[i].IsEqualInfo(MppApiProjectorInfo.MppApi_GetProjectorIndexFromShowProjListIndex(i)));
            }

            // Connecting with only row 1 must leave a single projector selected, and that
            // projector must be row 1's.
            Assert.True(list.Connect(new[] { list.pjInfos[1] }));

            Assert.True(IsConnected());
            Assert.Equal(1, MppApiProjectorInfo.MppApi_GetSelectProjectorCount());
            Assert.True(list.pjInfos[1].IsEqualInfo(MppApiProjectorInfo.MppApi_GetProjectorIndexFromSelectProjListIndex(0)));
        }

        [Fact]
        public void SpecifiedSearchFindsTheTypedAddressAndPutsItFirstInTheHistory()
        {
            MppApiNetwork.MppApi_AddCommuCmdAutoSearch();
            list.Update();
            // Takes the address of a listed projector so the specified search has something to
            // find.
            string strAddr = list.pjInfos[1].IpAddr;
            MppApiEnvironment.MppApi_SetPrjSearchHistory("", true);

            // An empty box sends nothing.
            Assert.False(list.SpecifiedSearch(""));
            // An empty text adds nothing to the history.
            Assert.Empty(list.searchHistory);

            Assert.True(list.SpecifiedSearch(strAddr));
            list.Update();
            // After the specified search, the next Update lists only the projector at the typed
            // address, and that address is the only history entry.
            Assert.Equal(strAddr, Assert.Single(list.pjInfos).IpAddr);
            Assert.Equal(new[] { strAddr }, list.searchHistory);
        }

        [Fact]
        public void RefreshKeepsTheListedRecordsAndDropsTheOnesTheEngineCleared()
        {
            list.Update();
            ProjectorInfo[] before = list.pjInfos.ToArray();

            list.Update();
            // The same records stay, so the rows the user selected stay selected.
            Assert.Equal(before, list.pjInfos.ToArray());

            // Clearing the engine's list makes the next Update empty pjInfos as well.
            MppApiProjectorInfo.MppApi_ClearAllProjectorList();
            list.Update();
            Assert.Empty(list.pjInfos);
        }

        [Fact]
        public void ConnectSelectsExactlyTheChosenProjectorsAndNothingChosenConnectsNothing()
        {
            list.Update();
            // The engine's flag only toggles: one already set must not be flipped off when chosen
            // again, and one set but not chosen must be cleared.
            MppApiProjectorInfo.MppApi_ChangeSelectProjectorFlg(0);

            // An empty choice returns false, does not connect, and still clears the flag set above
            // on projector 0.
            Assert.False(list.Connect(new ProjectorInfo[0]));
            Assert.False(IsConnected());
            Assert.Equal(0, MppApiProjectorInfo.MppApi_GetSelectProjectorCount());

            // Sets flags 0 and 1 again so that Connect meets a chosen row already flagged and an
            // unchosen row flagged.
            MppApiProjectorInfo.MppApi_ChangeSelectProjectorFlg(0);
            MppApiProjectorInfo.MppApi_ChangeSelectProjectorFlg(1);
            Assert.True(list.Connect(new[] { list.pjInfos[0], list.pjInfos[2] }));

            Assert.True(IsConnected());
            Assert.True(MppApiProjectorInfo.MppApi_IsSelectProjectorFlg(0));
            Assert.False(MppApiProjectorInfo.MppApi_IsSelectProjectorFlg(1));
            Assert.True(MppApiProjectorInfo.MppApi_IsSelectProjectorFlg(2));
        }
    }
}
