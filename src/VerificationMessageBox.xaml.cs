/*
 * Shows a modal agree/disagree dialog whose texts come from resources chosen by a
 * _e_VerificationType, with a link that opens the privacy statement. The constructor fills a
 * VerificationMessageBoxViewModel used as DataContext. OnSourceInitialized removes the system menu
 * and close button, and Window_Loaded installs a message hook that swallows Alt+F4. As a result,
 * the dialog is answered through the OK and Cancel buttons, which set DialogResult to true or
 * false.
 */
using PELNETO.Model;
using PELNETO.Properties;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace PELNETO
{
    /// <summary>
    /// VerificationMessageBox.xaml の相互作用ロジック
    /// </summary>
    public partial class VerificationMessageBox : Window
    {
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        // 定数
        const int GWL_STYLE = -16;
        const int WS_SYSMENU = 0x00080000;

        // オーバーライド
        protected override void OnSourceInitialized(EventArgs e)
        {
            // Every constructor path leaves hideCloseButton true, so this dialog never shows a
            // title-bar close button.
            if (hideCloseButton)
            {
                base.OnSourceInitialized(e);

                // ウィンドウハンドルを取得
                var handle = new WindowInteropHelper(this).Handle;

                // ウィンドウのスタイルを変更する
                int style = GetWindowLong(handle, GWL_STYLE);
                // Clearing WS_SYSMENU removes the title-bar system menu and with it the close
                // button; all other style bits are kept.
                style = style & ~WS_SYSMENU;
                SetWindowLong(handle, GWL_STYLE, style);
            }
        }


        private bool hideCloseButton = true;
        private PELNETO.Model.MppApi._e_MessageBoxButton buttonType;

        private VerificationMessageBoxViewModel ViewModel = new VerificationMessageBoxViewModel();
        public VerificationMessageBox()
        {

        }
        /// <summary>
        /// ResearchUsageSituation is the only value with its own texts; every other value,
        /// including unlisted ones, shows the privacy statement with agree/disagree labels.
        /// </summary>
        public VerificationMessageBox(_e_VerificationType type)
        {
            InitializeComponent();
            this.DataContext = this.ViewModel;
            this.FlowDirection = MppApi.LanguageFlowDirection();

            switch (type)
            {
                case _e_VerificationType.ResearchUsageSituation:
                    //研究用途使用状況確認メッセージ
                    this.ViewModel.TitleLabel = Properties.Resources.LZD_STATIC_RESEARCH_USAGE_SITUATION;
                    this.ViewModel.CaptionLabel = Properties.Resources.LZD_MSG_RESEARCH_USAGE_SITUATION1;
                    this.ViewModel.HyperLinkLabel = Properties.Resources.LZD_STATIC_PRIVACY_STATEMENT;
                    // Joins two resource strings with CRLF so that they appear as two lines.
                    this.ViewModel.CaptionLabel2 = Properties.Resources.LZD_MSG_RESEARCH_USAGE_SITUATION2 + "\r\n" +
                                                    Properties.Resources.LZD_MSG_RESEARCH_USAGE_SITUATION3;
                    //ボタン表示
                    btn_OK.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.OkLabel = Properties.Resources.LZD_BTN_COOPERATE;
                    btn_Cancel.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.CancelLabel = Properties.Resources.LZD_BTN_DO_NOT_COOPERATE;
                    this.hideCloseButton = true;
                    break;
                default:
                    //プライバシーステートメント
                    this.ViewModel.TitleLabel = Properties.Resources.LZD_STATIC_PRIVACY_STATEMENT;
                    this.ViewModel.CaptionLabel = Properties.Resources.LZD_MSG_PRIVACY_STATEMENT1 + "\r\n" +
                             Properties.Resources.LZD_MSG_PRIVACY_STATEMENT2;
                    this.ViewModel.HyperLinkLabel = Properties.Resources.LZD_STATIC_PRIVACY_STATEMENT;
                    this.ViewModel.CaptionLabel2 = Properties.Resources.LZD_MSG_PRIVACY_STATEMENT3 + "\r\n" +
                             Properties.Resources.LZD_MSG_PRIVACY_STATEMENT4;
                    //ボタン表示
                    btn_OK.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.OkLabel = Properties.Resources.LZD_UD_AGREE;
                    btn_Cancel.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.CancelLabel = Properties.Resources.LZD_UD_DISAGREE;
                    this.hideCloseButton = true;
                    break;
            }
        }

        private void Btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult ends ShowDialog with true, the agree/cooperate answer; Cancel
            // reports false the same way.
            this.DialogResult = true;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
        }

        private void HyperLink_PrivacyStatementLink_Click(object sender, RoutedEventArgs e)
        {
            // Marking the click handled stops the routed event from bubbling further, so the click
            // reaches no parent handler.
            MppApi.ShowHyperLinkPrivacyStatement();
            e.Handled = true;
        }
        
        /// <summary>
        /// Alt+F4によるクローズを無効にする
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The hook is added in Loaded because the HWND exists by then; HwndSource.FromHwnd
            // returns the WPF source that wraps it.
            IntPtr handle = new WindowInteropHelper(this).Handle;
            HwndSource src = HwndSource.FromHwnd(handle);
            src.AddHook(WndProc);
        }
        /// <summary>
        /// Static hook consulted for every window message before WPF processes it; a message left
        /// with handled false passes on unchanged.
        /// </summary>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // Alt+F4 (WM_SYSKEYDOWN + VK_F4) を捕捉します。
            if (msg == 0x104 && wParam.ToInt32() == 0x73)
            {
                // Marking the message handled stops default processing, so this Alt+F4 keystroke
                // is never turned into a close request.
                handled = true;
            }

            return IntPtr.Zero;
        }
    }
}
