/*
 * Code-behind for the control page. On load it binds to the shared projectionInfo and re-applies
 * the current split mode. Its handlers turn button, screen-area, search-box and list events into
 * calls on that shared object; selecting an area and then double-clicking a participant assigns
 * the participant to that area. The projector-info and save-to-address-book buttons first refresh
 * the connected projector list, then open modal dialogs owned by the main window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PELNETO.Model;
using PELNETO.Model.Core;
using PELNETO.ViewModel;

namespace PELNETO.View.Control.Main
{
    /// <summary>
    /// コントロール画面:4つのスクリーンエリア、分割表示モード、参加者一覧
    /// </summary>
    public partial class PageMainGroupProjectionCtrl : PageMainGroupProjection
    {
        // 接続中のプロジェクター一覧
        private ConnectProjectorListInfo connectPjListInfo = new ConnectProjectorListInfo();

        public PageMainGroupProjectionCtrl()
        {
            InitializeComponent();
            FlowDirection = MppApi.LanguageFlowDirection();
        }

        /// <summary>
        /// ページロード時の処理です。
        /// </summary>
        private void PageMainGroupProjection_Loaded(object sender, RoutedEventArgs e)
        {
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_PROJECTION_CONTROLUI, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ControlUI Page Loaded");
            GetMainWindow().Title = PELNETO.Properties.Resources.LZD_APPLICATION_NAME;

            // WindowMain calls SetProjectionInfo before putting this page into its content, so
            // projectionInfo is available by the time Loaded runs.
            DataContext = projectionInfo;

            // 現在の分割表示モードをエンジンに設定し、参加者一覧とスクリーンエリアを更新
            projectionInfo.SetDispMode(projectionInfo.DispMode);
        }

        /// <summary>
        /// ボタンの更新
        /// </summary>
        public override void UpdateControlStatus()
        {
            projectionInfo.CtrlViewInfo.UpdateButtonStatus();
        }

        /// <summary>
        /// 分割表示モードのボタン (Tag 1:1画面, 2:2画面, 3:4画面)
        /// </summary>
        private void RadioButton_DispMode_Click(object sender, RoutedEventArgs e)
        {
            // Tag must hold a boxed int. Tags 1 and 2 are passed straight through as the mode
            // value, while Tag 3 maps to DISP_MODE_4.
            int nButton = (int)((RadioButton)sender).Tag;
            if (3 == nButton)
            {
                projectionInfo.SetDispMode(MppApiUserInfo.DISP_MODE_4);
            }
            else
            {
                projectionInfo.SetDispMode(nButton);
            }
        }

        /// <summary>
        /// スクリーンエリアのクリックで、そのエリアを選択
        /// </summary>
        private void Border_ScreenArea_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ScreenAreaInfo info = (ScreenAreaInfo)((FrameworkElement)sender).DataContext;
            projectionInfo.SetSelectArea(info.ScreenAreaNo);
        }

        /// <summary>
        /// 検索文字列で参加者一覧を絞り込む
        /// </summary>
        private void TextBox_Search_TextChanged(object sender, TextChangedEventArgs e)
        {
            projectionInfo.UserSearch(textBox_Search.Text);
        }

        /// <summary>
        /// 参加者のダブルクリックで、選択しているスクリーンエリアに割り当てる
        /// </summary>
        private void ListBox_User_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // SelectedIndex is -1 when the double-click happens with nothing selected.
            if (0 > listBox_User.SelectedIndex)
            {
                return;
            }
            // The list index is used directly on UserListInfo, so the list box items must stay in
            // the same order as that list.
            projectionInfo.SetScreenAreaUser(projectionInfo.UserListInfo.GetUserInfo(listBox_User.SelectedIndex));
        }

        /// <summary>
        /// サムネイル画面へ
        /// </summary>
        private void Btn_Thumbnail_Click(object sender, RoutedEventArgs e)
        {
            ShowProjectionWindow(_e_ctrl_pad_show_mode.ctrl_pad_show_mode_thumbnail);
        }

        /// <summary>
        /// 切断（切断終了の通知で探索画面に戻る）
        /// </summary>
        private void Btn_Disconnect_Click(object sender, RoutedEventArgs e)
        {
            MppApiNetwork.MppApi_AddCommuCmdDisConnect(false, false);
        }

        /// <summary>
        /// 接続中のプロジェクター情報を表示
        /// </summary>
        private void Btn_ProjectorInfo_Click(object sender, RoutedEventArgs e)
        {
            // Refreshes so the dialog lists the projectors connected right now; the entries are
            // copied into the dialog's own collection.
            connectPjListInfo.Update();

            WindowProjectorInfo wnd = new WindowProjectorInfo();
            foreach (ProjectorInfo info in connectPjListInfo.pjInfos)
            {
                wnd.pjInfos.Add(info);
            }
            // The open dialog is recorded in the shared info while it is shown modally.
            projectionInfo.windowProjectorInfo = wnd;
            wnd.Owner = GetMainWindow();
            wnd.ShowDialog();
        }

        /// <summary>
        /// 接続中のプロジェクターをアドレス帳の選択したフォルダに保存
        /// </summary>
        private void Btn_SaveAddrBook_Click(object sender, RoutedEventArgs e)
        {
            connectPjListInfo.Update();

            WindowSaveAddrBook wnd = new WindowSaveAddrBook();
            projectionInfo.windowSaveAddrBook = wnd;
            wnd.Owner = GetMainWindow();
            // 保存するのはプロジェクターのため、プロジェクト名は入力しない
            wnd.textBox_ProjectFileName.IsEnabled = false;
            // ShowDialog returns a nullable bool, so both false and null count as cancel.
            if (true != wnd.ShowDialog())
            {
                return;
            }

            AddrBookInfo selectNode = (AddrBookInfo)wnd.addressTreeView.SelectedItem;
            AddrBookInfo addrInfo = new AddrBookInfo();
            // Nothing is saved when no address book data could be built from the connected
            // projectors.
            if (connectPjListInfo.CreateAddAddrBookInfoAll(ref addrInfo))
            {
                // 同名の上書き確認と階層数のチェックはアドレス帳ツリーの追加処理で行う
                AddrBookTreeInfo treeInfo = new AddrBookTreeInfo(_e_tree_mode.TREE_MODE_SAVE);
                treeInfo.Initialize();
                treeInfo.Parent = GetMainWindow();
                treeInfo.AddItem(false, selectNode.infoDllData, addrInfo.infoDllData);
            }
        }
    }
}
