/*
 * Displays a read-only list of projector entries. The caller fills or replaces the public pjInfos
 * collection before showing the window, and Window_Loaded binds it to the wrap panel and sets the
 * localized title and caption. OK only closes the window.
 */
using System.Collections.ObjectModel;
using System.Windows;
using PELNETO.Model;
using PELNETO.ViewModel;

namespace PELNETO.View
{
    /// <summary>
    /// WindowProjectorInfo.xaml 的交互逻辑
    /// </summary>
    public partial class WindowProjectorInfo : Window
    {
        /// <summary>
        /// プロジェクター情報置
        /// </summary>
        public ObservableCollection<ProjectorInfo> pjInfos = new ObservableCollection<ProjectorInfo>();
        
        public WindowProjectorInfo()
        {
            InitializeComponent();
            // Layout direction comes from MppApi and is set right after the XAML loads.
            FlowDirection = MppApi.LanguageFlowDirection();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.LZD_APPLICATION_NAME;
            label_ProjectorInfo.Content = Properties.Resources.LZD_CAP_PROJECTOR_INFO;
            // 表示前に差し替えられた一覧も表示するため、ここで設定する
            ProjectorInfoWrapPanelItem.ItemsSource = pjInfos;
        }

        private void Btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
