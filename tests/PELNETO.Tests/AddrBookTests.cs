/*
 * Tests address book nodes and the connected-projector list against the engine's projectors named
 * Projector 1 to 4. The constructor turns off usage reporting and starts an auto search so that
 * projector info exists. Helpers find a projector's info index by name, set the engine's selection
 * flags to exactly a set of names, and empty the local address book root. The tests check that
 * list updates follow the selection and keep records, that mirror rows rebuild without
 * duplicating, and how records match indices. They also cover how the temporary address book is
 * filled, how tree nodes follow engine changes, the name checks, and the shared root's status
 * label.
 */
using System.Linq;
using PELNETO.Model.Core;
using PELNETO.ViewModel;
using Xunit;

namespace PELNETO.Tests
{
    /// <summary>
    /// Address book nodes (AddrBookInfo) and the connected-projector list (ConnectProjectorListInfo,
    /// ProjectorInfo) on the engine stand-in.
    /// </summary>
    [Collection("Engine")]
    public class AddrBookTests
    {
        /// <summary>
        /// Item types compared with a node's Type and passed to ChkFileName.
        /// </summary>
        private const int FILE = MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT;
        private const int DIR = MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_DIR;

        public AddrBookTests()
        {
            // No usage data leaves the process (ConnectProjectorListInfo.Update reports to SendDataToGA).
            MppApiEnvironment.MppApi_SetReserachUsageSituationFlg(false, false);
            // xUnit builds a new instance for each test, so an auto search is issued before every
            // test.
            MppApiNetwork.MppApi_AddCommuCmdAutoSearch();
        }

        // The stand-in's projectors "Projector 1..4"; Projector 1 mirrors to two others.
        private static int IndexOf(string name)
        {
            // Returns -1 when no projector has the name.
            for (int i = 0; i < MppApiProjectorInfo.MppApi_GetProjectorInfoCount(); i++)
            {
                MppApiProjectorInfo.PROJECTOR_INFO info = new MppApiProjectorInfo.PROJECTOR_INFO();
                MppApiProjectorInfo.MppApi_GetProjectorInfo(i, ref info);
                if (info.m_strProjectorName == name) return i;
            }
            return -1;
        }

        private static void Select(params string[] names)
        {
            for (int i = 0; i < MppApiProjectorInfo.MppApi_GetProjectorInfoCount(); i++)
            {
                MppApiProjectorInfo.PROJECTOR_INFO info = new MppApiProjectorInfo.PROJECTOR_INFO();
                MppApiProjectorInfo.MppApi_GetProjectorInfo(i, ref info);
                // Flags can only be toggled, so each one is flipped only when it differs from the
                // wanted state; Select() with no names clears every flag.
                if (MppApiProjectorInfo.MppApi_IsSelectProjectorFlg(i) != names.Contains(info.m_strProjectorName))
                {
                    MppApiProjectorInfo.MppApi_ChangeSelectProjectorFlg(i);
                }
            }
        }

        private static string[] Names(ConnectProjectorListInfo list)
        {
            return list.pjInfos.Select(p => p.ProjectorName).ToArray();
        }

