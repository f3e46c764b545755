/*
 * Shows one projector's properties and, when allowed, lets the user edit its comment. The caller
 * runs SetInfo before showing the window. SetInfo fills the fields, picks SSID or IP address by
 * connection mode, locks or unlocks the comment and shows or hides the moderation row.
 * Window_Loaded then sets the captions and focuses an editable comment. OK enforces a 32-character
 * comment limit and returns DialogResult true, while Cancel and Escape close without accepting.
 */
using System.Windows;
using System.Windows.Input;
using PELNETO.Model;
using PELNETO.Model.Core;
using PELNETO.Properties;

namespace PELNETO.View
{
    /// <summary>
    /// WindowProjectorProperty.xaml 的交互逻辑
    /// </summary>
    public partial class WindowProjectorProperty : Window
    {
        /// <summary>
        /// Holds the comment passed to SetInfo; OK puts it back into the text box when the edited
        /// comment is too long.
        /// </summary>
        public string Backup_Comment { get; set; }

        public WindowProjectorProperty()
        {
            InitializeComponent();
            FlowDirection = MppApi.LanguageFlowDirection();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            label_Name.Content = Properties.Resources.LZD_COLUMN_PROJECTOR_NAME;
            label_Comment.Content = Properties.Resources.LZD_COLUMN_IP_COMMENT;
            label_Moderation.Content = Properties.Resources.LZD_CAP_PROPERTY_MODERATION;
            Title = Properties.Resources.LZD_MENU_PROPERTY;
            // SetInfo sets IsReadOnly, so the comment gets focus only if SetInfo ran before
            // loading and allowed editing.
            if(!textBox_Comment.IsReadOnly)
                textBox_Comment.Focus();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without setting DialogResult, so ShowDialog reports false, as it does
            // for Cancel.
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }
        /// <summary>
        /// プロパティ表示情報設定
        /// </summary>
        /// <param name="strPrjName">projector name</param>
        /// <param name="strSSID">SSID</param>
        /// <param name="strIPAddr">IP address</param>
        /// <param name="strComment">comment of projector</param>
        /// <param name="bCommentEditing">whether the comment can be edit</param>
        public void SetInfo(string strPrjName, string strSSID, string strIPAddr, string strComment, bool bCommentEditing, bool bShowModerationFlg = false, int nModerationFlg = (int)ViewModel.ProjectorInfo._e_ModerationFlg.MODERATION_FLG_DEFAULT)
        {
            textBox_Name.Text = strPrjName;
            // In access-point mode this row is labeled ESSID and shows strSSID; in any other mode
            // it shows strIPAddr, and the other argument is ignored.
            if (MppApiEnvironment.MppApi_GetMode() == MppCmdDefines.MODE_AP)
            {
                label_IPAddr.Content = Properties.Resources.LZD_COLUMN_ESSID;
                textBox_IPAddr.Text = strSSID;
            }
            else
            {
                label_IPAddr.Content = Properties.Resources.LZD_COLUMN_IP_ADDRESS;
                textBox_IPAddr.Text = strIPAddr;
            }
            textBox_Comment.Text = strComment;
            Backup_Comment = strComment;
            // A read-only comment also disables Cancel, which leaves OK and Escape to close the
            // window.
            if (!bCommentEditing)
            {
                textBox_Comment.IsReadOnly = true;
                btn_Cancel.IsEnabled = false;
            }
            else
            {
                textBox_Comment.IsReadOnly = false;
                btn_Cancel.IsEnabled = true;
            }
            if (bShowModerationFlg)
            {
                // ON shows the supported text and OFF the unsupported text; any other value, the
                // default included, leaves the box blank.
                switch(nModerationFlg)
                {
                    case (int)ViewModel.ProjectorInfo._e_ModerationFlg.MODERATION_FLG_ON:
                        textBox_Moderation.Text = Properties.Resources.LZD_CAP_PROPERTY_SUPPORT;
                        break;
                    case (int)ViewModel.ProjectorInfo._e_ModerationFlg.MODERATION_FLG_OFF:
                        textBox_Moderation.Text = Properties.Resources.LZD_CAP_PROPERTY_UNSUPPORT;
                        break;
                    default:
                        textBox_Moderation.Text = "";
                        break;
                }

            }
            else
            {
                // Hidden, not Collapsed, so the row keeps its space in the layout.
                label_Moderation.Visibility = Visibility.Hidden;
                textBox_Moderation.Visibility = Visibility.Hidden;
            }
        }

        private void Btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            // The limit is on string length: 32 characters pass. At 33 the warning shows, the
            // SetInfo comment is restored and selected for retyping, and the window stays open.
            if (textBox_Comment.Text.Length > 32)
            {
                MppApi.ShowMessage((int)MppApi._e_MessageType._MESSAGE_COMMENT_LIMIT_OVER,
                    MppApi._e_MessageBoxButton._e_MessageBoxButtonOK,
                    MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning);
                textBox_Comment.Text = Backup_Comment;
                textBox_Comment.SelectAll();
                textBox_Comment.Focus();
                return;
            }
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
