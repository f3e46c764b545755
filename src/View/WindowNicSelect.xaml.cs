/*
 * Lists the network adapters reported by MppApiNetwork in a modal dialog and returns the user's
 * pick as SelectIndex. Window_Loaded fills _nicInfos and the list box in the same order, so a list
 * box index equals the adapter index, and preselects the adapter reported as currently selected.
 * As in the license dialog, the system menu is stripped and Alt+F4 is swallowed, so the dialog
 * ends only through OK or the no-adapter error path.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using PELNETO.Model;
using PELNETO.Model.Core;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using PELNETO.ViewModel;
using System.Windows.Interop;

namespace PELNETO.View
{
	/// <summary>
	/// WindowNicSelect.xaml の相互作用ロジック
	/// </summary>
	public partial class WindowNicSelect : Window
	{
        #region MethodImport
        /// <summary>
        /// ウィンドウ属性取得関数
        /// </summary>
        /// <param name="hWnd">ウィンドウ ハンドル</param>
        /// <param name="nIndex">属性</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        /// <summary>
        /// ウィンドウ属性設定関数
        /// </summary>
        /// <param name="hWnd">ウィンドウ ハンドル</param>
        /// <param name="nIndex">属性</param>
        /// <param name="dwNewLong">新しい属性値</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        #endregion
        #region Private Member
        /// <summary>
        /// SelectIndex stays -1 until OK copies the list box selection, and the no-adapter path
        /// sets it back to -1.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;
        public ObservableCollection<NicInfo> _nicInfos = new ObservableCollection<NicInfo>();
		public int SelectIndex = -1;
        #endregion

        /// <summary>
        /// Source初期化時イベントハンドラ
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // 基本クラスのOnSourceInitializedを呼ぶ
            base.OnSourceInitialized(e);
            // ウィンドウハンドルを取得する
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            // 現在のウィンドウ属性を取得する
            var value = GetWindowLong(hwnd, GWL_STYLE);
            // システムメニュー表示属性以外をマスクする
            value &= unchecked(~WS_SYSMENU);
            // ウィンドウ属性を設定する
            SetWindowLong(hwnd, GWL_STYLE, value);
        }

        public WindowNicSelect()
		{
			InitializeComponent();
			FlowDirection = MppApi.LanguageFlowDirection();
		}

		/// <summary>
		/// WidowLoad時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			Title = Properties.Resources.LZD_BTN_SWITCHING_LAN;

            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(WndProc);

			// The count returned here bounds the GetNICInfo loop; nicindex is compared with the
			// loop indexes below to find the adapter to preselect.
			int num = MppApiNetwork.MppApi_CreateNICList();
			int nicindex = MppApiNetwork.MppApi_GetSelectNIC();
			int currentindex = -1;

			// NICが1つもない場合のエラー処理
			if (num == default)
			{
				// With no adapters the dialog shows a warning and closes with false; the method
				// carries on, but with num at zero the loop adds nothing.
				MppApi.ShowMessage(LocalizeDefine.LZD_ERR_NO_ENABLE_NETWORK_ADAPTER, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, this);
				this.SelectIndex = -1;
				DialogResult = false;
				Close();
			}

			// One struct is reused for every call, and each iteration copies the display name into
			// a new NicInfo before the next call overwrites the struct.
			MppApiNetwork.MPP_API_NICINFO nicInfo = default;

			for (int i = 0; i < num; ++i)
			{
				MppApiNetwork.MppApi_GetNICInfo(i, ref nicInfo);
				MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_SELECT_NIC, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "NicName:" + nicInfo.wszDisplayName);
				var item = new NicInfo();
				item.DisplayName = nicInfo.wszDisplayName;
				item.Index = i;
				_nicInfos.Add(item);

				if (i == nicindex)
				{
					currentindex = i;
				}

				// Items are added in index order. For three adapters with nicindex 1, the second
				// row is the current adapter, and choosing it gives SelectIndex 1, equal to
				// _nicInfos[1].Index.
				this.listBox_NicSelect.Items.Add(item.DisplayName);
			}

			// 接続済みのNICを初期選択状態にセット
			if (0 <= currentindex)
			{
				// If nicindex matched no loop index (for example -1), nothing is preselected and
				// focus stays where WPF put it.
				this.listBox_NicSelect.SelectedIndex= currentindex;
				this.listBox_NicSelect.Focus();
			}
		}

		/// <summary>
		/// OKボタン押下時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Btn_Ok_Click(object sender, RoutedEventArgs e)
		{
			// SelectedIndex is -1 when no row is chosen, so OK can still return -1 together with
			// DialogResult true.
			SelectIndex = listBox_NicSelect.SelectedIndex;
			DialogResult = true;
			Close();
		}

        /// <summary>
        /// WM_SYSKEYDOWNイベント時の処理
        /// </summary>
        /// <param name="hwnd"> ウィンドウごとに一意のハンドル</param>
        /// <param name="msg"> メッセージ</param>
        /// <param name="wParam"> 追加パラメータ</param>
        /// <param name="lParam"> 追加パラメータ</param>
        /// <param name="handled"> ハンドルフラグ</param>
        /// <returns></returns>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Alt+F4が押された場合 (WM_SYSKEYDOWN / VK_F4)
            if (msg == 0x0104 && wParam.ToInt32() == 0x73)
            {
                // ウィンドウを閉じる操作をキャンセル
                // ハンドルを行った
                handled = true;
            }
            // Returning zero with handled unchanged lets every other message continue to normal
            // processing.
            return IntPtr.Zero;
        }

    }
}
