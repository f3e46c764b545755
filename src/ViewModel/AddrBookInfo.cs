/*
 * View model for one node of the address book tree, wrapping a native ADDR_FILE_INFO record.
 * Display properties raise PropertyChanged for binding, while Type, ShareFlg and ChildPrjFileCount
 * read the native record on each get. UpdateChildItem syncs the child collection with the native
 * children by matching m_pThis, keeps existing nodes and their expand and select state, and
 * recurses down; ChkFileName validates a name against the native children. Renaming goes through
 * StartEdit, ProfileNameEdit and StopEdit.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using PELNETO.Model;
using PELNETO.Model.Core;

namespace PELNETO.ViewModel
{
    /// <summary>
    /// アドレス帳ツリーのアイテム情報クラス (ADDR_FILE_INFO 1件分)
    /// </summary>
    public class AddrBookInfo : INotifyPropertyChanged
    {
        // 共有資産アドレス帳の読込状態 (名称に表示する)
        public enum SHARE_ADDR_STATUS
        {
            /// <summary>
            /// Only the shared book's root shows a status. FALSE adds no suffix, NONE appends the
            /// updating text, and UNREAD appends the read-error text.
            /// </summary>
            SHARE_ADDR_STATUS_FALSE = 0,    // 状態表示なし (読込済み)
            SHARE_ADDR_STATUS_NONE,         // 更新中
            SHARE_ADDR_STATUS_UNREAD,       // 読込エラー
        }

        // 名称の最大文字数 (_e_Chk_Ret_File_Name: ファイル名の長さ260)
        private const int PROFILE_NAME_MAX = 260;

        /// <summary>
        /// DLLのアドレス帳データ。ネイティブ関数に ref で渡すためフィールドにしている。
        /// </summary>
        public MppApiAddrFile.ADDR_FILE_INFO infoDllData;

        #region プロパティ
        // 子アイテム
        public ObservableCollection<AddrBookInfo> Childs { get; set; }

        // 親アイテム (ルートは null)
        public AddrBookInfo Parent { get; set; }

        // 種別 (MppApiAddrFile.ADDR_FILE_ITEM_TYPE)
        public int Type
        {
            // Type and ShareFlg have no setters and change only when Update replaces infoDllData,
            // which then raises their notifications.
            get { return infoDllData.m_nType; }
        }

        // 共有資産アドレス帳のアイテムか
        public bool ShareFlg
        {
            get { return infoDllData.m_bShare; }
        }

        private string profileName = "";
        // 表示名称
        public string ProfileName
        {
            get { return profileName; }
            set
            {
                // Raises the notification on every set, even when the value is unchanged.
                profileName = value;
                OnPropertyChanged("ProfileName");
            }
        }

        private string profileNameEdit = "";
        // 名称変更中の入力名称
        public string ProfileNameEdit
        {
            get { return profileNameEdit; }
            set
            {
                profileNameEdit = value;
                OnPropertyChanged("ProfileNameEdit");
            }
        }

        private bool isSelected = false;
        // 選択状態
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // Equal values return early, so no notification is raised for them.
                if (isSelected == value)
                {
                    return;
                }
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        private bool isExpanded = false;
        // 展開状態
        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (isExpanded == value)
                {
                    return;
                }
                isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        private bool isInEditMode = false;
        // 名称変更中か
        public bool IsInEditMode
        {
            get { return isInEditMode; }
            set
            {
                isInEditMode = value;
                OnPropertyChanged("IsInEditMode");
            }
        }

        // 配下のプロジェクターファイル数
        public int ChildPrjFileCount
        {
            // Queries the native data on every read. The value is not cached, and no change
            // notification exists for it.
            get { return MppApiAddrFile.MPP_ADDRFILE_GetChildPrjFileCount(ref infoDllData, true); }
        }
        #endregion

        #region イベント
        /// <summary>
        /// プロパティ値の変化を通知するイベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region コンストラクタ
        public AddrBookInfo()
        {
            // Starts with an empty child collection, so Childs is not null for a newly built node.
            Childs = new ObservableCollection<AddrBookInfo>();
        }
        #endregion

        #region プロパティ値通知イベントのトリガメソッド
        /// <summary>
        /// プロパティ値の通知
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region 外部メソッド
        /// <summary>
        /// 名称変更開始
        /// </summary>
        public void StartEdit()
        {
            // The edit field starts as a copy of the displayed name.
            ProfileNameEdit = ProfileName;
            IsInEditMode = true;
        }

        /// <summary>
        /// 名称変更終了
        /// </summary>
        public void StopEdit()
        {
            IsInEditMode = false;
        }

        /// <summary>
        /// 指定のアドレス帳データで更新する
        /// </summary>
        /// <param name="parent">親アイテム</param>
        /// <param name="info">アドレス帳データ</param>
        /// <param name="shareStatus">共有資産アドレス帳の読込状態 (SHARE_ADDR_STATUS)</param>
        public void Update(AddrBookInfo parent, ref MppApiAddrFile.ADDR_FILE_INFO info, int shareStatus)
        {
            // Parent is set before the name is built, because UpdateProfileName checks Parent to
            // find the shared root.
            Parent = parent;
            infoDllData = info;
            OnPropertyChanged("Type");
            OnPropertyChanged("ShareFlg");
            UpdateProfileName(shareStatus);
        }

        /// <summary>
        /// 表示名称を更新する。共有資産アドレス帳のルートには読込状態を付ける。
        /// </summary>
        public void UpdateProfileName(int shareStatus)
        {
            string strName = infoDllData.m_strName;
            // Only a shared item with no parent gets a suffix. For example, a root named Shared
            // with status NONE displays as Shared, a space, and the localized updating text.
            if (infoDllData.m_bShare == true && Parent == null)
            {
                switch (shareStatus)
                {
                    case (int)SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_NONE:
                        strName += " " + MppApiStringTable.MppApi_GetLocalizedString(LocalizeDefine.LZD_PROFILE_STATUS_UPDATING);
                        break;
                    case (int)SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_UNREAD:
                        strName += " " + MppApiStringTable.MppApi_GetLocalizedString(LocalizeDefine.LZD_PROFILE_STATUS_READERROR);
                        break;
                }
            }
            ProfileName = strName;
        }

        /// <summary>
        /// 子アイテムをDLLのデータから作り直す。既存のアイテムは残して更新し、無くなったものは削除する。
        /// </summary>
        /// <param name="isSetFocus">true:新たに追加されたアイテムを選択する</param>
        /// <param name="mode">ツリーモード (保存先ツリーはフォルダのみ)</param>
        /// <param name="strIndent">ログのインデント</param>
        /// <returns>新たに追加されたアイテム (無ければ null)</returns>
        public AddrBookInfo UpdateChildItem(bool isSetFocus, _e_tree_mode mode, string strIndent)
        {
            AddrBookInfo hNewItem = null;
            // Snapshot of the current children. Matched nodes are removed from it, so whatever
            // remains at the end no longer exists natively.
            ObservableCollection<AddrBookInfo> oldChilds = new ObservableCollection<AddrBookInfo>(Childs);
            int nChildCount = MppApiAddrFile.MPP_ADDRFILE_GetCountAddrFileChild(ref infoDllData);
            // nPos is the index the next shown child must take in Childs.
            int nPos = 0;

            for (int index = 0; index < nChildCount; index++)
            {
                MppApiAddrFile.ADDR_FILE_INFO infoChild = new MppApiAddrFile.ADDR_FILE_INFO();
                if (!MppApiAddrFile.MPP_ADDRFILE_GetInfoAddrFileChild(ref infoDllData, index, ref infoChild))
                {
                    // A child that cannot be read is skipped without advancing nPos. If that child
                    // had a node, the node stays in the snapshot and is removed below.
                    continue;
                }
                // 保存先ツリーにはファイルを表示しない
                if (mode == _e_tree_mode.TREE_MODE_SAVE && infoChild.m_nType == MppApiAddrFile.ADDR_FILE_ITEM_TYPE.ADDR_FILE_ITEM_TYPE_PROJECT)
                {
                    continue;
                }
                AddrBookInfo child = null;
                foreach (AddrBookInfo old in oldChilds)
                {
                    // Nodes are matched by the native m_pThis value, not by name, so renamed items
                    // keep their node.
                    if (old.infoDllData.m_pThis == infoChild.m_pThis)
                    {
                        child = old;
                        break;
                    }
                }
                bool bNew = (child == null);
                if (bNew)
                {
                    child = new AddrBookInfo();
                    // Example: Childs is [A, B] and the native children are [B, C]. B is found at
                    // index 1 and moved to 0, giving [B, A]. C is new and inserted at 1, giving
                    // [B, C, A]. A remains in the snapshot and is removed, leaving [B, C].
                    Childs.Insert(nPos, child);
                }
                else
                {
                    oldChilds.Remove(child);
                    int nOldPos = Childs.IndexOf(child);
                    if (nOldPos != nPos)
                    {
                        Childs.Move(nOldPos, nPos);
                    }
                }
                nPos++;
                // Children built here always get FALSE, so only a node updated from outside can
                // carry a share status suffix.
                child.Update(this, ref infoChild, (int)SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_FALSE);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_ADDR_BOOK_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, strIndent + (bNew ? "Add:" : "Update:") + child.ProfileName);

                // Recursion rebuilds the whole subtree, adding two spaces of log indent per level;
                // all of a new folder's children are new as well.
                AddrBookInfo hNewChildItem = child.UpdateChildItem(isSetFocus, mode, strIndent + "  ");
                // 最初に見つかった新しいアイテムを返す (新しいフォルダの配下より、そのフォルダ自身)
                if (hNewItem == null)
                {
                    // Once set, hNewItem keeps the first hit in child order, even if a later child
                    // or subtree also has new items.
                    hNewItem = bNew ? child : hNewChildItem;
                }
            }
            // DLLから無くなったアイテムを削除
            foreach (AddrBookInfo old in oldChilds)
            {
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_ADDR_BOOK_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, strIndent + "Del:" + old.ProfileName);
                DeleteChildItem(old);
            }

            // 追加されたアイテムを選択する (親を展開して表示させる)
            if (isSetFocus && hNewItem != null && hNewItem.Parent == this)
            {
                // The Parent check means only the level that owns the new item selects it;
                // ancestors receive it through the return value but skip this block. The loop
                // expands this node and every ancestor up to the root.
                for (AddrBookInfo item = this; item != null; item = item.Parent)
                {
                    item.IsExpanded = true;
                }
                hNewItem.IsSelected = true;
            }
            return hNewItem;
        }

        /// <summary>
        /// ログ出力 (配下も出力する)
        /// </summary>
        public void OutputLog(string strIndent)
        {
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_ADDR_BOOK_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, strIndent + ProfileName);
            foreach (AddrBookInfo child in Childs)
            {
                // Each level prepends two more spaces to the indent.
                child.OutputLog("  " + strIndent);
            }
        }

        /// <summary>
        /// 子アイテムを削除する (表示上のみ、DLLのデータは削除しない)
        /// </summary>
        public void DeleteChildItem(AddrBookInfo child)
        {
            Childs.Remove(child);
        }

        /// <summary>
        /// 子アイテムの名称チェック
        /// </summary>
        /// <param name="type">種別 (ADDR_FILE_ITEM_TYPE)</param>
        /// <param name="name">チェックする名称</param>
        /// <param name="self">名称変更中のアイテム (比較から除く)</param>
        /// <returns>MppApiAddrFile.eAddrFileNameCheckResult</returns>
        public int ChkFileName(int type, string name, AddrBookInfo self)
        {
            if (string.IsNullOrEmpty(name))
            {
                // Null or empty names give CANCELED before any other check.
                return (int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_CANCELED;
            }
            if (name.Length > PROFILE_NAME_MAX)
            {
                // Length counts UTF-16 chars, so 260 passes and 261 gives TOO_LONG.
                return (int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_TOO_LONG;
            }
            // 表示していないファイルも含めるため、DLLの子データと比較する
            int nChildCount = MppApiAddrFile.MPP_ADDRFILE_GetCountAddrFileChild(ref infoDllData);
            for (int index = 0; index < nChildCount; index++)
            {
                MppApiAddrFile.ADDR_FILE_INFO infoChild = new MppApiAddrFile.ADDR_FILE_INFO();
                if (!MppApiAddrFile.MPP_ADDRFILE_GetInfoAddrFileChild(ref infoDllData, index, ref infoChild))
                {
                    continue;
                }
                // Skipping the item being renamed lets it keep its own name without a SAME result.
                if (self != null && infoChild.m_pThis == self.infoDllData.m_pThis)
                {
                    continue;
                }
                // A clash needs the same type and an exact, case-sensitive match. Items of
                // different types may share a name, and names differing only in case are both
                // accepted.
                if (infoChild.m_nType == type && infoChild.m_strName == name)
                {
                    return (int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_SAME;
                }
            }
            // OK is returned only after every readable child has been compared.
            return (int)MppApiAddrFile.eAddrFileNameCheckResult.ADDR_FILE_NAME_CHECK_RESULT_OK;
        }
        #endregion
    }
}
