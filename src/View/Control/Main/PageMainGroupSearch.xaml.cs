/*
 * Code-behind for the search page, which the main window creates once and reuses. The constructor
 * binds the projector list and the address history from spnInfo. Each load rebuilds the address
 * book tree and refreshes the list, but the automatic search runs only on the first load. Button
 * and context-menu handlers forward to spnInfo or its address book tree using the tree's selected
 * item, and the inline rename handlers commit or keep the edit through EndEdit.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PELNETO.Model;
using PELNETO.Model.Core;
using PELNETO.ViewModel;

namespace PELNETO.View.Control.Main
{
    /// <summary>
    /// 探索ページ：アドレス帳ツリー、探索したプロジェクター一覧、探索・接続・環境設定ボタン
    /// </summary>
    public partial class PageMainGroupSearch : PageMain
    {
        /// <summary>
        /// Search-page state. The main window takes its projection info from here and routes every
        /// engine callback through it.
        /// </summary>
        public SearchPageNormalInfo spnInfo = new SearchPageNormalInfo();

        private TextEditSupport _TxtEditSup = new TextEditSupport();

        public PageMainGroupSearch(WindowMain wnd)
        {
            InitializeComponent();
            FlowDirection = MppApi.LanguageFlowDirection();
            mainWindow = wnd;
            spnInfo.InitPage(wnd);
            spnInfo.Page = this;
            listView_Projector.ItemsSource = spnInfo.searchProjectorListInfo.pjInfos;
            // The history is refreshed before it is bound, so the combo box starts with the
            // current entries.
            spnInfo.searchProjectorListInfo.UpdateSearchHistory();
            comboBox_SearchAddress.ItemsSource = spnInfo.searchProjectorListInfo.searchHistory;
        }

        private void PageMainGroupSearch_Loaded(object sender, RoutedEventArgs e)
        {
            GetMainWindow().Title = PELNETO.Properties.Resources.LZD_APPLICATION_NAME;
            // 他のページが設定したウインドウサイズの制限を外す
            GetMainWindow().ClearValue(FrameworkElement.MinWidthProperty);
            GetMainWindow().ClearValue(FrameworkElement.MinHeightProperty);
            GetMainWindow().ClearValue(FrameworkElement.MaxWidthProperty);
            GetMainWindow().ClearValue(FrameworkElement.MaxHeightProperty);

            // アドレス帳ツリーの作成（表示のたびに読み直す。共有アドレス帳はスタンドアロンモード以外のみ読む）
            spnInfo.addrBookTreeInfo.Initialize();
            spnInfo.addrBookTreeInfo.Parent = GetMainWindow();
            spnInfo.addrBookTreeInfo.UpdateShareFile((int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_FALSE);
            // The tree binds to the children of the tree source's root, so the root node itself is
            // not shown as an item.
            treeView_AddrBook.ItemsSource = spnInfo.addrBookTreeInfo.treeSource.Childs;

            // IsNewWindow turns false once the page has been unloaded, so coming back from a
            // projection page does not start another automatic search.
            if (IsNewWindow())
            {
                // 起動時の探索
                MppApiNetwork.MppApi_AddCommuCmdAutoSearch();
            }
            // The list is refreshed on every load, including returns from other pages.
            spnInfo.searchProjectorListInfo.Update();
        }

        /// <summary>
        /// コールバック
        /// </summary>
        public override int _CallBackDll(ref MppApi.CALLBACK_DLL_INFO stCallBackInfo)
        {
            // Engine callbacks are handled by spnInfo whichever page is showing, because
            // WindowMain always routes them here.
            return spnInfo._CallBackDll(ref stCallBackInfo);
        }

        /// <summary>
        /// 表示変更時：メインウィンドウを画面内に補正する
        /// </summary>
        public void OnDisplayChange()
        {
            // The current top-left corner is passed in, and the position corrected for the
            // window's current size is written back.
            int x = (int)GetMainWindow().Left;
            int y = (int)GetMainWindow().Top;
            MppApi.MppApiTool_CorretionPosition(GetMainWindow(), ref x, ref y, (int)GetMainWindow().ActualWidth, (int)GetMainWindow().ActualHeight);
            GetMainWindow().Left = x;
            GetMainWindow().Top = y;
        }

        #region ボタン
        private void Btn_Search_Click(object sender, RoutedEventArgs e)
        {
            MppApiNetwork.MppApi_AddCommuCmdAutoSearch();
        }

        private void Btn_Connect_Click(object sender, RoutedEventArgs e)
        {
            // Connect receives every selected row, cast to ProjectorInfo, as a list; the warning
            // appears only when it returns false.
            if (!spnInfo.searchProjectorListInfo.Connect(listView_Projector.SelectedItems.Cast<ProjectorInfo>().ToList()))
            {
                // プロジェクターが選択されていない
                MppApi.ShowMessage(LocalizeDefine.LZD_ERR_CONNECT_SELECT_PROJECTOR, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, GetMainWindow());
            }
        }

        private void Btn_SpecifiedSearch_Click(object sender, RoutedEventArgs e)
        {
            // IP指定検索（検索すると入力は履歴の先頭になる）
            string strAddr = comboBox_SearchAddress.Text;
            // The typed text is read before the search and written back only when SpecifiedSearch
            // accepts it, so the box keeps showing that address.
            if (spnInfo.searchProjectorListInfo.SpecifiedSearch(strAddr))
            {
                comboBox_SearchAddress.Text = strAddr;
            }
        }

        private void Btn_Option_Click(object sender, RoutedEventArgs e)
        {
            // エンジンの環境設定コマンド（エンジンから WM_SHOW_OPTION_DIALOG で表示を求められる）
            MppApiNetwork.MppApi_AddCommuCmdShowDialogOption();
        }
        #endregion

        #region アドレス帳ツリー
        private void TreeView_AddrBook_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // 右クリックしたアイテムを選択してからメニューを開く
            DependencyObject source = (DependencyObject)e.OriginalSource;
            // Walks up the visual tree from the clicked element. A click on empty space reaches
            // null and leaves the selection unchanged.
            while (source != null && !(source is TreeViewItem))
            {
                source = VisualTreeHelper.GetParent(source);
            }
            if (source != null)
            {
                ((TreeViewItem)source).IsSelected = true;
            }
        }

        private void TreeView_AddrBook_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            AddrBookInfo selectNode = treeView_AddrBook.SelectedItem as AddrBookInfo;
            //アイテムが無い場合はメニューを開かせない
            if (selectNode == null)
            {
                // Marking the event handled cancels opening the context menu.
                e.Handled = true;
                return;
            }
            // The menu items are prepared for the selected node each time the menu opens.
            spnInfo.addrBookTreeInfo.MenuTreeCtrl_Init(selectNode, treeView_AddrBook.ContextMenu);
        }

        private void MenuItem_ProjSearch_Click(object sender, RoutedEventArgs e)
        {
            // Menu handlers act on the tree's selected item, which the right-click handler set
            // before the menu opened.
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            // アドレス帳のプロジェクターを探索
            MppApiNetwork.MppApi_AddCommuCmdProfileSearch(ref selectNode.infoDllData, false);
        }

        private void MenuItem_NewFolder_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            // NewFolder returns null when no folder was created. The new node goes straight into
            // rename mode only if Beginlabeledit allows it.
            AddrBookInfo newItemInfo = spnInfo.addrBookTreeInfo.NewFolder(ref selectNode);
            if (newItemInfo != null && spnInfo.addrBookTreeInfo.Beginlabeledit(newItemInfo))
            {
                newItemInfo.StartEdit();
            }
        }

        private void MenuItem_Import_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            // The selection is passed by ref so the callee may replace it; nothing here reads the
            // local afterwards.
            spnInfo.addrBookTreeInfo.Import(ref selectNode);
        }

        private void MenuItem_Export_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            spnInfo.addrBookTreeInfo.Export(ref selectNode);
        }

        private void MenuItem_CreateShortcut_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            spnInfo.addrBookTreeInfo.CreateShortCut(ref selectNode);
        }

        private void MenuItem_Cut_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            spnInfo.addrBookTreeInfo.Cut(ref selectNode);
        }

        private void MenuItem_Copy_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            spnInfo.addrBookTreeInfo.Copy(ref selectNode);
        }

        private void MenuItem_Paste_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            spnInfo.addrBookTreeInfo.Paste(ref selectNode);
        }

        private void MenuItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            spnInfo.addrBookTreeInfo.Delete(ref selectNode);
        }

        private void MenuItem_Rename_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            // StartEdit copies the current name into the edit field before turning edit mode on.
            if (spnInfo.addrBookTreeInfo.Beginlabeledit(selectNode))
            {
                selectNode.StartEdit();
            }
        }

        private void MenuItem_Property_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)treeView_AddrBook.SelectedItem;
            WindowProjectorProperty wndProperty = new WindowProjectorProperty();
            spnInfo.windowProjectorProperty = wndProperty;
            wndProperty.Owner = GetMainWindow();
            // 共有アドレス帳のコメントは編集不可
            wndProperty.SetInfo(selectNode.infoDllData.m_strPrjName, selectNode.infoDllData.m_strSSID, selectNode.infoDllData.m_strIPAddr, selectNode.infoDllData.m_strComment, !selectNode.ShareFlg);
            // The comment is written back only when the dialog closes with OK and the item is not
            // shared.
            if (wndProperty.ShowDialog() == true && !selectNode.ShareFlg)
            {
                MppApiAddrFile.MPP_ADDRFILE_SetComment(ref selectNode.infoDllData, wndProperty.textBox_Comment.Text);
            }
        }

        private void MenuItem_UpdateShareFile_Click(object sender, RoutedEventArgs e)
        {
            spnInfo.UpdateShareFile();
        }
        #endregion

        #region 名称変更
        /// <summary>
        /// 名称変更の確定。名称が受け付けられなければ編集を続ける。
        /// </summary>
        private void EndEdit(AddrBookInfo item)
        {
            bool ret = false;
            // The edited text is copied into ProfileName before validation, so Endlabeledit sees
            // the new name.
            item.ProfileName = item.ProfileNameEdit;
            // Endlabeledit reports acceptance through ret. On success edit mode ends; otherwise
            // the item stays in edit mode, with the edit text reset from ProfileName.
            spnInfo.addrBookTreeInfo.Endlabeledit(item, ref ret);
            if (ret)
            {
                item.StopEdit();
            }
            else
            {
                item.ProfileNameEdit = item.ProfileName;
            }
        }

        private void TvEditableTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // 編集開始時は全選択して入力で置き換える
            if (textBox.IsVisible)
            {
                textBox.Focus();
                textBox.SelectAll();
            }
        }

        private void TvEditableTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            AddrBookInfo item = (AddrBookInfo)((TextBox)sender).DataContext;
            if (e.Key == Key.Escape)
            {
                // 入力を捨てて元の名称で確定
                item.ProfileNameEdit = item.ProfileName;
            }
            // Return and Escape both commit, and Escape has already restored the original text.
            // Marking the key handled keeps it from bubbling up to the tree view.
            if (e.Key == Key.Return || e.Key == Key.Escape)
            {
                EndEdit(item);
                e.Handled = true;
            }
        }

        private void TvEditableTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            AddrBookInfo item = (AddrBookInfo)((TextBox)sender).DataContext;
            // The edit-mode check skips a second commit when Return or Escape has already ended
            // editing before focus moved.
            if (item.IsInEditMode)
            {
                EndEdit(item);
            }
        }

        private void TvEditableTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The three text box handlers forward to one shared TextEditSupport instance.
            _TxtEditSup.TextInput(sender, e);
        }

        private void TvEditableTextBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            _TxtEditSup.Executed(sender, e);
        }

        private void TvEditableTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _TxtEditSup.TextChanged(sender, e);
        }
        #endregion
    }
}
