using System.Windows;

namespace PELNETO.View
{
    /// <summary>
    /// ロック画面（ProjectionPageCommonInfo.ShowScreenLock が表示・非表示を切り替える）
    /// </summary>
    public partial class WindowScreenLock : Window
    {
        public WindowScreenLock()
        {
            // There is no logic here; App shows and hides this window.
            InitializeComponent();
        }
    }
}
