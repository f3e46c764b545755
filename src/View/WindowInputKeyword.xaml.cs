/*
 * Keyword input dialog whose code-behind only loads its XAML layout.
 */
using System.Windows;

namespace PELNETO.View
{
    /// <summary>
    /// キーワード入力ダイアログ（PageMainBaseInfo のサブウィンドウ枠の型）
    /// </summary>
    public partial class WindowInputKeyword : Window
    {
        public WindowInputKeyword()
        {
            InitializeComponent();
        }
    }
}
