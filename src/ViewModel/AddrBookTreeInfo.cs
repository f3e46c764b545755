/*
 * Keeps the address-book tree behind a WPF view and applies the user's tree edits through
 * MppApiAddrFile calls on each item's infoDllData. Initialize loads a local root and, only in main
 * mode when the app is not standalone, a shared root, and puts both under the container
 * treeSource. Every edit (add, paste, delete, new folder, import) changes the DLL data first and
 * then calls UpdateTreeItem, which rebuilds the view-model children from it. Cut, copy, paste and
 * delete share one clipboard, made of addrbookInfoCopy and m_nPasteFlag. MenuTreeCtrl_Init shows
 * and enables context-menu entries by their Name. Initialize must run before the other operations,
 * because they compare against or fall back to the roots it creates.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PELNETO.Model;
using PELNETO.Model.Core;

namespace PELNETO.ViewModel
{
    //アドレス帳ツリー情報クラス
    public class AddrBookTreeInfo
    {
        /// <summary>
        /// Fixed at construction. Initialize loads the shared root only for TREE_MODE_MAIN,
        /// MenuTreeCtrl_Init leaves the menu alone for other modes, and UpdateChildItem receives
        /// the mode on every refresh.
        /// </summary>
        public _e_tree_mode m_nTreeType; //ツリーモード(公共／案件／初期化)
        /// <summary>
        /// Created by Initialize. It is compared by reference to refuse copy, cut and delete on the
        /// root, and UpdateTreeItem(null) refreshes from it.
        /// </summary>
        public AddrBookInfo addrbookInfoRootLocal = null; //ルートのツリーアイテム
        /// <summary>
        /// Stays null unless Initialize ran in main mode outside standalone. The reference
        /// comparisons against it then simply fail for any real item.
        /// </summary>
        public AddrBookInfo addrbookInfoRootShare = null; //共有資産のツリーアイテム
        /// <summary>
        /// Holds the cut or copied item reference itself, not a snapshot. PasteItem clears it after
        /// one paste, and DeleteItem clears it on every delete.
        /// </summary>
        public AddrBookInfo addrbookInfoCopy = null; //移動、貼り付け用アイテム
        /// <summary>
        /// Tells PasteItem whether the clipboard item is copied (COPY) or moved (CUT). NON means
        /// nothing is pending.
        /// </summary>
        private _e_copy_type m_nPasteFlag = _e_copy_type.COPY_TYPE_NON; //貼り付け時の情報取得の切り替え
        /// <summary>
        /// True only while Import runs, so that a failed depth check in ChkAddItem shows the
        /// address-file warning instead of the move or paste warning.
        /// </summary>
        public bool m_bImportFlag = false;
        /// <summary>
        /// Container whose Childs are what the tree shows: the shared root first when present, then
        /// the local root. Each Initialize call replaces it with a new instance.
        /// </summary>
        public AddrBookInfo treeSource = null;
        /// <summary>
        /// Owner window handed to the message boxes. Some ShowFormatMessage calls pass null
        /// instead.
        /// </summary>
        public Window Parent = null;

        //コンストラクタ
        public AddrBookTreeInfo(_e_tree_mode mode)
        {
            // Only stores the mode. No address data is read until Initialize.
            m_nTreeType = mode;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            //共有資産の表示はスタンドアロンモード以外のみ
            if (m_nTreeType == _e_tree_mode.TREE_MODE_MAIN && (MppApiEnvironment.MPP_APP_MODE)MppApiEnvironment.MppApi_GetMode() != MppApiEnvironment.MPP_APP_MODE.MPP_APP_MODE_STANDALONE)
            {
                //共有アドレス帳取得
                MppApiAddrFile.ADDR_FILE_INFO oInfoAddrFileShare = default(MppApiAddrFile.ADDR_FILE_INFO);
                // The DLL fills oInfoAddrFileShare through the ref parameter. The shared root is
                // then built from it with no parent.
                MppApiAddrFile.MppApi_GetInfoAddrFileShare(ref oInfoAddrFileShare);
                addrbookInfoRootShare = new AddrBookInfo();
                // The shared root starts with status FALSE, the same status UpdateShareFileCore
                // uses when it reloads the shared tree.
                addrbookInfoRootShare.Update(null, ref oInfoAddrFileShare, (int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_FALSE);
            }
            //アドレス帳取得
            MppApiAddrFile.ADDR_FILE_INFO infoAddrFileRoot = new MppApiAddrFile.ADDR_FILE_INFO();
            // Root address-file data comes from the DLL the same way, through a ref struct.
            MppApiAddrFile.MppApi_GetInfoAddrFileRoot(ref infoAddrFileRoot);

            addrbookInfoRootLocal = new AddrBookInfo();
            addrbookInfoRootLocal.Update(null, ref infoAddrFileRoot, (int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_FALSE);
            // Builds the local root's children from the DLL data right away, so the tree is
            // populated before treeSource exposes it.
            UpdateTreeItem(false, addrbookInfoRootLocal);

            // A new container on every call, so the tree never shows roots left over from an
            // earlier Initialize.
            treeSource = new AddrBookInfo();
            if (addrbookInfoRootShare != null)
            {
                // The shared root is added before the local root, so it is listed first.
                treeSource.Childs.Add(addrbookInfoRootShare);
            }
            if (addrbookInfoRootLocal != null)
            {
                treeSource.Childs.Add(addrbookInfoRootLocal);
            }
        }

        //追加チェック
        private bool ChkAddItem(ref MppApiAddrFile.ADDR_FILE_INFO infoParent,
                                        ref MppApiAddrFile.ADDR_FILE_INFO infoAddData, bool bChkLayeredDirectory, bool bMoveFlg)
        {
            // Returns true when infoAddData may be added under infoParent. First, if requested, it
            // checks that the added subtree's folder depth still fits under the parent. Then, if
            // the parent already holds data with the same name, it asks whether to overwrite. A
            // refusal from either check returns false.
            if (bChkLayeredDirectory == true)
            {
                //子のレイヤ数取得
                int iLayeredCount = MppApiAddrFile.MPP_ADDRFILE_GetChildLayeredDirectoryCount(ref infoAddData);
                // The depth check uses the child layered count of the data being added, so a
                // folder with nested subfolders needs more free levels under infoParent than a
                // single file does.
                if (!MppApiAddrFile.MPP_ADDRFILE_IsEnableAddNewFolder(ref infoParent, iLayeredCount))
                {
                    // Which warning appears depends on who called this check. m_bImportFlag is set
                    // only by Import, and bMoveFlg is true only for a paste that moves.
                    if (m_bImportFlag == true)
                    {
                        MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FOLDER_MAX_HIERARCHY_ADDR_FILE, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);  // 子にフォルダを追加できません。(8レイヤ以上)
                    }
                    else
                    {
                        if (bMoveFlg == true)
                        {
                            MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FOLDER_MAX_HIERARCHY_MOVE, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);  // 子に移動できません。(8レイヤ以上)
                        }
                        else
                        {
                            MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FOLDER_MAX_HIERARCHY_COPY, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);  // 子に貼り付けできません。(8レイヤ以上)
                        }
                    }
                    // The import flag is cleared on both refusal and success. A later paste or add
                    // then never shows the import message. When the overwrite question is answered
                    // Cancel, the function returns before this point and Import clears the flag.
                    m_bImportFlag = false;
                    // After the warning the caller abandons the add, paste or import without
                    // changing any data.
                    return false;
                }
            }
            //親の中に、子の名前の付いたデータがあるか？
            if (MppApiAddrFile.MPP_ADDRFILE_IsAlreadySameData(ref infoParent, ref infoAddData))
            {
                //上書き確認
                if (MppApi.ShowMessage(LocalizeDefine.LZD_QSTN_ADDRBOOK_OVERWRITE, MppApi._e_MessageBoxButton._e_MessageBoxButtonYesNo, MppApi._e_MessageBoxIcon._e_MessageBoxIconQuestion, false, 0, Parent) == (int)MppApi._e_MessageBoxResult._e_MessageBoxResultNo)
                {
                    // Only an explicit No refuses. Any other result from the Yes/No box falls
                    // through and allows the overwrite.
                    return false;
                }
            }
            // Reached on success with or without a same-name match. The import flag is cleared
            // here too, so it affects at most one check.
            m_bImportFlag = false;
            return true;
        }

        //ツリー更新
        private AddrBookInfo UpdateTreeItem(bool isSetFocus, AddrBookInfo hItem)
        {
            // Rebuilds hItem's children from the DLL data through UpdateChildItem and dumps the
            // subtree to the trace log. A null hItem means the local root, so callers that pass
            // null refresh the whole local tree.
            if (hItem == null)
            {
                hItem = addrbookInfoRootLocal;
            }

            AddrBookInfo hNewItem;

            // isSetFocus and the tree mode are passed through unchanged. The returned item is the
            // method's result, which NewFolderCore passes on as the newly created folder.
            hNewItem = hItem.UpdateChildItem(isSetFocus, m_nTreeType, "  ");

            // The two trace lines bracket the OutputLog dump, so the log shows where one refresh's
            // dump starts and ends.
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_ADDR_BOOK_TREE_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "UppdateTreeInfo Start");
            hItem.OutputLog("  |-");
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_ADDR_BOOK_TREE_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "UppdateTreeInfo End");

            return hNewItem;
        }

        //コピー
        private void CopyItem(AddrBookInfo item)
        {
            // Neither root can be copied. The earlier clipboard content is kept when the request
            // is refused.
            if (addrbookInfoRootLocal == item || addrbookInfoRootShare == item)
            {
                return;
            }
            // A null item is not rejected here. It leaves the clipboard empty with flag COPY, and
            // the next PasteItem then just resets both.
            addrbookInfoCopy = item;
            // Shared items are not rejected here, so they can be copied out of the shared tree,
            // but never cut.
            m_nPasteFlag = _e_copy_type.COPY_TYPE_COPY;
        }
        //切り取り
        private void CutItem(AddrBookInfo item)
        {
            // Cut is refused for both roots, for null and for shared items. A move would delete
            // the source, and DeleteItem never removes shared items.
            if (addrbookInfoRootLocal == item || addrbookInfoRootShare == item)
            {
                return;
            }
            if (item == null)
            {
                return;
            }
            if(item.ShareFlg == true)
            {
                return;
            }
            // Cutting only marks the item. Nothing moves until PasteItem, and any delete in
            // between empties the clipboard again.
            addrbookInfoCopy = item;
            m_nPasteFlag = _e_copy_type.COPY_TYPE_CUT;
        }
        //貼り付け
        private void PasteItem(AddrBookInfo item)
        {
            // With nothing on the clipboard the state is reset to NON, so the paste menu and any
            // later paste see an empty clipboard.
            if (addrbookInfoCopy == null)
            {
                addrbookInfoCopy = null;
                m_nPasteFlag = _e_copy_type.COPY_TYPE_NON;
                return;
            }
            // COPY pastes a duplicate. CUT passes bIsMove true, so PasteItemCore deletes the
            // source once the checks pass.
            if (_e_copy_type.COPY_TYPE_COPY == m_nPasteFlag)
            {
                PasteItemCore(addrbookInfoCopy, item, false);
            }
            else if (_e_copy_type.COPY_TYPE_CUT == m_nPasteFlag)
            {
                PasteItemCore(addrbookInfoCopy, item, true);
            }
            // The clipboard is emptied after every paste attempt, even one PasteItemCore refused.
            // A copied item can therefore be pasted only once.
            addrbookInfoCopy = null;
            m_nPasteFlag=_e_copy_type.COPY_TYPE_NON;
        }
        //貼り付けCore
        public void PasteItemCore(AddrBookInfo item, AddrBookInfo parent, bool bIsMove)
        {
            // 変数定義
            AddrBookInfo hParent = null;
            // Pastes item under parent, or under parent's folder when parent is a project file. It
            // refuses shared targets, moves of shared items and moves into the item's own subtree.
            // The item's data is staged into a temporary DLL holder, checked by ChkAddItem, and
            // then added to the folder; for a move the source is deleted just before that add.
            AddrBookInfo hTempParent = null;

            if ( (parent == null) || (item == null) )
            {
                return;
            }
            // Nothing can be pasted into the shared tree.
            if (parent.ShareFlg == true)
            {
                return;
            }
            // Copying from the shared tree is allowed, but moving out of it is not, because that
            // would need a delete there.
            if ((bIsMove == true) && (item.ShareFlg == true))
            {
                return;
            }
            // 追加先がファイルの場合は、親フォルダに対して貼付(移動)を行う
            if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT == parent.Type)
            {
                // Pasting onto a project file means pasting into its containing folder. For
                // example, pasting onto file P in folder F targets F.
                hParent = parent.Parent;
            }
            else
            {
                hParent = parent;
            }
            // 移動可能かチェック
            if(bIsMove == true)
            {
                //自分の中には移動できない
                if (item == hParent)
                {
                    // A folder cannot be moved into itself.
                    return;
                }
                //親が自分の下なら移動できない
                hTempParent = hParent;
                while ((hTempParent = hTempParent.Parent) != null)
                {
                    if (hTempParent.Parent == null)
                    {
                        break;
                    }
                    if (hTempParent == item)
                    {
                        return ;
                    }
                }
            }
            else if (hParent == item.Parent)
            {
                // A copy into the folder it already sits in is refused, so no in-place duplicate
                // is made.
                return ;
            }
            // 貼り付け情報作成
            MppApiAddrFile.ADDR_FILE_INFO infoAddrFileTmp = new MppApiAddrFile.ADDR_FILE_INFO();
            MppApiAddrFile.ADDR_FILE_INFO infoAddFolderData = new MppApiAddrFile.ADDR_FILE_INFO();
            // This repeats the same-parent test so that it also covers moves, which skipped the
            // else-if above. Moving an item to the folder it is already in does nothing.
            if (hParent == item.Parent) 
            {
                return;
            }
            // The item's data is first added into a temporary DLL holder. The depth and name
            // checks then run against that staged data instead of the live item.
            MppApiAddrFile.MppApi_GetInfoAddrFileTmp(ref infoAddrFileTmp);
            MppApiAddrFile.MPP_ADDRFILE_AddData(ref infoAddrFileTmp, ref item.infoDllData, MppApi.MppApi_GetDefNameFolder(), MppApi.MppApi_GetDefNameProjector(), true, false, ref infoAddFolderData, false);
            // 貼り付け可否の確認
            if (false == ChkAddItem(ref hParent.infoDllData, ref infoAddrFileTmp, true, bIsMove))
            {
                // The refusal message was already shown by ChkAddItem. bIsMove chose between the
                // move and copy wording.
                return; // 貼り付け中断
            }
            if (bIsMove == true)
            {
                // The source is deleted only after every check passed, so a refused move leaves
                // the item where it was. bCheck false skips the delete question.
                DeleteItem(item, false);
            }
            // 貼り付けていい時は追加
            infoAddFolderData = new MppApiAddrFile.ADDR_FILE_INFO();
            // The staged data is now added into the real target folder. The fifth argument is
            // false here, where the staging call passed true.
            MppApiAddrFile.MPP_ADDRFILE_AddData(ref hParent.infoDllData, ref infoAddrFileTmp, MppApi.MppApi_GetDefNameFolder(), MppApi.MppApi_GetDefNameProjector(), false, false, ref infoAddFolderData, false);
            // Only the target folder's subtree is rebuilt, with focus requested.
            UpdateTreeItem(true, hParent);
        }
        //削除
        private void DeleteItem(AddrBookInfo item, bool bCheck)
        {
            AddrBookInfo hParent;

            // Removes item from the tree and from the DLL data. Null items, either root, shared
            // items and parentless items are ignored. bCheck true asks for confirmation first.
            if (item == null)
            {
                return;
            }
            if (addrbookInfoRootLocal == item || addrbookInfoRootShare == item)
            {
                return;
            }
            if (item.ShareFlg == true)
            {
                return;
            }
            hParent = item.Parent;
            if (hParent == null)
            {
                return;
            }
            if (bCheck == true)
            {
                // A No answer cancels the delete. Moves pass bCheck false and skip this
                // question.
                if (MppApi.ShowFormatMessage(LocalizeDefine.LZD_QSTN_ADDRBOOK_DELETE, item.ProfileName, MppApi._e_MessageBoxButton._e_MessageBoxButtonYesNo, MppApi._e_MessageBoxIcon._e_MessageBoxIconQuestion, false, null) == (int)MppApi._e_MessageBoxResult._e_MessageBoxResultNo)  // "{0}を削除します。よろしいですか？"
                {
                    return;
                }
            }
            // Any delete empties the clipboard, whatever it held, so a pending cut or copy never
            // points at an item that may have just been removed.
            addrbookInfoCopy = null;
            m_nPasteFlag = _e_copy_type.COPY_TYPE_NON;
            // The view-model child is removed first, then the DLL child. After that the parent's
            // subtree is rebuilt from the DLL data.
            hParent.DeleteChildItem(item);
            MppApiAddrFile.MPP_ADDRFILE_RemoveChild(ref hParent.infoDllData, ref item.infoDllData); // DLL側の削除
            UpdateTreeItem(false, hParent);
        }
        public bool AddItem(bool isSetFocus, MppApiAddrFile.ADDR_FILE_INFO pcInfoParent, MppApiAddrFile.ADDR_FILE_INFO pcInfoAddData, bool bChkLayeredDirectory = true, bool bSelect = false)
        {
            // Adds pcInfoAddData under pcInfoParent unless the parent is shared or ChkAddItem
            // refuses. The whole local tree is refreshed in every outcome, and the return value
            // tells whether the data was added.
            if (pcInfoParent.m_bShare == true)
            {
                UpdateTreeItem(isSetFocus, null);
                return false;
            }
            if (ChkAddItem(ref pcInfoParent, ref pcInfoAddData, bChkLayeredDirectory, false) == false)
            {
                UpdateTreeItem(isSetFocus, null);
                return false;
            }
            MppApiAddrFile.ADDR_FILE_INFO infoAddFolderData = new MppApiAddrFile.ADDR_FILE_INFO();
            // The DLL add call is the same one PasteItemCore uses for its final step, here with
            // the data passed in instead of staged data.
            MppApiAddrFile.MPP_ADDRFILE_AddData(ref pcInfoParent, ref pcInfoAddData, MppApi.MppApi_GetDefNameFolder(), MppApi.MppApi_GetDefNameProjector(), false, false, ref infoAddFolderData, false);
            UpdateTreeItem(isSetFocus, null);
            return true;
        }
        private bool AddItem(bool isSetFocus, MppApiAddrFile.ADDR_FILE_INFO pcInfoAddrFile, AddrBookInfo hParent, bool bChkLayeredDirectory = true, bool bSelect = false)
        {
            // Resolves a tree item to the DLL parent data for the public overload. A project file
            // is replaced by its containing folder.
            MppApiAddrFile.ADDR_FILE_INFO infoDllDataParent = hParent.infoDllData;
            if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT == infoDllDataParent.m_nType)
            {
                //ファイルなら一つ上のフォルダから追加
                hParent = hParent.Parent;
                infoDllDataParent = hParent.infoDllData;
            }
            // The layered-directory check is on by default, so imported subtrees are depth-checked
            // against the resolved folder.
            return AddItem(isSetFocus, infoDllDataParent, pcInfoAddrFile, bChkLayeredDirectory, bSelect);
        }
        //新規フォルダ
        private AddrBookInfo NewFolderCore(ref AddrBookInfo addrbookInfoTarget)
        {
            // Creates a folder under addrbookInfoTarget and returns the item reported by
            // refreshing the local root, or null on any refusal. A null target and a project-file
            // target are refused silently. A depth overflow is refused with a warning.
            string strFolderName = "";
            if (addrbookInfoTarget == null)
            {
                return null;
            }
            if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT == addrbookInfoTarget.Type)
            {
                return null;
            }
            //子にフォルダを追加可能か？
            if (!MppApiAddrFile.MPP_ADDRFILE_IsEnableAddNewFolder(ref addrbookInfoTarget.infoDllData, 1))
            {
                MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FOLDER_MAX_HIERARCHY, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);  // 新規フォルダを作成できません。(8レイヤ以上)
                return null;
            }
            string stFileName = MppApiAddrFile.MPP_ADDRFILE_GetNextNewFileName(ref addrbookInfoTarget.infoDllData, MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_DIR, strFolderName, MppApi.MppApi_GetDefNameFolder(), MppApi.MppApi_GetDefNameProjector());
            // The DLL produced no usable name, so no folder is created and no message is shown.
            if (string.IsNullOrEmpty(stFileName))
            {
                return null;
            }
            // If the DLL refuses to add the folder, the tree is not refreshed and null is
            // returned.
            if (MppApiAddrFile.MPP_ADDRFILE_AddFolder(ref addrbookInfoTarget.infoDllData, stFileName) == false)
            {
                return null;
            }
            //ツリー更新
            AddrBookInfo hNewItem = UpdateTreeItem(true, null);
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_ADDR_BOOK_TREE_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "NewFolder End Name:" + stFileName);
            // The refresh runs on the local root with focus, and its result is what callers
            // receive as the new folder.
            return hNewItem;
        }

        //取込み
        private void ImportCore(ref AddrBookInfo addrbookInfoTarget)
        {
            // Asks for an existing address-book file, reads it into a project part and a public
            // part, and checks that the part matching the app mode was read. That part is then
            // added under the target through the private AddItem, so a project file target falls
            // back to its folder.
            string strFileName = "";
            MppApiAddrFile.ADDR_FILE_INFO infoAddrFile = addrbookInfoTarget.infoDllData;
            // A cancelled dialog returns silently. An accepted dialog that yields an empty name
            // reports a read failure instead.
            if (MppApi.MppApi_ShowFileDialog(MppApi.eShowFileDialogKind.eShowFileDialogKind_AddrBook, true, MppApi.OFN_FILEMUSTEXIST | MppApi.OFN_HIDEREADONLY, ref strFileName) == false)
            {
                return;
            }
            if (string.IsNullOrEmpty(strFileName))
            {
                MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FAIL_FILE_READ, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);
                return;
            }
            MppApiAddrFile.ADDR_FILE_INFO infoPublicAddrFile = new MppApiAddrFile.ADDR_FILE_INFO();
            MppApiAddrFile.ADDR_FILE_INFO infoProjectAddrFile = new MppApiAddrFile.ADDR_FILE_INFO();
            // The mode is read once and used twice: to choose which read flag must be set and
            // which part gets added.
            MppApiEnvironment.MPP_APP_MODE iMode = (MppApiEnvironment.MPP_APP_MODE)MppApiEnvironment.MppApi_GetMode();
            switch (MppApiAddrFile.MppApi_ReadImportFile(strFileName, ref infoProjectAddrFile, ref infoPublicAddrFile))
            {
                case (int)MppApiDefine.MppApi_Result.MppApi_OK:
                    // In project mode only the project part must have been read. In every other
                    // mode the public part must have been read, and the other part is ignored.
                    if (iMode == MppApiEnvironment.MPP_APP_MODE.MPP_APP_MODE_PRJ)
                    {
                        if (infoProjectAddrFile.m_bReadFlg == false)
                        {
                            MppApi.ShowMessage(LocalizeDefine.LZD_ERR_STR_FAIL_IMPORT, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent); //アドレスファイルが存在しません。
                            return;
                        }
                    }
                    else
                    {
                        if (infoPublicAddrFile.m_bReadFlg == false)
                        {
                            MppApi.ShowMessage(LocalizeDefine.LZD_ERR_STR_FAIL_IMPORT, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent); //アドレスファイルが存在しません。
                            return;
                        }
                    }
                    break;
                case (int)MppApiDefine.MppApi_Result.MppApi_ERR_NO_FILE: //-1 // ファイルが存在しない
                    MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FAIL_FILE_READ, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);
                    return;
                case (int)MppApiDefine.MppApi_Result.MppApi_ERR_INVALID_PARAM: //-4 // INファイルパラメータＮＧ
                    MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FOLDER_MAX_HIERARCHY_ADDR_FILE, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);  //子にフォルダを追加できません。(8レイヤ以上)
                    return;
                // Any result code not handled above is reported as an unknown file format.
                default:
                    MppApi.ShowMessage(LocalizeDefine.LZD_ERR_ADDR_FILE_UNKNOWN_FORMAT, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);
                    return;
            }
            //現在選択アイテムに取込む
            if (iMode == MppApiEnvironment.MPP_APP_MODE.MPP_APP_MODE_PRJ)
            {
                //案件モード取込アドレス帳が案件アドレス帳の場合
                AddItem(false, infoProjectAddrFile, addrbookInfoTarget);
            }
            else
            {
                // AddItem's result is ignored. A depth refusal has already shown the import
                // wording, because Import set m_bImportFlag.
                AddItem(false, infoPublicAddrFile, addrbookInfoTarget);
            }
        }
        //単体出力
        private void ExportCore(ref AddrBookInfo addrbookInfoTarget)
        {
            // Offers a save dialog preset to the item's ProfileName and writes the item's DLL data
            // to the chosen file. Cancel is silent, and an empty name or a failed write shows the
            // write-error message.
            string strFileName = "";
            MppApiAddrFile.ADDR_FILE_INFO infoAddFolder = addrbookInfoTarget.infoDllData;
            // 初期ファイル名作成
            strFileName = addrbookInfoTarget.ProfileName;
            // The root is offered as "Root" instead of its profile name.
            if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_ROOT == addrbookInfoTarget.Type)
            {
                strFileName = "Root";    // ルートアイコン
            }
            // ファイルダイアログ起動
            if (MppApi.MppApi_ShowFileDialog(MppApi.eShowFileDialogKind.eShowFileDialogKind_AddrBook, false, MppApi.OFN_OVERWRITEPROMPT | MppApi.OFN_HIDEREADONLY, ref strFileName) == false)
            {
                // The user cancelled the dialog, so nothing is written and no message is shown.
                return;
            }

            if (string.IsNullOrEmpty(strFileName))
            {
                MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FAIL_FILE_WRITE, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);
                return;
            }
            // A failed write gets the same message as an empty file name.
            if (MppApiAddrFile.MppApi_WriteExportFile(strFileName, ref addrbookInfoTarget.infoDllData) == false)
            {
                MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FAIL_FILE_WRITE, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);
                return;
            }
        }
        //ｼｮｰﾄｶｯﾄ作成
        private void CreateShortCutCore(ref AddrBookInfo addrbookInfoTarget)
        {
            // Follows the same steps as ExportCore, but with the shortcut dialog kind and the
            // shortcut writer. The root is again offered as "Root".
            string strFileName = "";
            MppApiAddrFile.ADDR_FILE_INFO infoAddFolder = addrbookInfoTarget.infoDllData;
            // 初期ファイル名作成
            strFileName = addrbookInfoTarget.ProfileName;
            if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_ROOT == addrbookInfoTarget.Type)
            {
                strFileName = "Root";    // ルートアイコン
            }
            // ファイルダイアログ起動
            if (MppApi.MppApi_ShowFileDialog(MppApi.eShowFileDialogKind.eShowFileDialogKind_Shortcut, false, MppApi.OFN_OVERWRITEPROMPT | MppApi.OFN_HIDEREADONLY, ref strFileName) == false)
            {
                return;
            }
            // An empty name after an accepted dialog counts as a write failure.
            if (string.IsNullOrEmpty(strFileName))
            {
                MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FAIL_FILE_WRITE, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);
                return;
            }
            if (MppApiAddrFile.MppApi_WriteShortCutFile(strFileName, ref addrbookInfoTarget.infoDllData) == false)
            {
                MppApi.ShowMessage(LocalizeDefine.LZD_ERR_FAIL_FILE_WRITE, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);
                return;
            }
        }

        ///編集開始
        public bool Beginlabeledit(AddrBookInfo info)
        {
            // Allows label editing only for a non-null item that is neither the root type nor
            // shared. The caller uses the result to permit or block the edit.
            if(info != null)
            {
                MppApiAddrFile.ADDR_FILE_INFO infoAddrFile = info.infoDllData;
            }
            else
            {
                return false;
            }

            if ( (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_ROOT == info.infoDllData.m_nType) || (info.infoDllData.m_bShare == true ))
            {
                return false;
            }
            return true;
        }
        ///編集終了
        public bool Endlabeledit(AddrBookInfo info, ref bool bIsReEdit)
        {
            // Validates a finished rename. info.ProfileName already holds the typed name, while
            // infoDllData.m_strName still holds the old one. The parent's ChkFileName decides.
            // Rejected names are reverted to the old name with a warning, and accepted ones are
            // written to the DLL data.
            bool bResult = false;
            int iRet;
            string strBeforeFileName = "";

            // The out flag starts false, so every early return reports no accepted rename.
            bIsReEdit = false;
            //新しい名称を保存 ※ここではまだInfoのNameは更新されていない
            if (info != null)
            {
                MppApiAddrFile.ADDR_FILE_INFO infoAddrFile = info.infoDllData;
            }
            else
            {
                bIsReEdit = false;
                return false;
            }

            //名称変更実施前の名称を保存しておく
            strBeforeFileName = info.infoDllData.m_strName;

            // 親が取れない場合は抜ける。ここに来ることは無いが・・・
            if (info.Parent == null)
            {
                bIsReEdit = false;
                info.ProfileName = strBeforeFileName;
                bResult = false;
                return bResult;
            }
            //子に同じ名前は無いかチェック
            iRet = info.Parent.ChkFileName(info.infoDllData.m_nType, info.ProfileName, info);
            // Each failure result shows its message, puts the old name back into ProfileName and
            // returns false.
            switch (iRet)
            {
                // A duplicate name gets the folder or project-file wording depending on the item's
                // type. Both include the rejected name.
                case (int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_SAME:
                    if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_DIR == info.infoDllData.m_nType)
                    {
                        MppApi.ShowFormatMessage(LocalizeDefine.LZD_ERR_ALREADY_SAME_NAME_FOLDER, info.ProfileName, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, null);  // 同一名のフォルダあり
                    }
                    else
                    {
                        MppApi.ShowFormatMessage(LocalizeDefine.LZD_ERR_ALREADY_SAME_NAME_PRJFILE, info.ProfileName, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, null);  // 同一名のプロジェクトファイルあり
                    }
                    //元の名称に戻す
                    info.ProfileName = strBeforeFileName;
                    bIsReEdit = false;
                    break;
                // For folders the message has no name argument. For files the rejected name is
                // formatted in.
                case (int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_CANCELED:
                    if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_DIR == info.infoDllData.m_nType)
                    {
                        MppApi.ShowMessage(LocalizeDefine.LZD_ERR_INPUT_FOLDER_NAME, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, Parent);
                    }
                    else
                    {
                        MppApi.ShowFormatMessage(LocalizeDefine.LZD_ERR_INPUT_PRJ_FILE_NAME, info.ProfileName, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, Parent);
                    }
                    //元の名称に戻す
                    info.ProfileName = strBeforeFileName;
                    bIsReEdit = false;
                    break;
                // A name over the length limit is rejected with the same revert as the other
                // failures.
                case (int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_TOO_LONG:
                    MppApi.ShowFormatMessage(LocalizeDefine.LZD_ERR_PROFILE_NAME_MAX_OVER, info.ProfileName, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, Parent);
                    //元の名称に戻す
                    info.ProfileName = strBeforeFileName;
                    bIsReEdit = false;
                    break;
                case (int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_OK:
                // OK and any unrecognised result are treated alike and accept the new name.
                default:
                    bResult = true;
                    // This is the only place a rename reaches the DLL data. Every other path
                    // leaves m_strName unchanged.
                    MppApiAddrFile.MPP_ADDRFILE_SetName(ref info.infoDllData, info.ProfileName);
                    // bIsReEdit is true only after an accepted rename.
                    bIsReEdit = true;
                    break;
            }
            return bResult;
        }
        //**************************
        //    コンテキストメニュー
        //**************************
        //共通メニュー
        public void MenuTreeCtrl_Init(AddrBookInfo addrbookInfoTarget, ContextMenu cm)
        {
            //アイテムが無い場合はメニューを開かせない
            if (addrbookInfoTarget == null)
            {
                // A null target leaves cm untouched. Otherwise the entries in cm.Items are matched
                // by Name, and each group is shown, hidden, enabled or disabled according to the
                // target's type, whether it is shared, whether it is a root, and the clipboard.
                return;
            }

            //子の数取得
            int dwNumberOfChild = MppApiAddrFile.MPP_ADDRFILE_GetCountAddrFileChild(ref addrbookInfoTarget.infoDllData);

            //**公共のみ**
            if (m_nTreeType != _e_tree_mode.TREE_MODE_MAIN)
            {
                // Trees not in main mode return here, so their menu is left as it was. The child
                // count is then not used.
                return;
            }
            // In the main tree, project search is shown and enabled for every target.
            foreach (var item in cm.Items)
            {
                if (item is MenuItem)
                {
                    MenuItem menu = (MenuItem)item;
                    if (menu.Name == "menuItem_ProjSearch")  // アドレス帳案件検索
                    {
                        menu.Visibility = Visibility.Visible;
                        menu.IsEnabled = true;
                    }
                }
            }

            //新規フォルダ(ファイルの場合無効)・取込み
            if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT != addrbookInfoTarget.Type &&
               addrbookInfoTarget.ShareFlg == false)
            {
                // New folder and import are offered only for non-file, non-shared targets,
                // together with Separator2. The else branch collapses them but does not change
                // IsEnabled.
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if ((menu.Name == "menuItem_NewFolder") || //新規フォルダ
                            (menu.Name == "menuItem_Import"))      //取込み
                        {
                            menu.Visibility = Visibility.Visible;
                            menu.IsEnabled = true;
                        }
                    }
                    if (item is Separator)
                    {
                        Separator separator = (Separator)item;
                        if (separator.Name == "menuItem_Tree_Separator2")
                        {
                            separator.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            else /* 共有資産メニュー */
            {
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if ((menu.Name == "menuItem_NewFolder") || //新規フォルダ
                            (menu.Name == "menuItem_Import"))      //取込み
                        {
                            menu.Visibility = Visibility.Collapsed;
                        }
                    }
                    //セパレータ
                    if (item is Separator)
                    {
                        Separator separator = (Separator)item;
                        if (separator.Name == "menuItem_Tree_Separator2")
                        {
                            separator.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            //出力(ファイルは非表示、ファイルでなければアイテム数0なら無効)
            if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT != addrbookInfoTarget.Type)
            {
                // Export is visible for folders and roots, but disabled when the item has no
                // children. For example, an empty folder shows a greyed Export.
                if (dwNumberOfChild != 0)
                {
                    foreach (var item in cm.Items)
                    {
                        if (item is MenuItem)
                        {
                            MenuItem menu = (MenuItem)item;
                            if (menu.Name == "menuItem_Export") //出力
                            {
                                menu.Visibility = Visibility.Visible;
                                menu.IsEnabled = true;
                            }
                        }
                        //セパレータ
                        if (item is Separator)
                        {
                            Separator separator = (Separator)item;
                            if (separator.Name == "menuItem_Tree_Separator3")
                            {
                                separator.Visibility = Visibility.Visible;
                            }
                        }
                    }
                }
                else
                {
                    foreach (var item in cm.Items)
                    {
                        if (item is MenuItem)
                        {
                            MenuItem menu = (MenuItem)item;
                            if (menu.Name == "menuItem_Export") //出力
                            {
                                menu.Visibility = Visibility.Visible;
                                menu.IsEnabled = false;
                            }
                        }
                        //セパレータ
                        if (item is Separator)
                        {
                            Separator separator = (Separator)item;
                            if (separator.Name == "menuItem_Tree_Separator3")
                            {
                                separator.Visibility = Visibility.Visible;
                            }
                        }
                    }
                }
            }
            else /* ファイルメニュー */
            {
                // For project files, Export and Separator3 are collapsed.
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_Export") //出力
                        {
                            menu.Visibility = Visibility.Collapsed;
                        }
                    }
                    //セパレータ
                    if (item is Separator)
                    {
                        Separator separator = (Separator)item;
                        if (separator.Name == "menuItem_Tree_Separator3")
                        {
                            separator.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            //ショートカット作成設定
            if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT != addrbookInfoTarget.Type &&
                addrbookInfoTarget.ChildPrjFileCount == 0)
            {
                // Only IsEnabled is set for shortcut creation. Folders with no project files
                // directly under them (ChildPrjFileCount 0) disable it, while project files and
                // folders that contain project files enable it.
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_CreateShortcut") 
                        {
                            menu.IsEnabled = false;
                        }
                    }
                }
            }
            else
            {
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_CreateShortcut")
                        {
                            menu.IsEnabled = true;
                        }
                    }
                }
            }
            // Cut is collapsed for shared items, visible but disabled for the local root, and
            // enabled for everything else. This matches CutItem's refusals.
            if (addrbookInfoTarget.ShareFlg == false) /* 通常メニュー */
            {
                //切り取り(ルートは無効)
                if (addrbookInfoRootLocal == addrbookInfoTarget)
                {
                    foreach (var item in cm.Items)
                    {
                        if (item is MenuItem)
                        {
                            MenuItem menu = (MenuItem)item;
                            if (menu.Name == "menuItem_Cut") //切り取り
                            {
                                menu.Visibility = Visibility.Visible;
                                menu.IsEnabled = false;
                            }
                        }
                    }
                }
                else
                {
                    foreach (var item in cm.Items)
                    {
                        if (item is MenuItem)
                        {
                            MenuItem menu = (MenuItem)item;
                            if (menu.Name == "menuItem_Cut") //切り取り
                            {
                                menu.Visibility = Visibility.Visible;
                                menu.IsEnabled = true;
                            }
                        }
                    }
                }
            }
            else  /* 共有資産メニュー */
            {
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_Cut") //切り取り
                        {
                            menu.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }

            //コピー（ルート・共有資産ルートは無効）
            if (addrbookInfoRootLocal == addrbookInfoTarget || addrbookInfoRootShare == addrbookInfoTarget)
            {
                // Copy is disabled only on the two roots. Shared non-root items keep it enabled,
                // matching CopyItem, which accepts shared items.
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_Copy") //コピー
                        {
                            menu.IsEnabled = false;
                        }
                    }
                }
            }
            else
            {
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_Copy") //コピー
                        {
                            menu.IsEnabled = true;
                        }
                    }
                }
            }

            // Paste is enabled only when the clipboard holds an item and the target is not shared.
            // Shared targets collapse it, matching PasteItemCore's refusal.
            if (addrbookInfoTarget.ShareFlg == false)
            {
                //貼り付け(データが無い場合は無効)
                if (addrbookInfoCopy == null)
                {
                    foreach (var item in cm.Items)
                    {
                        if (item is MenuItem)
                        {
                            MenuItem menu = (MenuItem)item;
                            if (menu.Name == "menuItem_Paste") //貼り付け
                            {
                                menu.Visibility = Visibility.Visible;
                                menu.IsEnabled = false;
                            }
                        }
                    }
                }
                else
                {
                    foreach (var item in cm.Items)
                    {
                        if (item is MenuItem)
                        {
                            MenuItem menu = (MenuItem)item;
                            if (menu.Name == "menuItem_Paste") //貼り付け
                            {
                                menu.Visibility = Visibility.Visible;
                                menu.IsEnabled = true;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_Paste") //貼り付け
                        {
                            menu.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            // Delete and rename share one rule: collapsed for shared items, disabled on the local
            // root, and enabled elsewhere.
            if (addrbookInfoTarget.ShareFlg == false)
            {
                //削除・名称変更(ルートは無効、共有資産時は非表示)
                if (addrbookInfoRootLocal == addrbookInfoTarget)
                {
                    foreach (var item in cm.Items)
                    {
                        if (item is MenuItem)
                        {
                            MenuItem menu = (MenuItem)item;
                            if ((menu.Name == "menuItem_Delete") ||  //削除
                                (menu.Name == "menuItem_Rename"))    //名称変更
                            {
                                menu.Visibility = Visibility.Visible;
                                menu.IsEnabled = false;
                            }
                        }
                    }
                }
                else
                {
                    foreach (var item in cm.Items)
                    {
                        if (item is MenuItem)
                        {
                            MenuItem menu = (MenuItem)item;
                            if ((menu.Name == "menuItem_Delete") ||  //削除
                                (menu.Name == "menuItem_Rename"))    //名称変更
                            {
                                menu.Visibility = Visibility.Visible;
                                menu.IsEnabled = true;
                            }
                        }
                    }
                }
            }
            else  /* 共有資産メニュー */
            {
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if ((menu.Name == "menuItem_Delete") ||  //削除
                            (menu.Name == "menuItem_Rename"))    //名称変更
                        {
                            menu.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            //ファイルのときのみプロパティを表示
            if (MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT == addrbookInfoTarget.Type)
            {
                // Property is shown only for project files.
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_Property")
                        {
                            menu.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            else
            {
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_Property")
                        {
                            menu.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }

            // The update-shared-file entry and Separator5 appear only on the shared root. When
            // there is no shared root, this comparison fails for any non-null target.
            if(addrbookInfoRootShare == addrbookInfoTarget)
            {
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_UpdateShareFile")
                        {
                            menu.Visibility = Visibility.Visible;
                        }
                    }
                    //セパレータ
                    if (item is Separator)
                    {
                        Separator separator = (Separator)item;
                        if (separator.Name == "menuItem_Tree_Separator5")
                        {
                            separator.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            else
            {
                foreach (var item in cm.Items)
                {
                    if (item is MenuItem)
                    {
                        MenuItem menu = (MenuItem)item;
                        if (menu.Name == "menuItem_UpdateShareFile")
                        {
                            menu.Visibility = Visibility.Collapsed;
                        }
                    }
                    //セパレータ
                    if (item is Separator)
                    {
                        Separator separator = (Separator)item;
                        if (separator.Name == "menuItem_Tree_Separator5")
                        {
                            separator.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }

        }

        //新規フォルダ作成
        public AddrBookInfo NewFolder(ref AddrBookInfo addrbookInfoTarget)
        {
            // Thin public wrapper. The ref parameter is passed through, but NewFolderCore never
            // reassigns it.
            return NewFolderCore(ref addrbookInfoTarget);
        }

        //取込み
        public void Import(ref AddrBookInfo addrbookInfoTarget)
        {
            // The flag is set before ImportCore, so ChkAddItem picks the import wording on a depth
            // refusal. It is cleared afterwards however ImportCore returned.
            m_bImportFlag = true;
            ImportCore(ref addrbookInfoTarget);
            m_bImportFlag = false;
        }

        //出力
        public void Export(ref AddrBookInfo addrbookInfoTarget)
        {
            // Thin public wrapper around the export core.
            ExportCore(ref addrbookInfoTarget);
        }

        //ショートカット作成
        public void CreateShortCut(ref AddrBookInfo addrbookInfoTarget)
        {
            // Thin public wrapper around the shortcut core.
            CreateShortCutCore(ref addrbookInfoTarget);
        }

        //切り取り
        public void Cut(ref AddrBookInfo addrbookInfoTarget)
        {
            // The ref wrappers for cut, copy, paste and delete pass the item through without
            // reassigning it.
            CutItem(addrbookInfoTarget);
        }

        //コピー
        public void Copy(ref AddrBookInfo addrbookInfoTarget)
        {
            CopyItem(addrbookInfoTarget);
        }

        //貼り付け
        public void Paste(ref AddrBookInfo addrbookInfoTarget)
        {
            PasteItem(addrbookInfoTarget);
        }
        //削除
        public void Delete(ref AddrBookInfo addrbookInfoTarget)
        {
            // The user-facing delete always asks for confirmation, unlike the delete inside a
            // move.
            DeleteItem(addrbookInfoTarget, true);
        }

        // 共有資産アドレス帳の読込を行います。
        private bool UpdateShareFileCore(int shareAddrStatus)
        {
            //共有アドレス帳の設定(アドレス帳画面表示時、または、環境設定画面からの戻り時のみ行う)
            if (shareAddrStatus == (int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_FALSE)
            {
                // Status FALSE triggers a full reload of the shared tree: re-read the def file,
                // fetch the shared info, clear and rebuild the shared root, then refresh it. This
                // branch dereferences addrbookInfoRootShare, so it relies on Initialize having
                // created it. Any other status only updates the shared root's profile name, and
                // only if that root exists.
                MppApiAddrFile.ADDR_FILE_INFO infoAddrFileShare = new MppApiAddrFile.ADDR_FILE_INFO();
                // defファイルから共有ファイル取得
                MppApiAddrFile.MppApi_ReadDefFileShare();

                //共有アドレス帳取得
                MppApiAddrFile.MppApi_GetInfoAddrFileShare(ref infoAddrFileShare);
                // The shared root's children are emptied before Update, so the reload starts from
                // an empty child list.
                addrbookInfoRootShare.Childs.Clear();
                // 共有アドレス帳更新
                addrbookInfoRootShare.Update(null, ref infoAddrFileShare, shareAddrStatus);
                // 共有アドレス帳ツリー更新
                UpdateTreeItem(false, addrbookInfoRootShare);
            }
            else if (addrbookInfoRootShare != null)
            {
                // 共有アドレス帳ツリー名称更新
                addrbookInfoRootShare.UpdateProfileName(shareAddrStatus);
            }

            // Always reports true, whichever branch ran.
            return true;
        }

        // 共有資産アドレス帳更新
        public int UpdateShareFile(int shareAddrStatus)
        {
            //共有アドレス帳の表示はスタンドアロンモード以外のみ
            if ((MppApiEnvironment.MPP_APP_MODE)MppApiEnvironment.MppApi_GetMode() != MppApiEnvironment.MPP_APP_MODE.MPP_APP_MODE_STANDALONE)
            {
                // Standalone mode never touches the shared tree.
                UpdateShareFileCore(shareAddrStatus);
            }

            // Returns the status it was given, unchanged.
            return shareAddrStatus;
        }

        //共有資産アドレス帳更新
        public bool GetUpdateShareFileStart()
        {
            // NONE is not FALSE, so this first call only updates the shared root's name.
            UpdateShareFile((int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_NONE);

            // 環境設定から戻ってきたとき用に更新状態の初期化（共有資産アドレス帳情報のDefファイルを更新する）
            bool retGetShareFile = GetUpdateShareFileStartSub();
            // If fetching the shared file failed, the shared root's name is updated again with
            // status UNREAD.
            if (false == retGetShareFile)
            {
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_SEARCH_NORMAL, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "GetUpdateShareFileStart() GetUpdateShareFileStartSub NG.");
                UpdateShareFile((int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_UNREAD);
            }

            // Callers receive the fetch result. The name updates above have already happened
            // either way.
            return retGetShareFile;
        }

        private bool GetUpdateShareFileStartSub()
        {
            // Runs the DLL's init step, resolves the shared profile path and fetches the file from
            // it. The result is true only when the fetch returns OK.
            int result = (int)MppApiDefine.MppApi_Result.MppApi_OK;
            string strPath = string.Empty;

            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_SEARCH_NORMAL, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "GetUpdateShareFileStartSub");

            //共有プロジェクトアドレス帳初期取得処理
            MppApiAddrFile.MppApi_InitProcess();

            //共有プロジェクトアドレス帳ファイルパスを取得後、共有資産アドレス帳更新情報のDefファイル書込
            strPath = MppApiEnvironment.MppApi_GetShareProfilePath();
            // The result code and the path are both traced before the check, so a failure can be
            // matched to its path in the log.
            result = MppApiAddrFile.MppApi_GetFile(strPath);

            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_SEARCH_NORMAL, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "GetUpdateShareFileStartSub() Ret:" + result.ToString() + " Path:" + strPath);

            // Any code other than OK counts as failure. The specific code is recorded only in the
            // trace above.
            if (result != (int)MppApiDefine.MppApi_Result.MppApi_OK)
            {
                return false;
            }

            return true;
        }
    }
}
