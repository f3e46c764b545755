/*
 * Shows the meeting participants as paged thumbnails, lets the user pick some of them, and hands
 * the picks to projectionInfo for projection. Each user gets a ShowMode value that depends on its
 * position in a sorted CollectionViewSource: users on the current page get a nonzero code and
 * every other user gets 0. The page combo box drives this. Its selection sets start_pos and
 * reapplies ShowMode, and a change to the participant collection rebuilds the page list. The flags
 * inColChanging and noRequestThumbnail stop selection changes made by code from being handled or
 * passed on as page requests. When the user picks more than four participants, the page shows only
 * the selected users until Return is pressed, and UpdateControls locks the controls while
 * projectionInfo is busy.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows.Data;

using PELNETO.Model;
using PELNETO.ViewModel;
using PELNETO.Properties;
using PELNETO.Model.Core;
using static PELNETO.Model.MppApi;
using System.Windows.Threading;

namespace PELNETO.View.Control.Main
{
    public partial class PageMainGroupProjectionThumbnail : PageMainGroupProjection
    {
        /// <summary>
        /// 行数の定数です。
        /// </summary>
        const int MODE_BIG_COUNT = 6;
        /// <summary>
        /// The users shown per page in each paging mode (the constant above is the big normal-width
        /// mode). ReCalcPageCount, SetShowMode and the page remapping done when switching size all
        /// use these same counts, so changing one changes page boundaries everywhere.
        /// </summary>
        const int MODE_SMALL_COUNT = 30;
        const int MODE_XGA_BIG_COUNT = 4;
        const int MODE_XGA_SMALL_COUNT = 25;

        /// <summary>
        /// サムネイル表示サイズモードの列挙型です。
        /// </summary>
        private enum DisplayMode

        {
            //縮小表示
            DM_BIG,
            //拡大表示
            DM_SMALL,
            //１２人表示
            DM_12,
            //WXGA縮小表示
            XGA_DM_BIG,
            //WXGA拡大表示
            XGA_DM_SMALL,
            //WXGA１２人表示
            XGA_DM_12,
        };

        /// <summary>
        /// The page index saved when entering the selected-users view in Btn_Projection_Click.
        /// Btn_Return_Click selects it again so the user lands back on the same page.
        /// </summary>
        public int orgCurIndex { get; set; }

        // 現在のサムネイル表示サイズモード
        private DisplayMode mode;

        // 現在の表示開始位置
        private int start_pos;

        // 各モードの選択した参加者ユーザーの情報
        public System.Windows.Data.CollectionViewSource ItemsViewSource { get; private set; }


        //選択した参加者ユーザーの最大値
        public const int SelectUserLimit = 12;

        //選択した参加者ユーザーの狭めるの最大値
        public const int SelectNarrowingUserLimit = 4;

        /// <summary>
        /// Imports the GDI DeleteObject function, which releases a GDI object handle such as a
        /// bitmap handle and returns false if the handle is not valid.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        // コンボボックスのページリストを保持するコレクション
        private ObservableCollection<int> PageSelectorList;

        // コンボボックスのページ選択処理、一時抑止フラグ
        private bool noRequestThumbnail;

        // WINDOW幅
        private double _w;
        //　ウインドウ高さ
        private double _h;

        // コレクション変更中フラグ
        private volatile bool inColChanging = false;

        // コンボボックスの前回選択値
        private int _prevSelectedIndex;

        //GA送信ビューモデル
        private SendDataToGA senddata = SendDataToGA.GetInstance();

        /// <summary>
        /// Sets the text direction from the current language and creates the empty page list here,
        /// because CreateUserControl binds the combo box to this same collection instance at load
        /// time.
        /// </summary>
        public PageMainGroupProjectionThumbnail()
        {
            InitializeComponent();
            FlowDirection = MppApi.LanguageFlowDirection();
            PageSelectorList = new ObservableCollection<int>();
            noRequestThumbnail = false;
        }

        /// <summary>
        /// ページロード時の処理です。
        /// </summary>
        private async void PageMainGroupProjection_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every load of the page, so all selection, size and paging state is rebuilt
            // here rather than carried over from a previous showing.
            UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_PROJECTION_THUMBNAIL, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "Thumbnail Page Loaded");
            GetMainWindow().Title = PELNETO.Properties.Resources.LZD_APPLICATION_NAME;

            // Must run before IsScreenWidthWxga is read below, because that flag picks the maximum
            // grid size.
            projectionInfo.UpdateScreenWidthWxga();

            // Starts from page index 0 so the first programmatic selection of index 0 is not
            // treated as a page change.
            _prevSelectedIndex = 0;

            scrollViewerThumbnail.ScrollToHorizontalOffset(0);
            scrollViewerThumbnail.ScrollToVerticalOffset(0);
            // Selection flags are reset before anything is counted or drawn, so the checkbox label
            // and buttons start from an empty selection.
            projectionInfo.tnlInfo.ResetSelectFlg();

            // ウインドウのサイズを調整
            double w_offset = GetMainWindow().ActualWidth - scrollViewerThumbnail.ActualWidth;
            // The offsets are the window space around the scroll viewer, such as borders and
            // toolbars. Adding them to the grid maximum caps the window so that the grid can never
            // grow past its maximum; for example, a window 1000 wide around a viewer 960 wide
            // gives a 40 offset and, on a WXGA screen, a 1240 maximum width.
            double h_offset = GetMainWindow().ActualHeight - scrollViewerThumbnail.ActualHeight;
            // The WXGA branch allows a 1200 wide grid against 960 for the normal branch; both keep
            // the same minimum window size of 790 by 400.
            if (projectionInfo.IsScreenWidthWxga)
            {
                GetMainWindow().MinWidth = 790;
                GetMainWindow().MinHeight = 400;
                ThumbnailGrid.MaxWidth = 1200;
                ThumbnailGrid.MaxHeight = 600;
            }
            else
            {
                GetMainWindow().MinWidth = 790;
                GetMainWindow().MinHeight = 400;
                ThumbnailGrid.MaxWidth = 960;
                ThumbnailGrid.MaxHeight = 600;
            }
            GetMainWindow().MaxWidth = ThumbnailGrid.MaxWidth + w_offset;
            GetMainWindow().MaxHeight = ThumbnailGrid.MaxHeight + h_offset;
            // A new window opens at its maximum size; otherwise _w and _h still hold the size
            // saved when the page was last closed, so the window reopens at that size.
            if (IsNewWindow())
            {
                _w = GetMainWindow().MaxWidth;
                _h = GetMainWindow().MaxHeight;
            }
            GetMainWindow().Width = _w;
            GetMainWindow().Height = _h;

            // コンボボックスのFlowDirectionを設定
            if (MppApiStringTable.MppApi_GetRTLFlg() == true)
            {
                comboBox_Pagelist.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }

            // サムネイル表示用のユーザーコントロールを作成
            CreateUserControl();

            // 〔Projection(P)〕ボタンのセンシティブをOFF
            btn_Projection.IsEnabled = false;

            checkBox_ImgChk.IsChecked = false;
            btn_return.Visibility = System.Windows.Visibility.Collapsed;
            //元に戻すボタンを表示されないように、サムネイル種類の戻すボタンを表示する
            btn_Thumbnailbig.Visibility = System.Windows.Visibility.Visible;

            //applyのボタンを表示されないように、サムネイル種類の切り替えボタンを表示する
            btn_Thumbnailsmall.Visibility = System.Windows.Visibility.Visible;

            btn_prev.Visibility = System.Windows.Visibility.Visible;
            comboBox_Pagelist.Visibility = System.Windows.Visibility.Visible;
            textBlock_Pagelist.Visibility = System.Windows.Visibility.Visible;
            btn_next.Visibility = System.Windows.Visibility.Visible;
            btn_Projection.Visibility = System.Windows.Visibility.Visible;

            // Must come before ShowSmallUserControl or ShowBigUserControl, because those iterate
            // ItemsViewSource.View, which SetSortUserInfos creates on first use.
            SetSortUserInfos();

            start_pos = 0;

            // 選択した参加者ユーザーの情報、表示サイズモードによって、res内の画像を選択し、表示する
            projectionInfo.UpdateThumbnailListType(btn_Thumbnailsmall.IsChecked);
            // The size toggle's checked state selects the paging mode; both calls start from page
            // 0 because start_pos was just reset.
            if (btn_Thumbnailsmall.IsChecked == true)
            {
                ShowSmallUserControl();
            }
            else
            {
                ShowBigUserControl();
            }

            // ページ数を再計算
            ReCalcPageCount();

            // Suppresses the page request that BtnThumbnailCombo would send when the combo is set
            // to the first page.
            noRequestThumbnail = true;

            // サムネイル表示リストのページ数を選択
            comboBox_Pagelist.SelectedIndex = 0;
            noRequestThumbnail = false;

            projectionInfo.ResetThumbnailViewerControl();

            // Waits 100 ms on a pool thread without blocking the UI; the await resumes on the UI
            // thread, so InitializePosition then centers the window after it has been resized.
            await Task.Run(() =>
            {
                Thread.Sleep(100);
            });
            InitializePosition(e_InitPositionType.Center);

            // Reports the thumbnail screen as shown once loading has finished.
            senddata.SendDataToGA4_screen(senddata.SCREEN_THUMBNAIL);
        }

        /// <summary>
        /// Returns to the projection window with the control pad in its pre-dialog mode; both ways
        /// out of this page use it.
        /// </summary>
        private void Cancel()
        {
            ShowProjectionWindow(_e_ctrl_pad_show_mode.ctrl_pad_show_mode_pre_dialog);
        }

        /// <summary>
        /// ウインドウクローズ処理
        /// </summary>
        /// <param name="e"></param>
        /// <param name="closeFlg"></param>
        public override void Closing(CancelEventArgs e, bool closeFlg)
        {
            // When closeFlg is false the window is not really closed. The connection is released,
            // the position and size are saved for the next load, control returns to the projection
            // window, and the close is cancelled. When closeFlg is true nothing here runs and the
            // close goes ahead.
            if (!closeFlg)
            {

                // 親機接続解除
                projectionInfo.BtnCloseThumbnail();

                SavePosition();
                // Saved size is read back by PageMainGroupProjection_Loaded when IsNewWindow is
                // false.
                _w = GetMainWindow().Width;
                _h = GetMainWindow().Height;
                Cancel();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ボタンの更新
        /// </summary>
        public override void UpdateControlStatus()
        {

        }
        #region [表示モード関連]

        /// <summary>
        /// 5×6・5×4の表示切替における表示エリアの切替
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="mode"></param>
        private void SetShowMode(int start, int end, int mode)
        {
            // Position i counts users in the view's sorted order, not the source order. Users with
            // start <= i < end get the mode code and all others get 0. For example, start 6 and
            // end 12 with 15 users gives code to indexes 6 to 11 only; an end past the last user
            // is harmless.
            int i = 0;
            foreach (UserInfo user in ItemsViewSource.View)
            {
                if (start <= i && i < end)
                {
                    user.ShowMode = mode;
                }
                else
                {
                    user.ShowMode = 0;
                }
                ++i;
            }
        }

        /// <summary>
        /// 5×6表示処理
        /// </summary>
        private void ShowBigUserControl()
        {
            // The big mode sets ShowMode code 1 for normal width and 4 for WXGA. An unlisted list
            // type leaves both mode and every ShowMode as they were.
            if (projectionInfo == null)
            {
                return;
            }
            switch (projectionInfo.m_eType)
            {
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_COLOR_CHECK:
                    mode = DisplayMode.DM_BIG;
                    SetShowMode(start_pos, start_pos + MODE_BIG_COUNT, 1);
                    break;
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_COLOR_CHECK:
                    mode = DisplayMode.XGA_DM_BIG;
                    SetShowMode(start_pos, start_pos + MODE_XGA_BIG_COUNT, 4);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 6×5表示の切替
        /// </summary>
        private void ShowSmallUserControl()
        {
            // The small mode sets ShowMode code 2 for normal width and 5 for WXGA, using the same
            // start_pos as the big mode.
            if (projectionInfo == null)
            {
                return;
            }
            switch (projectionInfo.m_eType)
            {
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_COLOR_CHECK:
                    mode = DisplayMode.DM_SMALL;
                    SetShowMode(start_pos, start_pos + MODE_SMALL_COUNT, 2);
                    break;
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_COLOR_CHECK:
                    mode = DisplayMode.XGA_DM_SMALL;
                    SetShowMode(start_pos, start_pos + MODE_XGA_SMALL_COUNT, 5);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 12人表示の切替
        /// </summary>
        private void Show12UserControl()
        {
            // Ignores paging: every selected user gets the code (3 normal, 6 WXGA) wherever it
            // sits in the list, and every unselected user gets 0. For an unlisted list type
            // select_show stays 0, so all users are hidden and mode is not changed.
            int select_show = 0;
            if (projectionInfo == null)
            {
                return;
            }
            switch (projectionInfo.m_eType)
            {
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_COLOR_CHECK:
                    mode = DisplayMode.DM_12;
                    select_show = 3;
                    break;
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_COLOR_CHECK:
                    mode = DisplayMode.XGA_DM_12;
                    select_show = 6;
                    break;
                default:
                    break;
            }

            foreach (UserInfo user in ItemsViewSource.View)
            {
                if (user.SelectFlg == true)
                {
                    user.ShowMode = select_show;
                }
                else
                {
                    user.ShowMode = 0;
                }
            }
        }

        /// <summary>
        ///　ユーザーコントロール作成
        /// </summary>
        private void CreateUserControl()
        {
            // The handler is added each time the page loads, so it is removed first and a page
            // loaded again keeps one subscription.
            projectionInfo.tnlInfo.userInfos.CollectionChanged -= CollectionChangedMethod;
            projectionInfo.tnlInfo.userInfos.CollectionChanged += CollectionChangedMethod;

            // The combo shows the numbers held in PageSelectorList, so ReCalcPageCount edits the
            // page choices just by refilling that collection.
            comboBox_Pagelist.ItemsSource = PageSelectorList;

            // SaveSelect is cleared on load, so checking the select-all box restores nothing until
            // an uncheck or a projection stores the current selection.
            foreach (UserInfo user in projectionInfo.tnlInfo.userInfos)
            {
                user.SaveSelect = false;
            }
        }

        /// <summary>
        /// ページをリカウンタ
        /// </summary>
        private void ReCalcPageCount()
        {
            // Re-sorts first, then counts pages by ceiling division over all users. For example,
            // 31 users in DM_SMALL give (31 + 29) / 30 = 2 pages, and 0 users give 0, which is
            // raised to 1 below. Both 12-user modes always have a single page.
            if (projectionInfo == null)
            {
                return;
            }
            SetSortUserInfos();

            int user_count = projectionInfo.tnlInfo.userInfos.Count;
            int page_count = 0;
            switch (mode)
            {
                case DisplayMode.DM_12:
                    page_count = 1;
                    break;
                case DisplayMode.DM_BIG:
                    page_count = (user_count + MODE_BIG_COUNT - 1) / MODE_BIG_COUNT;
                    break;
                case DisplayMode.DM_SMALL:
                    page_count = (user_count + MODE_SMALL_COUNT - 1) / MODE_SMALL_COUNT;
                    break;
                case DisplayMode.XGA_DM_12:
                    page_count = 1;
                    break;
                case DisplayMode.XGA_DM_BIG:
                    page_count = (user_count + MODE_XGA_BIG_COUNT - 1) / MODE_XGA_BIG_COUNT;
                    break;
                case DisplayMode.XGA_DM_SMALL:
                    page_count = (user_count + MODE_XGA_SMALL_COUNT - 1) / MODE_XGA_SMALL_COUNT;
                    break;
                default:
                    break;
            }
            if (page_count <= 0)
            {
                page_count = 1;
            }
            // Clearing the list resets the combo selection to -1, and each Add raises
            // SelectionChanged. The flag makes ComboBox_Pagelist_SelectionChanged ignore those
            // events, so no page request is sent and _prevSelectedIndex keeps the old page.
            inColChanging = true;
            PageSelectorList.Clear();
            for (int i = 1; i <= page_count; i++)
            {
                PageSelectorList.Add(i);
            }

            inColChanging = false;

            // 「/ xxページ数" の textBlock_Pagelist.Text 更新
            textBlock_Pagelist.Text = "/ " + page_count.ToString();
        }

        /// <summary>
        /// サムネイルユーザー情報を設定
        /// </summary>
        private void SetSortUserInfos()
        {
            // The view source is created once, over the live userInfos collection, so later adds
            // and removes show up in the view without rebuilding it.
            if (ItemsViewSource == null)
            {
                ItemsViewSource = new System.Windows.Data.CollectionViewSource
                {
                    Source = projectionInfo.tnlInfo.userInfos,
                };
            }

            // 昇順/降順が変更となった場合は変更とする
            if (projectionInfo.userInfoSortDirection == 0)
            {
                // ViewModelに対する指定方法
                ItemsViewSource.SortDescriptions.Clear();
                ItemsViewSource.SortDescriptions.Add(new System.ComponentModel.SortDescription("UserName",
                    ListSortDirection.Descending));
                // Live sorting moves a user to its new place when its UserName changes, which
                // changes which page it falls on.
                ItemsViewSource.IsLiveSortingRequested = true;        // ソート項目が変わったとき, 自動的に sort
                ItemsViewSource.LiveSortingProperties.Add("UserName"); // WPF ソート対象を明示的に指定
            }
            else if (projectionInfo.userInfoSortDirection == 1)
            {
                ItemsViewSource.SortDescriptions.Clear();
                ItemsViewSource.SortDescriptions.Add(new System.ComponentModel.SortDescription("UserName",
                    ListSortDirection.Ascending));
                ItemsViewSource.IsLiveSortingRequested = true;        // ソート項目が変わったとき, 自動的に sort
                ItemsViewSource.LiveSortingProperties.Add("UserName"); // WPF ソート対象を明示的に指定
            }

            // The wrap panel lists every user from the view. ShowMode, not the item list, decides
            // which of them appear on the current page.
            ThumbnailbigWrapPanelItem.ItemsSource = ItemsViewSource.View;

            // Logs each user's name and current ShowMode in sorted order at trace level.
            foreach (UserInfo user in ItemsViewSource.View)
            {
                UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_PROJECTION_THUMBNAIL, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "UserName:" + user.UserName + " mode:" + user.ShowMode);
            }
        }

        /// <summary>
        /// ユーザー一覧が変更された時に呼ぶ関数
        /// </summary>
        private void CollectionChangedMethod(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Runs on every add, remove or reset of userInfos. The index set on the next line
            // raises SelectionChanged with inColChanging already false, so ComboSelChangeFunction
            // reapplies ShowMode and any newly added user gets a code for the current page.
            ReCalcPageCount();
            // Rebuilding the page list drops the combo selection, so the previous index is put
            // back, or the last page if the list shrank below it.
            comboBox_Pagelist.SelectedIndex = Math.Min(_prevSelectedIndex, PageSelectorList.Count - 1);
        }

        /// <summary>
        /// ページ変更時の処理です。
        /// </summary>
        private void ComboBox_Pagelist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index is read before the guard; during a rebuild the event is dropped whole, so
            // neither ShowMode nor _prevSelectedIndex is touched.
            int idx = comboBox_Pagelist.SelectedIndex;

            if (inColChanging == true)
            {
                return;
            }

            // ShowMode is reapplied on every handled change, even one that selects the same page
            // again, because a rebuilt list may have shifted which users fall on it.
            ComboSelChangeFunction();

            // Only a real page change is sent on, and only when it was not made by code under
            // noRequestThumbnail. Even then, _prevSelectedIndex is updated so a later real change
            // compares against the right page.
            if (_prevSelectedIndex != idx)
            {
                _prevSelectedIndex = idx;

                if (noRequestThumbnail == false)
                {
                    // ページ番号選択
                    projectionInfo.BtnThumbnailCombo();
                    senddata.SendDataToGA4_event(senddata.SELECTPAGE_THUMBNAIL, senddata.EXECUTION);
                }
            }
        }

        /// <summary>
        /// コンボボックスで選択したテキストボックスのサムネイルページを判定して、更新します。
        /// </summary>
        private void ComboSelChangeFunction()
        {
            // The selection is null while the list is cleared or empty.
            if (comboBox_Pagelist.SelectedItem == null)
            {
                return;
            }
            // Items are 1-based page numbers, so the first user of a page sits at (page_no - 1)
            // times the page size. For example, page 3 in DM_BIG gives start_pos 12 and shows
            // users 12 to 17. In either 12-user mode neither branch matches, so the narrowed view
            // is left as it is.
            int page_no = (int)comboBox_Pagelist.SelectedItem;

            switch (projectionInfo.m_eType)
            {
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_COLOR_CHECK:
                    if (mode == DisplayMode.DM_BIG)
                    {
                        start_pos = (page_no - 1) * MODE_BIG_COUNT;
                        ShowBigUserControl();
                    }
                    else if (mode == DisplayMode.DM_SMALL)
                    {
                        start_pos = (page_no - 1) * MODE_SMALL_COUNT;
                        ShowSmallUserControl();
                    }
                    break;
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_COLOR_CHECK:
                    if (mode == DisplayMode.XGA_DM_BIG)
                    {
                        start_pos = (page_no - 1) * MODE_XGA_BIG_COUNT;
                        ShowBigUserControl();
                    }
                    else if (mode == DisplayMode.XGA_DM_SMALL)
                    {
                        start_pos = (page_no - 1) * MODE_XGA_SMALL_COUNT;
                        ShowSmallUserControl();
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region [イベント関連]
        /// <summary>
        /// チェックボックスの数をチェックをするイベント
        /// </summary>
        /// <returns></returns>
        internal bool UpdateCheckCountCallback(bool showMsgBox = true)
        {
            // Counts selected users over the whole list, not only the current page, so the limits
            // apply to the total selection.
            int count = 0;
            foreach (UserInfo u in projectionInfo.tnlInfo.userInfos)
            {
                if (u.SelectFlg)
                {
                    count++;
                }
            }
            // With nothing selected, the select-all box is unchecked and projection is disabled.
            if (count == 0)
            {
                if (checkBox_ImgChk.IsChecked.Value)
                {
                    checkBox_ImgChk.IsChecked = false;
                }
                btn_Projection.IsEnabled = false;
            }
            else if (count > SelectUserLimit)
            {
                if (showMsgBox)
                {
                    //参加者が12人以上を超えた場合
                    ShowMessage(LocalizeDefine.LZD_ERR_STR_SELECT_USER_LIMIT, _e_MessageBoxButton._e_MessageBoxButtonOK, _e_MessageBoxIcon._e_MessageBoxIconWarning);
                    label_Checkcount.Content = count.ToString();
                    return false;
                }
                else
                {
                    label_Checkcount.Content = count.ToString();
                    return false;
                }
            }
            else if (count > SelectNarrowingUserLimit)// チェック選択が5以上のとき
            {
                checkBox_ImgChk.IsChecked = true;
                if (MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NARROWING_DOWN == projectionInfo.m_eType ||
                    MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_XGA_NARROWING_DOWN == projectionInfo.m_eType)
                {
                    btn_Projection.IsEnabled = false;
                }
                else
                {
                    btn_Projection.IsEnabled = true;
                }
            }
            else
            {
                checkBox_ImgChk.IsChecked = true;
                btn_Projection.IsEnabled = true;
            }

            label_Checkcount.Content = count.ToString();
            return true;
        }

        /// <summary>
        /// [更新]のボタンをクリックしたときの処理
        /// </summary>
        private void Btn_Update_Click(object sender, RoutedEventArgs e)
        {
            //「更新」を押下
            projectionInfo.BtnThumbnailUpdate();
            // The refresh itself is left to projectionInfo; this handler only asks for it and
            // reports the click.
            senddata.SendDataToGA4_event(senddata.UPDATE_THUMBNAIL, senddata.EXECUTION);
        }

        /// <summary>
        /// [チェックボックス]のチェックをしたときの処理
        /// </summary>
        private void CheckBox_ImgChk_Click(object sender, RoutedEventArgs e)
        {
            // Only connected users are changed or counted, so the label here can differ from the
            // total counted by UpdateCheckCountCallback.
            int count = 0;
            bool value = checkBox_ImgChk.IsChecked.Value;
            // 全選択が押下された処理
            if (value == true)
            {
                // 全選択
                senddata.SendDataToGA4_event(senddata.DESELECTALL_THUMBNAIL, senddata.ENABLE);
            }
            else
            {
                senddata.SendDataToGA4_event(senddata.DESELECTALL_THUMBNAIL, senddata.DISABLE);
            }
            foreach (UserInfo user in projectionInfo.tnlInfo.userInfos)
            {
                if (user.IsDisconnect == false)
                {
                    // Unchecking stores each SelectFlg in SaveSelect before clearing it, and
                    // checking copies SaveSelect back. For example, with 3 users selected, an
                    // uncheck stores them and shows 0, and the next check restores the same 3 and
                    // shows 3.
                    if (value)
                    {
                        user.SelectFlg = user.SaveSelect;
                    }
                    else
                    {
                        user.SaveSelect = user.SelectFlg;
                        user.SelectFlg = false;
                    }
                    if (user.SelectFlg)
                    {
                        count++;
                    }
                }
            }

            // If nothing came back, for example because nothing was saved, the box is unchecked
            // again so it does not show a selection that does not exist.
            if (count == 0)
            {
                checkBox_ImgChk.IsChecked = false;
            }

            label_Checkcount.Content = count.ToString();
        }

        /// <summary>
        /// [5×6表示]のチェックをした時の処理
        /// </summary>
        private void Btn_Thumbnailbig_Checked(object sender, RoutedEventArgs e)
        {
            // The guard covers the event firing before comboBox_Pagelist exists.
            if (comboBox_Pagelist == null)
            {
                return;
            }
            // Uses the old start_pos for a first pass; the page index set further down triggers
            // ComboSelChangeFunction, which recomputes start_pos for the new page size.
            ShowBigUserControl();

            senddata.SendDataToGA4_event(senddata.LARGESCREENDISPLAY_THUMBNAIL, senddata.EXECUTION);

            int cbp_index = comboBox_Pagelist.SelectedIndex;
            // With no page selected the method stops before recounting pages and before telling
            // projectionInfo about the size switch.
            if (cbp_index < 0)
            {
                return;
            }

            // 選択ページ番号を調整する

            ReCalcPageCount();
            // Suppresses BtnThumbnailCombo for the index change below, because
            // BtnSwitchBigThumbnail at the end reports the switch.
            noRequestThumbnail = true;
            switch (projectionInfo.m_eType)
            {
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_COLOR_CHECK:
                    // Maps the old page to the big-mode page holding its first user. For example,
                    // small index 1 starts at user 30, and 1 * 30 / 6 = 5 is the big page covering
                    // users 30 to 35. For WXGA, 1 * 25 / 4 = 6 covers users 24 to 27, which
                    // include user 25.
                    int cbp_set_index = (cbp_index * MODE_SMALL_COUNT) / MODE_BIG_COUNT;
                    comboBox_Pagelist.SelectedIndex = cbp_set_index;
                    break;
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_COLOR_CHECK:
                    int cbp_set_xga_index = (cbp_index * MODE_XGA_SMALL_COUNT) / MODE_XGA_BIG_COUNT;
                    comboBox_Pagelist.SelectedIndex = cbp_set_xga_index;
                    break;
                default:
                    break;
            }
            noRequestThumbnail = false;
            if (projectionInfo != null)
            {
                projectionInfo.BtnSwitchBigThumbnail();
            }
        }

        /// <summary>
        /// [6×5表示]のチェックをした時の処理
        /// </summary>
        private void Btn_Thumbnailsmall_Checked(object sender, RoutedEventArgs e)
        {
            if (comboBox_Pagelist == null)
            {
                return;
            }
            ShowSmallUserControl();

            senddata.SendDataToGA4_event(senddata.SMALLSCREENDISPLAY_THUMBNAIL, senddata.EXECUTION);

            int cbp_index = comboBox_Pagelist.SelectedIndex;
            if (cbp_index < 0)
            {
                return;
            }

            // 選択ページ番号を調整する

            ReCalcPageCount();
            // Same sequence as the big switch: recount pages, set the index quietly, then report
            // the switch once.
            noRequestThumbnail = true;
            switch (projectionInfo.m_eType)
            {
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_COLOR_CHECK:
                    // Integer division picks the small page that contains the first user of the
                    // old page. For example, big index 7 starts at user 42, and 7 * 6 / 30 = 1 is
                    // the small page covering users 30 to 59.
                    int cbp_set_index = (cbp_index * MODE_BIG_COUNT) / MODE_SMALL_COUNT;
                    comboBox_Pagelist.SelectedIndex = cbp_set_index;
                    break;
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_NORMAL:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_CONTENTS:
                case MppApiUserInfo.THUMBNAIL_LIST_TYPE.THUMBNAIL_LIST_TYPE_WXGA_COLOR_CHECK:
                    int cbp_set_xga_index = (cbp_index * MODE_XGA_BIG_COUNT) / MODE_XGA_SMALL_COUNT;
                    comboBox_Pagelist.SelectedIndex = cbp_set_xga_index;
                    break;
                default:
                    break;
            }
            noRequestThumbnail = false;
            if (projectionInfo != null)
            {
                projectionInfo.BtnSwitchSmallThumbnail();
            }
        }

        /// <summary>
        /// [　＜　]のボタンをクリックしたときの処理
        /// </summary>
        private void Btn_prev_Click(object sender, RoutedEventArgs e)
        {
            // Decrementing the index raises SelectionChanged, which redraws the page and calls
            // BtnThumbnailCombo. BtnThumbnailPrev is called on every click, even on the first
            // page.
            int cbp_index = comboBox_Pagelist.SelectedIndex;
            if (0 < cbp_index)
            {
                comboBox_Pagelist.SelectedIndex--;
                senddata.SendDataToGA4_event(senddata.PREVIOUSPAGE_THUMBNAIL, senddata.EXECUTION);
            }

            projectionInfo.BtnThumbnailPrev();
        }

        /// <summary>
        /// [　＞　]のボタンをクリックしたときの処理
        /// </summary>
        private void Btn_next_Click(object sender, RoutedEventArgs e)
        {
            // At the last page the index is left alone, but BtnThumbnailNext is still called.
            int cbp_count = comboBox_Pagelist.Items.Count;
            if (comboBox_Pagelist.SelectedIndex < (cbp_count - 1))
            {
                comboBox_Pagelist.SelectedIndex++;
                senddata.SendDataToGA4_event(senddata.NEXTPAGE_THUMBNAIL, senddata.EXECUTION);
            }

            projectionInfo.BtnThumbnailNext();
        }

        /// <summary>
        /// [表示を元に戻す]ボタンをクリックしたときの処理
        /// </summary>
        private void Btn_Return_Click(object sender, RoutedEventArgs e)
        {
            // Undoes the control changes made when entering the selected-users view and puts the
            // paged layout back for the current size toggle.
            btn_return.Visibility = System.Windows.Visibility.Collapsed;
            btn_Thumbnailbig.Visibility = System.Windows.Visibility.Visible;
            //applyのボタンを表示されないように、サムネイル種類の切り替えボタンを表示する
            btn_Thumbnailsmall.Visibility = System.Windows.Visibility.Visible;

            btn_prev.Visibility = System.Windows.Visibility.Visible;
            comboBox_Pagelist.Visibility = System.Windows.Visibility.Visible;
            textBlock_Pagelist.Visibility = System.Windows.Visibility.Visible;
            btn_next.Visibility = System.Windows.Visibility.Visible;
            btn_Projection.Visibility = System.Windows.Visibility.Visible;
            if (btn_Thumbnailbig.IsChecked == true)
            {
                ShowBigUserControl();
            }
            else
            {
                ShowSmallUserControl();
            }
            // The page list is rebuilt before orgCurIndex is selected, so that index exists again.
            // Selecting it redraws the saved page through ComboSelChangeFunction.
            ReCalcPageCount();
            comboBox_Pagelist.SelectedIndex = orgCurIndex;
            // Tells projectionInfo which paged layout was restored: true for big, false for small.
            projectionInfo.SwitchThumbnailTypeReturn(btn_Thumbnailbig.IsChecked == true);

            senddata.SendDataToGA4_event(senddata.BACK_THUMBNAIL, senddata.EXECUTION);
        }

        /// <summary>
        /// [自分のイメージを投影(X)]ボタンをクリックしたときの処理
        /// </summary>
        private void Btn_Projection_Myself_Click(object sender, RoutedEventArgs e)
        {
            // Hands projection of the user's own image to projectionInfo and reports the click.
            projectionInfo.DialogToolbar_ButtonProjectionMyself();
            senddata.SendDataToGA4_event(senddata.SELFPROJECTION_THUMBNAIL, senddata.EXECUTION);

        }

        /// <summary>
        /// [投影を開始(P)]ボタンの押下時
        /// </summary>
        private void Btn_Projection_Click(object sender, RoutedEventArgs e)
        {
            // コンボボックスから投影UIに変更した時に、選択状態を保存
            int selected_count = 0;

            // The current selection is stored in SaveSelect before branching, so the select-all
            // box can later restore exactly what was projected or narrowed.
            foreach (UserInfo user in projectionInfo.tnlInfo.userInfos)
            {
                user.SaveSelect = user.SelectFlg;
                if (user.SelectFlg)
                {
                    selected_count++;
                }
            }

            // More than SelectNarrowingUserLimit (4) selected users cannot be projected at once.
            // Instead the page shows only the selected users, hides paging and the size toggles,
            // and remembers the page for Btn_Return_Click. For example, 6 selected users lead
            // here, while 3 go straight to projection in the else branch.
            if (selected_count > SelectNarrowingUserLimit)
            {
                //参加者が4人以上選択を超えた場合
                ShowMessage(LocalizeDefine.LZD_ERR_STR_PROJECTION_USER_LIMIT, _e_MessageBoxButton._e_MessageBoxButtonOK, _e_MessageBoxIcon._e_MessageBoxIconWarning);
                btn_Projection.IsEnabled = false;
                orgCurIndex = comboBox_Pagelist.SelectedIndex;
                btn_return.Visibility = System.Windows.Visibility.Visible;
                btn_Thumbnailbig.Visibility = System.Windows.Visibility.Collapsed;

                //applyのボタンを表示されないように、サムネイル種類の切り替えボタンを表示する
                btn_Thumbnailsmall.Visibility = System.Windows.Visibility.Collapsed;

                btn_prev.Visibility = System.Windows.Visibility.Collapsed;
                comboBox_Pagelist.Visibility = System.Windows.Visibility.Collapsed;
                textBlock_Pagelist.Visibility = System.Windows.Visibility.Collapsed;
                btn_next.Visibility = System.Windows.Visibility.Collapsed;
                btn_Projection.Visibility = System.Windows.Visibility.Visible;
                // The selected-users view shows every selected user at once, so paging has nothing
                // to do until Return is pressed.
                Show12UserControl();

                projectionInfo.SwitchThumbnailTypeNarrowing();
                senddata.SendDataToGA4_event(senddata.NARROWINGSCREEN_THUMBNAIL, senddata.DISPLAY);

            }
            else
            {
                // Four or fewer users are handed to projectionInfo to lay out the screen areas.
                projectionInfo.SetScreenAreaBySelectThumbnail();
                senddata.SendDataToGA4_event(senddata.SELECTEDPROJECTION_THUMBNAIL, senddata.EXECUTION);
            }
        }

        /// <summary>
        /// [□]ボタンのクリックしたときの処理。
        /// </summary>
        private void Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            // Takes the same steps as Closing with closeFlg false, but no close is pending, so
            // there is nothing to cancel; it also reports the click.
            projectionInfo.BtnCloseThumbnail();
            SavePosition();
            _w = GetMainWindow().Width;
            _h = GetMainWindow().Height;
            Cancel();
            senddata.SendDataToGA4_event(senddata.CLOSE_THUMBNAIL, senddata.EXECUTION);

        }

        /// <summary>
        /// チェックボックスのクリック時のイベント
        /// </summary>
        private void HandleThumbnailCtrlClick(object sender, RoutedEventArgs e)
        {
            // A false result means the limit was passed. The check box that started the event is
            // cleared to undo the pick; OriginalSource is cast straight to CheckBox, so the event
            // must come from a CheckBox.
            if (UpdateCheckCountCallback() == false)
            {
                ((CheckBox)e.OriginalSource).IsChecked = false;
            }
        }

        /// <summary>
        /// サムネイル項目の各チェックボタンのトリガイベント処理
        /// </summary>
        private void ThumbnailbigWrapPanel_ItemCheck_Click(object sender, RoutedEventArgs e)
        {
            // Click, Checked and Unchecked from each thumbnail's check box all run the same count
            // check, so the total is checked again on each change.
            HandleThumbnailCtrlClick(sender, e);
        }

        /// <summary>
        /// サムネイル項目の各チェックボタンのトリガイベント処理
        /// </summary>
        private void ThumbnailbigWrapPanel_ItemCheck_Checked(object sender, RoutedEventArgs e)
        {
            HandleThumbnailCtrlClick(sender, e);
        }

        /// <summary>
        /// サムネイル項目の各チェックボタンのトリガイベント処理
        /// </summary>
        private void ThumbnailbigWrapPanel_ItemCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            HandleThumbnailCtrlClick(sender, e);
        }

        /// <summary>
        /// 強制的にユーザ情報初期化
        /// </summary>
        private void PageMainGroupProjection_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Dummy user data is loaded only when the debug UI mode is on; otherwise the mouse
            // press does nothing here.
            if (MppApi_IsDebugUI() == true)
            {
                projectionInfo.SetDummyDataUserInfo();
            }
        }
        #endregion
        /// <summary>
        /// クリック時の禁止処理
        /// </summary>
        /// <param name="usc"></param>
        public void UpdateControls(ProjectionPageCommonInfo._e_Update_Selected_Control usc)
        {
            // Sets which controls can be used. SEL_NON is the idle state, and the listed SEL_
            // values mean an operation is running, which disables every control listed there. Any
            // other value leaves the controls as they are.
            switch (usc)
            {
                case ProjectionPageCommonInfo._e_Update_Selected_Control.SEL_NON:
                    // 通常状態
                    btn_Update.IsEnabled = true;
                    btn_Thumbnailbig.IsEnabled = true;
                    btn_Thumbnailsmall.IsEnabled = true;

                    comboBox_Pagelist.IsEnabled = false;
                    btn_return.IsEnabled = true;
                    // Prev, next and the combo start disabled and are enabled only when there is
                    // more than one page. For example, with 3 pages, index 0 enables next only,
                    // index 2 enables prev only, and index 1 enables both; with one page all three
                    // stay disabled.
                    int cbp_index = comboBox_Pagelist.SelectedIndex;
                    int cbp_count = comboBox_Pagelist.Items.Count;

                    btn_prev.IsEnabled = false;
                    comboBox_Pagelist.IsEnabled = false;
                    btn_next.IsEnabled = false;
                    if (cbp_count > 1)
                    {
                        comboBox_Pagelist.IsEnabled = true;
                        if (cbp_index == 0)
                        {
                            btn_next.IsEnabled = true;      // 次のボタンを有効にする
                        }
                        else if (cbp_index == (cbp_count - 1))
                        {
                            btn_prev.IsEnabled = true;   // 前のボタンを有効にする
                        }
                        else
                        {
                            btn_prev.IsEnabled = true;   // 前のボタンを有効にする
                            btn_next.IsEnabled = true;      // 次のボタンを有効にする
                        }
                    }
                    // Brings the count label, select-all box and projection button in line with
                    // the selection without showing the limit warning.
                    UpdateCheckCountCallback(false);        // ユーザ選択アイテム数
                    break;
                case ProjectionPageCommonInfo._e_Update_Selected_Control.SEL_BTN_UPDATE:            // サムネイル更新ボタン選択中
                case ProjectionPageCommonInfo._e_Update_Selected_Control.SEL_BTN_SWITCH_BIG:        // 拡大ボタン選択中
                case ProjectionPageCommonInfo._e_Update_Selected_Control.SEL_BTN_SWITCH_SMALL:      // 縮小ボタン選択中
                case ProjectionPageCommonInfo._e_Update_Selected_Control.SEL_BTN_RETURN:            // 全アイテム選択ボタン選択中
                case ProjectionPageCommonInfo._e_Update_Selected_Control.SEL_BTN_PRE_PAGE:          // 前ページサムネイル表示中
                case ProjectionPageCommonInfo._e_Update_Selected_Control.SEL_BTN_NEXT_PAGE:         // 次ページサムネイル表示中
                case ProjectionPageCommonInfo._e_Update_Selected_Control.SEL_CMB_PAGE:              // ページコンボボックス選択中
                    // btn_Projection is not touched in this branch, so it keeps the state set by
                    // the last count check.
                    btn_Update.IsEnabled = false;
                    btn_Thumbnailbig.IsEnabled = false;
                    btn_Thumbnailsmall.IsEnabled = false;
                    btn_return.IsEnabled = false;
                    btn_prev.IsEnabled = false;
                    comboBox_Pagelist.IsEnabled = false;
                    btn_next.IsEnabled = false;
                    break;
                default:
                    break;
            }
        }
    }
}
