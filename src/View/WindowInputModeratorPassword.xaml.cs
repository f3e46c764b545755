/*
 * Moderator password input dialog whose code-behind only loads its XAML layout.
 */
using System.Windows;

namespace PELNETO.View
{
    /// <summary>
    /// モデレーターパスワード入力ダイアログ（PageMainBaseInfo のサブウィンドウ枠の型）
    /// </summary>
    public partial class WindowInputModeratorPassword : Window
    {
        public WindowInputModeratorPassword()
        {
            InitializeComponent();
        }
    }
}