        private static AddrBookInfo EmptyLocalRoot()
        {
            MppApiAddrFile.ADDR_FILE_INFO info = new MppApiAddrFile.ADDR_FILE_INFO();
            MppApiAddrFile.MppApi_GetInfoAddrFileRoot(ref info);
            // Removes every child of the local root so the test starts from an empty book, then
            // wraps the root in a node, passing null as the first argument.
            MppApiAddrFile.MPP_ADDRFILE_RemoveAll(ref info);
            AddrBookInfo root = new AddrBookInfo();
            root.Update(null, ref info, (int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_FALSE);
            return root;
        }

        [Fact]
        public void Update_FollowsTheSelection_WithMirrorRowsAfterTheirProjector()
        {
            ConnectProjectorListInfo list = new ConnectProjectorListInfo();
            Select("Projector 1", "Projector 2");
            list.Update();
            // Each mirror row follows its projector directly and is also one of its childs.
            Assert.Equal(new[] { "Projector 1", "Projector 1 Mirror 1", "Projector 1 Mirror 2", "Projector 2" }, Names(list));
            Assert.Equal(new[] { false, true, true, false }, list.pjInfos.Select(p => p.IsMirrorInfo).ToArray());
            Assert.Equal(list.pjInfos.Skip(1).Take(2), list.pjInfos[0].childs);
            // Projector 2's record is held to show that it survives the next update.
            ProjectorInfo kept = list.pjInfos[3];

            Select("Projector 2", "Projector 3");
            list.Update();
            // Projector 1 and its mirror rows are removed and Projector 3 is appended, so
            // Projector 2's record, the same object, moves to index 0.
            Assert.Equal(new[] { "Projector 2", "Projector 3" }, Names(list));
            Assert.Same(kept, list.pjInfos[0]);
        }

        [Fact]
        public void Update_RebuildsChangedMirrorRowsWithoutGrowing()
        {
            // The list as an earlier Update left it when the engine reported one mirror of Projector 1.
            ConnectProjectorListInfo list = new ConnectProjectorListInfo();
            Select("Projector 1");
            // Builds by hand a parent with one mirror row, both as list rows and as childs, for
            // Update to reconcile.
            ProjectorInfo parent = new ProjectorInfo();
            parent.Update(IndexOf("Projector 1"), false);
            ProjectorInfo oldMirror = new ProjectorInfo();
            oldMirror.UpdateMirrorInfo(ref parent, 0);
            parent.childs.Add(oldMirror);
            list.pjInfos.Add(parent);
            list.pjInfos.Add(oldMirror);

            // Two passes show that Update replaces the stale single mirror with the two current
            // ones, and that a second call keeps three rows instead of adding more.
            for (int n = 0; n < 2; n++)
            {
                list.Update();
                Assert.Equal(new[] { "Projector 1", "Projector 1 Mirror 1", "Projector 1 Mirror 2" }, Names(list));
                Assert.Equal(list.pjInfos.Skip(1), parent.childs);
            }
        }

        [Fact]
        public void IsEqualInfo_MatchesTheSameProjectorButNeverAMirrorRow()
        {
            ProjectorInfo record = new ProjectorInfo();
            Assert.True(record.Update(IndexOf("Projector 2"), false));
            Assert.True(record.IsEqualInfo(IndexOf("Projector 2")));
            Assert.False(record.IsEqualInfo(IndexOf("Projector 3")));
            // An invalid index makes Update return false.
            Assert.False(record.Update(-1, false));

            ProjectorInfo mirrorRow = new ProjectorInfo();
            // Passing true builds a mirror row, which IsEqualInfo does not match even for its own
            // projector's index.
            mirrorRow.Update(IndexOf("Projector 2"), true);
            Assert.False(mirrorRow.IsEqualInfo(IndexOf("Projector 2")));
        }

        [Fact]
        public void CreateAddAddrBookInfoAll_PutsEveryListedRowInTheTemporaryBook()
        {
            ConnectProjectorListInfo list = new ConnectProjectorListInfo();
            AddrBookInfo addInfo = new AddrBookInfo();
            // With nothing selected the list is empty and CreateAddAddrBookInfoAll returns false.
            Select();
            list.Update();
            Assert.False(list.CreateAddAddrBookInfoAll(ref addInfo));

            Select("Projector 1", "Projector 3");
            list.Update();
            Assert.True(list.CreateAddAddrBookInfoAll(ref addInfo));
            // The book's child nodes are loaded before comparing. Each listed row, mirrors
            // included, becomes a projector file with that row's name and IP address, in list
            // order.
            addInfo.UpdateChildItem(false, _e_tree_mode.TREE_MODE_MAIN, "");
            Assert.Equal(Names(list), addInfo.Childs.Select(c => c.infoDllData.m_strPrjName).ToArray());
            Assert.Equal(list.pjInfos.Select(p => p.IpAddr), addInfo.Childs.Select(c => c.infoDllData.m_strIPAddr));
            Assert.All(addInfo.Childs, c => Assert.Equal(FILE, c.Type));
        }

        [Fact]
        public void UpdateChildItem_FollowsTheEngineAndReturnsTheNewNodeSelected()
        {
            AddrBookInfo root = EmptyLocalRoot();
            // MppApiAddrFile calls change only the engine's tree; the node's Childs change after
            // UpdateChildItem.
            MppApiAddrFile.MPP_ADDRFILE_AddFolder(ref root.infoDllData, "A");
            MppApiAddrFile.MPP_ADDRFILE_AddProjectorFile(ref root.infoDllData, "P", "Projector 1", "127.0.0.1", "DUMMY0001", "", "");
            root.UpdateChildItem(false, _e_tree_mode.TREE_MODE_MAIN, "");
            Assert.Equal(new[] { "A", "P" }, root.Childs.Select(c => c.ProfileName).ToArray());
            AddrBookInfo folderA = root.Childs[0];

            // A folder made inside A is the node to focus; A is kept and opened.
            MppApiAddrFile.MPP_ADDRFILE_AddFolder(ref folderA.infoDllData, "B");
            // Passing true asks for the newly added node; it comes back selected, with its parent
            // folder expanded.
            AddrBookInfo newItem = root.UpdateChildItem(true, _e_tree_mode.TREE_MODE_MAIN, "");
            Assert.Equal("B", newItem.ProfileName);
            Assert.Same(folderA, newItem.Parent);
            // The existing folder node object is reused, not rebuilt.
            Assert.Same(folderA, root.Childs[0]);
            Assert.True(newItem.IsSelected);
            Assert.True(folderA.IsExpanded);

            // Removed nodes leave the tree; the save tree shows no files.
            MppApiAddrFile.MPP_ADDRFILE_RemoveChild(ref root.infoDllData, ref folderA.infoDllData);
            root.UpdateChildItem(false, _e_tree_mode.TREE_MODE_MAIN, "");
            Assert.Equal(new[] { "P" }, root.Childs.Select(c => c.ProfileName).ToArray());
            AddrBookInfo saveRoot = EmptyLocalRoot();
            MppApiAddrFile.MPP_ADDRFILE_AddFolder(ref saveRoot.infoDllData, "C");
            MppApiAddrFile.MPP_ADDRFILE_AddProjectorFile(ref saveRoot.infoDllData, "Q", "Projector 2", "127.0.0.2", "DUMMY0002", "", "");
            // In save mode only folders are listed, so Q does not appear.
            saveRoot.UpdateChildItem(false, _e_tree_mode.TREE_MODE_SAVE, "");
            Assert.Equal(new[] { "C" }, saveRoot.Childs.Select(c => c.ProfileName).ToArray());
        }

        [Fact]
        public void ChkFileName_ChecksLengthAndSiblingsOfTheSameType()
        {
            AddrBookInfo root = EmptyLocalRoot();
            MppApiAddrFile.MPP_ADDRFILE_AddFolder(ref root.infoDllData, "A");
            MppApiAddrFile.MPP_ADDRFILE_AddFolder(ref root.infoDllData, "B");
            MppApiAddrFile.MPP_ADDRFILE_AddProjectorFile(ref root.infoDllData, "P", "Projector 1", "127.0.0.1", "DUMMY0001", "", "");
            // Files are not in the save tree, but a folder named like one is still checked against it.
            root.UpdateChildItem(false, _e_tree_mode.TREE_MODE_SAVE, "");
            // Index 1 is B because files are hidden in this tree and folders keep the order in
            // which they were added.
            AddrBookInfo folderB = root.Childs[1];

            // An empty name counts as canceled; 261 characters is too long, while 260 passes.
            Assert.Equal((int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_CANCELED, root.ChkFileName(DIR, "", folderB));
            Assert.Equal((int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_TOO_LONG, root.ChkFileName(DIR, new string('x', 261), folderB));
            Assert.Equal((int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_OK, root.ChkFileName(DIR, new string('x', 260), folderB));
            // Checked against siblings of the same type, excluding the node given as the third
            // argument: A clashes, B is the node itself, and folder P does not clash with file P.
            Assert.Equal((int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_SAME, root.ChkFileName(DIR, "A", folderB));
            Assert.Equal((int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_OK, root.ChkFileName(DIR, "B", folderB));
            Assert.Equal((int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_OK, root.ChkFileName(DIR, "P", folderB));
            // File P clashes with the existing file even though the save tree hides it, here with
            // no node passed.
            Assert.Equal((int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_SAME, root.ChkFileName(FILE, "P", null));
        }

        [Fact]
        public void UpdateProfileName_ShowsTheReadStatusOnTheSharedRootOnly()
        {
            MppApiAddrFile.ADDR_FILE_INFO info = new MppApiAddrFile.ADDR_FILE_INFO();
            MppApiAddrFile.MppApi_GetInfoAddrFileShare(ref info);
            AddrBookInfo shareRoot = new AddrBookInfo();
            // Built with status NONE, the shared root's name carries a status suffix.
            shareRoot.Update(null, ref info, (int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_NONE);
            string updating = shareRoot.ProfileName;
            shareRoot.UpdateProfileName((int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_UNREAD);
            string readError = shareRoot.ProfileName;
            shareRoot.UpdateProfileName((int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_FALSE);
            // FALSE shows the bare name, while NONE and UNREAD each add a different suffix after a
            // space.
            Assert.Equal(info.m_strName, shareRoot.ProfileName);
            Assert.StartsWith(info.m_strName + " ", updating);
            Assert.StartsWith(info.m_strName + " ", readError);
            Assert.NotEqual(updating, readError);

            AddrBookInfo localRoot = EmptyLocalRoot();
            // A local root ignores the status and keeps its plain name.
            localRoot.UpdateProfileName((int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_UNREAD);
            Assert.Equal(localRoot.infoDllData.m_strName, localRoot.ProfileName);
        }
    }
}
