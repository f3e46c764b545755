/*
 * Waiting dialog whose message is chosen on load from Type, with the application name as its
 * title.
 */
using System.Windows;
using PELNETO.Model;

namespace PELNETO.View
{
    /// <summary>
    /// 待機ダイアログ。App が別の STA スレッドでモードレス表示することもあるので、
    /// メインスレッドのリソースを持たない。
    /// </summary>
    public partial class WindowWaiting : Window
    {
        /// <summary>
        /// 待機の種類（表示前に設定する）
        /// </summary>
        public _e_WindowWaitingType Type { get; set; }

        public WindowWaiting()
        {
            InitializeComponent();
            FlowDirection = MppApi.LanguageFlowDirection();
        }

        /// <summary>
        /// The text is chosen on Loaded rather than in the constructor, because Type can only be
        /// assigned after construction.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Title = PELNETO.Properties.Resources.LZD_APPLICATION_NAME;
            // Type must be set before the window loads. Connecting and Delivery have their own
            // texts, and any other value shows the preparation text.
            switch (Type)
            {
                case _e_WindowWaitingType.Connecting:
                    textBlock_Waiting.Text = PELNETO.Properties.Resources.LZD_CAP_CONNECTING;
                    break;
                case _e_WindowWaitingType.Delivery:
                    textBlock_Waiting.Text = PELNETO.Properties.Resources.LZD_STR_DELIVERING;
                    break;
                default:
                    textBlock_Waiting.Text = PELNETO.Properties.Resources.LZD_CAP_AUTO_CONNECT_STATUS_PREPARATION;
                    break;
            }
        }
    }
}
