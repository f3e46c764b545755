/*
 * Shows license text read from a file in a modal dialog that can be dismissed only through its OK
 * and Cancel buttons, whose choice becomes the DialogResult. The constructor reads the file
 * through LicenseData and sets it as the DataContext. OnSourceInitialized removes the system menu
 * from the window style, and Window_Loaded hooks WndProc so Alt+F4 is swallowed, so neither the
 * title-bar close box nor the keyboard shortcut ends the dialog. A hyperlink handler hands the
 * privacy statement display to MppApi.
 */
using PELNETO.Model;
using System;
using System.Windows;
using System.Windows.Interop;
using System.IO;
using Windows.System;

namespace PELNETO.View
{
    /// <summary>
    /// WindowLicense.xaml の相互作用ロジック
    /// </summary>
    public partial class WindowLicense : Window
    {
        #region Private Member
        /// <summary>
        /// Win32 index for the window style and the style bit for the system menu; clearing that
        /// bit also removes the title-bar close button.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;
        #endregion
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


        /// <summary>
        /// The path is read once at construction, so the text is fixed for the dialog's lifetime; a
        /// path that cannot be read yields an empty license rather than an exception.
        /// </summary>
        public WindowLicense(string path)
        {
            this.InitializeComponent();
            this.FlowDirection = MppApi.LanguageFlowDirection();

            // LicenseData設定
            LicenseData licenseData = new LicenseData(path);

            this.DataContext = licenseData;
        }

        /// <summary>
        /// WidowLoad時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The ?? guard leaves an empty title if the resource lookup returns null. The hook is
            // added here, after the window's HWND source exists, so WndProc sees this window's
            // messages.
            Title = Properties.Resources.LZD_APPLICATION_NAME ?? "";
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(WndProc);
        }

        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            Close();
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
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
            // Returning zero with handled left false lets every other message continue through
            // normal processing.
            return IntPtr.Zero;
        }

        private void HyperLink_PrivacyStatementLink_Click(object sender, RoutedEventArgs e)
        {
            MppApi.ShowHyperLinkPrivacyStatement();
            // Marking the event handled stops the click from bubbling further up to parent
            // elements.
            e.Handled = true;
        }
    }

    public class LicenseData
    {
        public string License { get; set; }

        public LicenseData(string path)
        {
            License = GetLicenseData(path);
        }

        /// <summary>
        /// Any exception from ReadAllText (missing file, bad path, access denied, or a null path)
        /// is swallowed and the empty string set above is returned, so License is never null.
        /// </summary>
        private string GetLicenseData(string path)
        {
            string licenseText = string.Empty;
            try
            {
                licenseText = File.ReadAllText(path);
            }
            catch
            {
            }
            return licenseText;
        }
    }
}
