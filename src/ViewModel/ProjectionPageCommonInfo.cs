/*
 * Holds the view state shared by the projection control screen and the thumbnail screen: the
 * participant list mirrored from the engine, the screen-area panel, the filtered user list and the
 * thumbnail list. Engine callbacks come in through _CallBackDll, which resyncs participants,
 * forwards thumbnail arrivals to tnlInfo, toggles the lock window, or returns to the search page
 * when the connection ends. UpdateUserInfo is the central sync step: it reads myself and the other
 * users from the engine, drops users that are gone, adds or refreshes the rest, then pushes the
 * result to the user list and button state. Area, display-mode and assignment changes go through
 * ctrlViewInfo or the engine first and then call UpdateUserInfo. Thumbnail-screen actions
 * reinitialise tnlInfo with a list type where needed and then ask the engine for thumbnails
 * through RequestThumbnail.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using PELNETO.Model;
using PELNETO.Model.Core;
using PELNETO.View;

namespace PELNETO.ViewModel
{
    /// <summary>
    /// プロジェクション画面(コントロール画面・サムネイル画面)の共通情報クラス。
    /// 参加者一覧、スクリーンエリア、サムネイル一覧を保持し、エンジンからのコールバックを処理する。
    /// </summary>
    public class ProjectionPageCommonInfo : PageMainBaseInfo
    {
        /// <summary>
        /// サムネイル画面で操作中のコントロール
        /// </summary>
        public enum _e_Update_Selected_Control
        {
            /// <summary>
            /// Marks which thumbnail-screen control is being operated; SEL_NON is the state with no
            /// control in use.
            /// </summary>
            SEL_NON,
            SEL_BTN_UPDATE,
            SEL_BTN_SWITCH_BIG,
            SEL_BTN_SWITCH_SMALL,
            SEL_BTN_RETURN,
            SEL_BTN_PRE_PAGE,
            SEL_BTN_NEXT_PAGE,
            SEL_CMB_PAGE,
        }

        /// <summary>
        /// WXGA の画面幅。作業領域がこの幅以上なら WXGA のサムネイル一覧を使う
        /// </summary>
        private const double SCREEN_WIDTH_WXGA = 1280;

        #region Field
        // ユーザ名の並び順 (-1:なし,0:降順,1:昇順)
        public int userInfoSortDirection = -1;
        // サムネイル一覧
        public ThumbnailListInfo tnlInfo = new ThumbnailListInfo();
        // サムネイル一覧の種類
        public MppApiUserInfo.THUMBNAIL_LIST_TYPE m_eType;

        // 参加者一覧 (自分を先頭に、エンジンが保持する参加者)
        private ObservableCollection<UserInfo> userInfos = new ObservableCollection<UserInfo>();
        /// <summary>
        /// Holds the display mode and the selected area; DispMode and the area methods below read
        /// and change it.
        /// </summary>
        private ProjectionCtrlViewInfo ctrlViewInfo = new ProjectionCtrlViewInfo();
        /// <summary>
        /// Rebuilt from userInfos by UpdateUserInfo and filtered by UserSearch.
        /// </summary>
        private UserListViewInfo userListInfo = new UserListViewInfo();
        #endregion

        #region Property
        /// <summary>
        /// スクリーンエリア情報 (コントロール画面の Userpanel)
        /// </summary>
        public ProjectionCtrlViewInfo CtrlViewInfo
        {
            get { return ctrlViewInfo; }
        }

        /// <summary>
        /// 検索文字列で絞り込んだ参加者一覧 (コントロール画面のユーザリスト)
        /// </summary>
        public UserListViewInfo UserListInfo
        {
            get { return userListInfo; }
        }

        /// <summary>
        /// 分割表示モード 1:Single,2:Dual,4:All
        /// </summary>
        public int DispMode
        {
            // No setter, so SetDispMode raises PropertyChanged("DispMode") itself after changing
            // the mode.
            get { return ctrlViewInfo.m_nDispMode; }
        }

        /// <summary>
        /// 作業領域が WXGA 幅以上か
        /// </summary>
        public bool IsScreenWidthWxga { get; set; }

        /// <summary>
        /// プロジェクション画面を表示しているか
        /// </summary>
        public bool IsShowPageProjection { get; set; }

        /// <summary>
        /// 接続中のプロジェクター数
        /// </summary>
        public int ConnectProjectorCount
        {
            // Read from the engine each time the getter runs; nothing in this class raises a
            // change notice for it.
            get { return MppApiProjectorInfo.MppApi_GetConnectingProjectorCount(); }
        }
        #endregion

        #region Virtual methods
        public override void InitPage(WindowMain wnd)
        {
            _mainWindow = wnd;
        }
        #endregion

        #region コールバック
        /// <summary>
        /// コールバック
        /// </summary>
        /// <param name="stCallBackInfo">CALLBACK_DLL_INFO</param>
        /// <returns>WM_CONNECT_ERROR:接続を終えて探索画面に戻した場合 1</returns>
        public int _CallBackDll(ref MppApi.CALLBACK_DLL_INFO stCallBackInfo)
        {
            // Stays 0 for every message except a connect error that ended the connection.
            int retVal = 0;

            // X2 logs the message ID in hexadecimal, padded to at least two digits.
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_PROJECTION, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "MessageID:" + stCallBackInfo.nMsg.ToString("X2"));

            switch (stCallBackInfo.nMsg)
            {
                case MppApi.WM_CONNECT_ERROR:
                    {
                        // wParam:エラーコード, lParam:詳細コード
                        bool bEnd = false;
                        // bEnd is set through ref when the error means the connection is over.
                        MppApi.ShowEngineErrorMessage((int)stCallBackInfo.wParam, ref bEnd, (int)stCallBackInfo.lParam);
                        // 接続が終わるエラーの場合は探索画面に戻す
                        if (bEnd)
                        {
                            // The lock window is closed before the page change so it does not stay
                            // over the search page.
                            ShowScreenLock(0);
                            ShowProjectionWindow(_e_ctrl_pad_show_mode.ctrl_pad_show_mode_search);
                            retVal = 1;
                        }
                        break;
                    }
                // All four membership messages trigger a full resync with the engine instead of an
                // incremental change.
                case (int)MppApi._e_CallbackMsg.WM_DM_USER_ADD:
                case (int)MppApi._e_CallbackMsg.WM_DM_USER_DISCON:
                case (int)MppApi._e_CallbackMsg.WM_DM_USER_DEL:
                case (int)MppApi._e_CallbackMsg.WM_UPDATE_USER_LIST:
                    UpdateUserInfo();
                    break;
                case (int)MppApi._e_CallbackMsg.WM_UPDATE_THUMBNAIL:
                    // wParam:サムネイルが届いたユーザの uniqID
                    tnlInfo.UpdateThumbnailByUserUniqID((int)stCallBackInfo.wParam);
                    break;
                case (int)MppApi._e_CallbackMsg.WM_DISCONNECT_END:
                    // 切断したので探索画面に戻す
                    ShowScreenLock(0);
                    // Same page change as a fatal connect error, but the return value stays 0.
                    ShowProjectionWindow(_e_ctrl_pad_show_mode.ctrl_pad_show_mode_search);
                    break;
                case (int)MppApi._e_CallbackMsg.WM_SCREEN_LOCK_STATUS:
                    // wParam:表示/非表示
                    ShowScreenLock((int)stCallBackInfo.wParam);
                    break;
                default:
                    // Unknown messages are only logged at info level and still return 0.
                    MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_PROJECTION, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "Unknown...");
                    break;
            }

            return retVal;
        }
        #endregion

        #region 画面表示
        /// <summary>
        /// ロック画面表示切り替え
        /// </summary>
        /// <param name="nShow">0以外:表示, 0:非表示</param>
        public void ShowScreenLock(int nShow)
        {
            if (0 != nShow)
            {
                // The lock window is created once and reused while shown; its Owner ties it to the
                // main window.
                if (null == windowScreenLock)
                {
                    windowScreenLock = new WindowScreenLock();
                    windowScreenLock.Owner = GetMainWindow();
                }
                windowScreenLock.Show();
            }
            else if (null != windowScreenLock)
            {
                // Nulled after Close because a closed WPF window cannot be shown again, so the
                // next show builds a new one.
                windowScreenLock.Close();
                windowScreenLock = null;
            }
        }

        /// <summary>
        /// プロジェクションウィンドウ表示
        /// </summary>
        /// <param name="mode">表示モード</param>
        public void ShowProjectionWindow(_e_ctrl_pad_show_mode mode)
        {
            // Only delegates to ChangePage with the given mode.
            ChangePage(mode);
        }

        /// <summary>
        /// ウィンドウ位置をツールバー位置としてエンジンに登録
        /// </summary>
        public void RegToolBarPosition()
        {
            WindowMain wnd = GetMainWindow();
            // Position and size are doubles and are truncated by the cast, for example a Left of
            // 100.7 is registered as 100.
            MppApi.MppApiTool_SetToolBarPosition((int)wnd.Left, (int)wnd.Top, (int)wnd.ActualWidth, (int)wnd.ActualHeight);
        }
        #endregion

        #region 参加者・スクリーンエリア
        /// <summary>
        /// 参加者一覧をエンジンの保持する参加者に合わせて更新し、スクリーンエリアの表示も更新
        /// </summary>
        public void UpdateUserInfo()
        {
            // listInfo gets myself first (when available) and then the other users; listUniqID is
            // built parallel to it.
            List<MppApiUserInfo.USER_INFO> listInfo = new List<MppApiUserInfo.USER_INFO>();
            List<int> listUniqID = new List<int>();
            MppApiUserInfo.USER_INFO stInfo = new MppApiUserInfo.USER_INFO();

            // When myself is not available, index 0 of listInfo is another user, which is why
            // bMyself guards the thumbnail exclusion below.
            bool bMyself = MppApiUserInfo.MppApi_GetMyselfInfo(ref stInfo);
            if (bMyself)
            {
                listInfo.Add(stInfo);
            }
            int nCount = MppApiUserInfo.MppApi_GetOtherUserInfoCount();
            for (int cnt = 0; cnt < nCount; cnt++)
            {
                // A fresh struct for each index; indexes the engine fails to return are skipped,
                // so listInfo can be shorter than nCount plus one.
                stInfo = new MppApiUserInfo.USER_INFO();
                if (MppApiUserInfo.MppApi_GetOtherUserInfo(cnt, ref stInfo))
                {
                    listInfo.Add(stInfo);
                }
            }
            for (int cnt = 0; cnt < listInfo.Count; cnt++)
            {
                stInfo = listInfo[cnt];
                // Index cnt in listUniqID and listInfo refers to the same participant, which the
                // add/update loop relies on.
                listUniqID.Add(MppApiUserInfo.MPP_USER_GetUniqID(ref stInfo));
            }

            // いなくなった参加者を削除
            for (int i = userInfos.Count - 1; 0 <= i; i--)
            {
                UserInfo user = userInfos[i];
                if (!listUniqID.Contains(user.UniqID))
                {
                    // Removed from the thumbnail list too, keeping tnlInfo in step with userInfos.
                    tnlInfo.RemoveInfo(user);
                    userInfos.RemoveAt(i);
                }
            }

            // 参加者の追加・更新 (サムネイルは現在の一覧の大きさで取得)
            for (int cnt = 0; cnt < listInfo.Count; cnt++)
            {
                stInfo = listInfo[cnt];
                UserInfo user = null;
                // Linear search with no break: if two entries share an ID the last one wins; cost
                // grows with both list sizes.
                foreach (UserInfo info in userInfos)
                {
                    if (info.UniqID == listUniqID[cnt])
                    {
                        user = info;
                    }
                }
                if (null == user)
                {
                    user = new UserInfo();
                    // New users get the size of the current thumbnail list type; only newly added
                    // users other than myself at index 0 go into tnlInfo.
                    user.Update(ref stInfo, tnlInfo.GetThumbnailWidth(), tnlInfo.GetThumbnailHeight());
                    userInfos.Add(user);
                    // 自分以外の参加者をサムネイル一覧に追加
                    if (!(bMyself && 0 == cnt))
                    {
                        tnlInfo.AddInfo(user);
                    }
                }
                else
                {
                    // Existing users are refreshed in place and are not added to tnlInfo again.
                    user.Update(ref stInfo, tnlInfo.GetThumbnailWidth(), tnlInfo.GetThumbnailHeight());
                }
            }

            // Runs after the sync so the filtered list and button states reflect the final
            // userInfos.
            userListInfo.Update(ref userInfos);
            ctrlViewInfo.UpdateButtonStatus();
        }

        /// <summary>
        /// 参加者一覧を検索文字列で絞り込む
        /// </summary>
        /// <param name="strSearch">検索文字列</param>
        public void UserSearch(string strSearch)
        {
            // Filters over the full userInfos, not the previously filtered result.
            userListInfo.UserSearch(ref userInfos, strSearch);
        }

        /// <summary>
        /// スクリーンエリア選択 (シングル・デュアル表示ではアクティブなエリアも切り替わる)
        /// </summary>
        /// <param name="nSelect">0(A),1(B),2(C),3(D)</param>
        public void SetSelectArea(int nSelect)
        {
            ctrlViewInfo.SetSelectArea(nSelect);
            // Re-applies the current mode so the area change reaches the mode logic and the
            // participant list is resynced.
            SetDispMode(ctrlViewInfo.m_nDispMode);
        }

        /// <summary>
        /// 分割表示モード設定 (アクティブなエリアをエンジンに設定)
        /// </summary>
        /// <param name="nDispMode">1:Single,2:Dual,4:All</param>
        public void SetDispMode(int nDispMode)
        {
            // Order matters: mode changes first, then the binding is notified, then participants
            // are resynced.
            ctrlViewInfo.SetDispMode(nDispMode);
            OnPropertyChanged("DispMode");
            UpdateUserInfo();
        }

        /// <summary>
        /// 選択しているスクリーンエリアに参加者を割り当てる
        /// </summary>
        /// <param name="user">参加者</param>
        public void SetScreenAreaUser(UserInfo user)
        {
            // The selected area gets the user's engine struct, then the resync refreshes what the
            // areas show.
            MppApiUserInfo.MppApi_SetPrjAreaUserInfo(ctrlViewInfo.GetSelectArea(), ref user.infoDllData);
            UpdateUserInfo();
        }

        /// <summary>
        /// 強制的にユーザ情報初期化 (デバッグ用ダミーデータ)
        /// </summary>
        public void SetDummyDataUserInfo()
        {
            // Engine-side dummy users are loaded, then read back through the normal sync.
            MppApiUserInfo.MppApi_SetDummyDataUserInfo();
            UpdateUserInfo();
        }
        #endregion

        #region サムネイル画面
        /// <summary>
        /// 作業領域が WXGA 幅以上かを更新
        /// </summary>
        public void UpdateScreenWidthWxga()
        {
            // WorkArea excludes the taskbar; a width of 1366 gives true, 1024 gives false.
            IsScreenWidthWxga = (SystemParameters.WorkArea.Width >= SCREEN_WIDTH_WXGA);
        }

        /// <summary>
        /// サムネイル一覧の種類を更新
        /// (WXGA 幅:6人/30人のページ(WXGA 行), それ以外:4人/25人のページ(XGA 行))
        /// </summary>
        /// <param name="bSmall">true:小さいサムネイル(30人/25人), それ以外:大きいサムネイル(6人/4人)</param>
        public void UpdateThumbnailListType(bool? bSmall)
        {
            if (IsScreenWidthWxga)
            {
                // bSmall is nullable and only true selects small; null and false both select big.
                m_eType = (bSmall == true) ? MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_SMALL : MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_BIG;
            }
            else
            {
                m_eType = (bSmall == true) ? MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_XGA_SMALL : MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_XGA_BIG;
            }
            // Reinitialising tnlInfo applies the new type; callers then request thumbnails for it.
            tnlInfo.Initialize(m_eType);
        }

        /// <summary>
        /// サムネイル画面表示時に、表示中のページのサムネイルを要求
        /// </summary>
        public void ResetThumbnailViewerControl()
        {
            // true asks for every participant on the shown page.
            RequestThumbnail(true);
        }

        /// <summary>
        /// [更新]ボタン:表示中のページのサムネイルをすべて再要求
        /// </summary>
        public void BtnThumbnailUpdate()
        {
            RequestThumbnail(true);
        }

        /// <summary>
        /// ページ選択:まだサムネイルのない参加者のサムネイルを要求
        /// </summary>
        public void BtnThumbnailCombo()
        {
            // false asks only for participants that have no thumbnail yet.
            RequestThumbnail(false);
        }

        /// <summary>
        /// [＜]ボタン
        /// </summary>
        public void BtnThumbnailPrev()
        {
            RequestThumbnail(false);
        }

        /// <summary>
        /// [＞]ボタン
        /// </summary>
        public void BtnThumbnailNext()
        {
            RequestThumbnail(false);
        }

        /// <summary>
        /// 大きいサムネイルに切り替え
        /// </summary>
        public void BtnSwitchBigThumbnail()
        {
            // false means big thumbnails; everything on the new page is then requested at the new
            // size.
            UpdateThumbnailListType(false);
            RequestThumbnail(true);
        }

        /// <summary>
        /// 小さいサムネイルに切り替え
        /// </summary>
        public void BtnSwitchSmallThumbnail()
        {
            UpdateThumbnailListType(true);
            RequestThumbnail(true);
        }

        /// <summary>
        /// 選択した参加者(12人まで)の絞り込み表示に切り替え
        /// </summary>
        public void SwitchThumbnailTypeNarrowing()
        {
            if (IsScreenWidthWxga)
            {
                // Narrowing type follows the same width test as the big/small types.
                m_eType = MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NARROWING_DOWN;
            }
            else
            {
                m_eType = MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_XGA_NARROWING_DOWN;
            }
            tnlInfo.Initialize(m_eType);
            RequestThumbnail(true);
        }

        /// <summary>
        /// 絞り込み表示から元の表示に戻す
        /// </summary>
        /// <param name="bBig">true:大きいサムネイル, false:小さいサムネイル</param>
        public void SwitchThumbnailTypeReturn(bool bBig)
        {
            // Inverted because UpdateThumbnailListType takes a small flag: bBig true gives the big
            // type.
            UpdateThumbnailListType(!bBig);
            RequestThumbnail(true);
        }

        /// <summary>
        /// サムネイル画面を閉じる時にサムネイルの要求をやめる
        /// </summary>
        public void BtnCloseThumbnail()
        {
            // An empty target list with size 0 is sent so the engine stops sending thumbnails.
            MppApiNetwork.MppApi_SetThumbnailSetting(new int[0], 0, 0);
        }

        /// <summary>
        /// [投影を開始]:選択した参加者(4人まで)を A から順にスクリーンエリアへ割り当て、
        /// 人数に合わせた分割表示で再生し、コントロール画面に戻る
        /// </summary>
        public void SetScreenAreaBySelectThumbnail()
        {
            // Areas are filled from A in tnlInfo order; selected users beyond NUM_SCREEN_MAX are
            // ignored.
            int nArea = 0;
            foreach (UserInfo user in tnlInfo.userInfos)
            {
                if (user.SelectFlg && nArea < MppApiUserInfo.NUM_SCREEN_MAX)
                {
                    MppApiUserInfo.MppApi_SetPrjAreaUserInfo(nArea, ref user.infoDllData);
                    nArea++;
                }
            }
            int nUserCount = nArea;
            // Areas left over are emptied so assignments from before do not remain.
            for (; nArea < MppApiUserInfo.NUM_SCREEN_MAX; nArea++)
            {
                MppApiUserInfo.MppApi_SetPrjAreaUserInfoEmpty(nArea);
            }

            // 0 or 1 users gives single view, 2 gives dual, 3 or more gives all; for example 3
            // users leave area D empty in the four-way view.
            int nDispMode = MppApiUserInfo.DISP_MODE_4;
            if (nUserCount <= 1)
            {
                nDispMode = MppApiUserInfo.DISP_MODE_1;
            }
            else if (nUserCount == 2)
            {
                nDispMode = MppApiUserInfo.DISP_MODE_2;
            }
            // Area A is selected before SetDispMode, which also resyncs participants.
            ctrlViewInfo.SetSelectArea(0);
            SetDispMode(nDispMode);
            for (int i = 0; i < nUserCount; i++)
            {
                // Set after SetDispMode so only the first nUserCount areas, those just assigned,
                // are marked playing.
                ctrlViewInfo.GetScreenAreaInfo(i).IsPlay = true;
            }

            // Thumbnail requests stop before returning to the control screen.
            BtnCloseThumbnail();
            ShowProjectionWindow(_e_ctrl_pad_show_mode.ctrl_pad_show_mode_ctrl_pad);
        }

        /// <summary>
        /// [自分のイメージを投影]:選択しているスクリーンエリアに自分を割り当てて再生
        /// </summary>
        public void DialogToolbar_ButtonProjectionMyself()
        {
            MppApiUserInfo.USER_INFO stInfo = new MppApiUserInfo.USER_INFO();
            // Nothing happens when the engine cannot return myself.
            if (MppApiUserInfo.MppApi_GetMyselfInfo(ref stInfo))
            {
                int nArea = ctrlViewInfo.GetSelectArea();
                MppApiUserInfo.MppApi_SetPrjAreaUserInfo(nArea, ref stInfo);
                // Resync happens before IsPlay is set on the area.
                UpdateUserInfo();
                ctrlViewInfo.GetScreenAreaInfo(nArea).IsPlay = true;
            }
        }

        /// <summary>
        /// 表示中のページのサムネイルを要求
        /// </summary>
        /// <param name="bAllByNowPage">true:表示中の全員, false:サムネイルのない参加者のみ</param>
        private void RequestThumbnail(bool bAllByNowPage)
        {
            int[] nTargetList = null;
            // tnlInfo fills the list by ref; null means no request is sent and the engine's
            // current setting stays.
            tnlInfo.GetRequestThumbnailList(ref nTargetList, bAllByNowPage);
            if (null != nTargetList)
            {
                // Size comes from the current list type so the engine returns thumbnails that fit
                // it.
                MppApiNetwork.MppApi_SetThumbnailSetting(nTargetList, tnlInfo.GetThumbnailWidth(), tnlInfo.GetThumbnailHeight());
            }
        }
        #endregion
    }
}
