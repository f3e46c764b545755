/*
 * Passphrase dialog that takes its flow direction from MppApi.LanguageFlowDirection. OK and Cancel
 * set DialogResult before closing, which ShowDialog callers then read.
 */
using System.Windows;
using PELNETO.Model;

namespace PELNETO.View
{
    /// <summary>
    /// パスフレーズ入力ダイアログ（文言は呼び出し側が設定する）
    /// </summary>
    public partial class WindowInputPassphrase : Window
    {
        public WindowInputPassphrase()
        {
            InitializeComponent();
            FlowDirection = MppApi.LanguageFlowDirection();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus goes to the passphrase box only when it is visible.
            if (passwordBox_Passphrase.IsVisible)
            {
                passwordBox_Passphrase.Focus();
            }
        }

        private void Btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
