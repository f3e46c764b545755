/*
 * Shows a modal message box whose buttons, labels and icon are chosen by the caller, plus an
 * optional checkbox that the caller can set and read back. The constructor fills a
 * CheckableMessageBoxViewModel, which it uses as DataContext. It also sets button visibility and
 * margins directly on the named controls and converts a System.Drawing system icon into a WPF
 * image. Callers may call SetCheckBoxStatus and SetCheckboxChecked before showing the box, and
 * GetCheckboxChecked after it closes.
 */
using PELNETO.Model;
using PELNETO.Properties;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace PELNETO
{
    /// <summary>
    /// CheckableMessageBox.xaml の相互作用ロジック
    /// </summary>
    public partial class CheckableMessageBox : Window
    {
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        // 定数
        const int GWL_STYLE = -16;
        /// <summary>
        /// Clearing this bit from GWL_STYLE removes the title-bar system menu and with it the close
        /// button; other style bits read back from the window are kept.
        /// </summary>
        const int WS_SYSMENU = 0x00080000;

        // オーバーライド
        protected override void OnSourceInitialized(EventArgs e)
        {
            // This runs when the window handle is created, after the constructor's button switch
            // has set hideCloseButton. Only Start/Cancel leaves the system menu in place.
            base.OnSourceInitialized(e);
            if (hideCloseButton)
            {

                // ウィンドウハンドルを取得
                var handle = new WindowInteropHelper(this).Handle;

                // ウィンドウのスタイルを変更する
                int style = GetWindowLong(handle, GWL_STYLE);
                style = style & ~WS_SYSMENU;
                SetWindowLong(handle, GWL_STYLE, style);
            }
        }


        /// <summary>
        /// Starts true, so every button layout except Start/Cancel hides the close button,
        /// including the default branch for unlisted values.
        /// </summary>
        private bool hideCloseButton = true;
        /// <summary>
        /// buttonType and caption are assigned only by the three-argument constructor; the
        /// four-argument constructor leaves them at their defaults.
        /// </summary>
        private PELNETO.Model.MppApi._e_MessageBoxButton buttonType;
        private string caption;

        private CheckableMessageBoxViewModel ViewModel = new CheckableMessageBoxViewModel();

        public CheckableMessageBox()
        {

        }

        public CheckableMessageBox(string caption, string title, PELNETO.Model.MppApi._e_MessageBoxButton buttonType, PELNETO.Model.MppApi._e_MessageBoxIcon iconType)
        {
            InitializeComponent();
            this.DataContext = this.ViewModel;
            this.FlowDirection = MppApi.LanguageFlowDirection();

            //文言設定
            this.ViewModel.TitleLabel = title;
            this.ViewModel.CaptionLabel = caption;

            //OKキャンセルボタン表示
            switch (buttonType)
            {
                case MppApi._e_MessageBoxButton._e_MessageBoxButtonOKCancel:
                    btn_OK.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.OkLabel = Properties.Resources.LZD_BTN_OK;
                    btn_Cancel.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.CancelLabel = Properties.Resources.LZD_BTN_CANCEL;
                    break;
                case MppApi._e_MessageBoxButton._e_MessageBoxButtonOK:
                    btn_OK.Visibility = System.Windows.Visibility.Visible;
                    // Cancel is Hidden rather than Collapsed here, so it still takes its layout
                    // space while the OK button's margin is zeroed.
                    btn_OK.Margin = new Thickness(0, 0, 0, 0);
                    this.ViewModel.OkLabel = Properties.Resources.LZD_BTN_OK;
                    this.hideCloseButton = true;
                    btn_Cancel.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case MppApi._e_MessageBoxButton._e_MessageBoxButtonYesNo:
                    btn_OK.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.OkLabel = Properties.Resources.LZD_BTN_YES;
                    btn_Cancel.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.CancelLabel = Properties.Resources.LZD_BTN_NO;
                    break;
                case MppApi._e_MessageBoxButton._e_MessageBoxButtonStartCancel:
                    btn_OK.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.OkLabel = Properties.Resources.LZD_STR_START;
                    btn_Cancel.Visibility = System.Windows.Visibility.Visible;
                    this.ViewModel.CancelLabel = Properties.Resources.LZD_BTN_CANCEL;
                    this.hideCloseButton = false;
                    break;
                // Any other value assigns no button labels, so OkLabel and CancelLabel stay empty
                // strings.
                default:
                    break;
            }

            //表示するアイコン指定
            var icon = System.Drawing.SystemIcons.Error;
            switch (iconType)
            {
                case MppApi._e_MessageBoxIcon._e_MessageBoxIconStop:
                    icon = System.Drawing.SystemIcons.Error;
                    break;
                case MppApi._e_MessageBoxIcon._e_MessageBoxIconInformation:
                    icon = System.Drawing.SystemIcons.Information;
                    break;
                case MppApi._e_MessageBoxIcon._e_MessageBoxIconQuestion:
                    icon = System.Drawing.SystemIcons.Question;
                    break;
                case MppApi._e_MessageBoxIcon._e_MessageBoxIconNon:
                    img_QuestionIcon.Visibility = System.Windows.Visibility.Hidden;
                    // This runs after the button switch, so for OK-only with no icon this margin
                    // replaces the zero margin set above.
                    checkBox_Dialog.Margin = new Thickness(11, 32, 0, 0);
                    btn_OK.Margin = new Thickness(265, 5, 0, 0);
                    break;
                default:
                    break;
            }

            //ここにアイコン情報設定
            //↓一度Streamに変換してから、任意のフォーマットで保存する
            try
            {
                System.IO.Stream ms = new MemoryStream();
                using System.Drawing.Bitmap bitmap = icon.ToBitmap();
                // WPF cannot use a System.Drawing icon directly, so the bitmap is written as PNG
                // into memory and decoded back by BitmapFrame.
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // After Save the position is at the end of the stream; without rewinding, the
                // decoder would find no data.
                ms.Seek(0, SeekOrigin.Begin);

                // OnLoad makes the decoder read the whole stream now, so the resulting image does
                // not depend on the stream after this call.
                this.ViewModel.QuestionImage = BitmapFrame.Create(ms, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            }
            catch (Exception ex)
            {
                // A conversion failure is logged and the dialog still opens, with QuestionImage
                // left null.
                MppApi.UI_TRACE(PELNETO.Model.MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, PELNETO.Model.MppApi.LOG_LEVEL.LOG_LEVEL_ERROR, "CheckableMessageBox Error::" + ex.Message);
            }
            icon.Dispose();

            // The checkbox always starts hidden; SetCheckBoxStatus is the way to show it.
            checkBox_Dialog.Visibility = System.Windows.Visibility.Hidden;
        }



        /// <summary>
        /// Runs the full constructor with _e_MessageBoxIconNon first, then also sets the window
        /// Title and records caption and buttonType.
        /// </summary>
        public CheckableMessageBox(string caption, string title, PELNETO.Model.MppApi._e_MessageBoxButton buttonType)
            : this(caption, title, buttonType, MppApi._e_MessageBoxIcon._e_MessageBoxIconNon)
        {
            this.caption = caption;

            this.Title = title;
            this.buttonType = buttonType;
        }

        /// <summary>
        /// Hiding uses Hidden, so the checkbox keeps its layout space either way; the label text is
        /// set in both cases.
        /// </summary>
        public void SetCheckBoxStatus(Boolean visibleFlag, String str)
        {
            if (visibleFlag)
            {
                checkBox_Dialog.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                checkBox_Dialog.Visibility = System.Windows.Visibility.Hidden;
            }
            this.ViewModel.CheckBoxLabel = str;
        }

        public void SetCheckboxChecked(Boolean isChecked)
        {
            checkBox_Dialog.IsChecked = isChecked;
        }

        public Boolean GetCheckboxChecked()
        {
            // The cast throws InvalidOperationException if IsChecked is null, which a three-state
            // checkbox reaches when indeterminate.
            return (Boolean)checkBox_Dialog.IsChecked;
        }

        private void Btn_OK_Click(object sender, RoutedEventArgs e)
        {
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

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape closes the dialog even when the close button is hidden, but it leaves
            // DialogResult unset, unlike Cancel, which sets it to false.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                this.Close();
                e.Handled = true;
            }
        }
    }
}
