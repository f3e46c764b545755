/*
 * A thumbnail tile for one user, where a mouse press toggles its checkbox. The UserInfo comes from
 * the constructor or from the DataContext when the control loads, and it is exposed read-only. A
 * press does nothing when the DataContext is not exactly a UserInfo or that user is disconnected.
 * The checkbox's Checked and Unchecked handlers keep a running count.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PELNETO.ViewModel;

namespace PELNETO.View.Control.Parts
{
    /// <summary>
    /// Thumbnail.xaml の相互作用ロジック
    /// </summary>
    public partial class ThumbnailControl : UserControl
    {
        private int count;

        private UserInfo userInfo;
        public UserInfo UserInfo
        {
            get
            {
                return userInfo;
            }
        }
        /// <summary>
        /// Each thumbnail creates its own instance, so none is shared with other thumbnails unless
        /// the public field is reassigned.
        /// </summary>
        public ProjectionPageCommonInfo prjPageCommonInfo = new ProjectionPageCommonInfo();

        public ThumbnailControl()
        {
            this.InitializeComponent();
        }

        public ThumbnailControl(UserInfo uInfo)
        {
            this.userInfo = uInfo;
            this.InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // This is an exact type match, so a DataContext of a type derived from UserInfo leaves
            // userInfo as the constructor set it.
            if (this.DataContext.GetType() == typeof(UserInfo))
            {
                this.userInfo = (UserInfo)this.DataContext;
            }
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.DataContext.GetType() == typeof(UserInfo))
            {
                if (!((UserInfo)this.DataContext).IsDisconnect)
                {
                    // IsChecked is a bool?, so an indeterminate null counts as unchecked and
                    // becomes true.
                    if (this.checkBox_Thumbnail.IsChecked == true)
                    {
                        this.checkBox_Thumbnail.IsChecked = false;  //チェック状態反転
                    }
                    else
                    {
                        this.checkBox_Thumbnail.IsChecked = true;   //チェック状態反転
                    }
                }
            }
        }

        private void CheckBox_Thumbnail_Checked(object sender, RoutedEventArgs e)
        {
            // Goes up on each check and down on each uncheck, so checking, unchecking and checking
            // again leaves 1.
            this.count++;
        }

        private void CheckBox_Thumbnail_Unchecked(object sender, RoutedEventArgs e)
        {
            this.count--;
        }
    }
}
