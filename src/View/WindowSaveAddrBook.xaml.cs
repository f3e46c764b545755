/*
 * Lets the user pick a save location in an address-book folder tree, name a project, and create or
 * rename folders in place. An AddrBookTreeInfo in save mode supplies the tree and judges folder
 * names. NewFolder adds a node, Beginlabeledit and StartEdit open its rename box, and Endlabeledit
 * decides whether the edit may end. Return, Escape, lost focus, a grid click, OK, Cancel and
 * closing the window each try to end a pending rename through Endlabeledit before going on. While
 * a rename is open, OK is not the default button.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PELNETO.Model;
using PELNETO.View.Control.Main;
using PELNETO.ViewModel;

namespace PELNETO.View
{
    /// <summary>
    /// WindowSaveAddrBook.xaml 的交互逻辑
    /// </summary>
    public partial class WindowSaveAddrBook : Window
    {
        /// <summary>
        /// A single TextEditSupport instance receives the preview text input, command and
        /// text-change events of the folder-name edit box.
        /// </summary>
        private TextEditSupport _TxtEditSup;
        /// <summary>
        /// Tree model in save mode; it holds no nodes until Window_Loaded calls Initialize, and the
        /// handlers rely on that call having run.
        /// </summary>
        private AddrBookTreeInfo addrBookTreeInfo = new AddrBookTreeInfo(_e_tree_mode.TREE_MODE_SAVE);
        /// <summary>
        /// Project name present when the window loaded; invalid input in the name box is replaced
        /// with it.
        /// </summary>
        public string Backup_PrjName {get;set;}

        public WindowSaveAddrBook()
        {
            InitializeComponent();
            FlowDirection = MppApi.LanguageFlowDirection();
            _TxtEditSup = new TextEditSupport();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.LZD_CAP_SAVE;
            label_SaveProfile.Content = Properties.Resources.LZD_CAP_SAVE_PROFILE;
            groupBox_SaveLocation.Header = Properties.Resources.LZD_CAP_SAVE_IN;
            addrBookTreeInfo.Initialize();
            addressTreeView.ItemsSource = addrBookTreeInfo.treeSource.Childs;
            // Initialize must yield at least one top-level node; the first one becomes the default
            // save location.
            AddrBookInfo root = addrBookTreeInfo.treeSource.Childs[0];
            AddrBookInfo selectNode = (AddrBookInfo)addressTreeView.SelectedItem;
            if (selectNode != null) selectNode.IsSelected = false;
            root.IsSelected = true;
            btn_Ok.Focusable = true;
            btn_Ok.IsDefault = true;
            addrBookTreeInfo.Parent = this;
            // Taken after the XAML and any caller setup have run, so it is the fallback value for
            // the validation paths.
            Backup_PrjName = textBox_ProjectFileName.Text;
            btn_Ok.Focus();
        }

        private void Btn_NewFolder_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)addressTreeView.SelectedItem;
            // With no folder selected there is no parent for the new folder.
            if (selectNode == null) return;

            // NewFolder gets the selected node by reference and returns null when no folder was
            // made, in which case nothing changes.
            AddrBookInfo newItemInfo = addrBookTreeInfo.NewFolder(ref selectNode);

            if (newItemInfo == null) return;

            if (addrBookTreeInfo.Beginlabeledit(newItemInfo))
                newItemInfo.StartEdit();
            // During the rename, OK is no longer the default. Return then reaches the edit box
            // handler and ends the rename instead of closing the dialog.
            btn_Ok.Focusable = false;
            btn_Ok.IsDefault = false;
            btn_NewFolder.Focusable = true;
        }

        private void Btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)addressTreeView.SelectedItem;
            if (selectNode == null)
                return;

            // A rename still open is ended first, with the typed text as ProfileName. If
            // Endlabeledit rejects it, ProfileNameEdit is copied back from ProfileName and the
            // dialog stays open.
            if (selectNode.IsInEditMode)
            {
                bool ret = false;
                selectNode.ProfileName = selectNode.ProfileNameEdit;
                addrBookTreeInfo.Endlabeledit(selectNode, ref ret);
                if (ret)
                    selectNode.StopEdit();
                else
                {
                    selectNode.ProfileNameEdit = selectNode.ProfileName;
                    return;
                }
            }
            string strInput = textBox_ProjectFileName.Text;
            // A disabled name box skips these checks. For example, an empty name or one of 33
            // characters raises a warning, while 1 to 32 characters pass.
            if(textBox_ProjectFileName.IsEnabled)
            {
                //13f以降の静止画プロジェクト名入力チェック
                if(strInput == null || strInput == string.Empty)
                {
                    // Validation stops the close only when ShowMessage returns OK; any other result
                    // falls through and closes with DialogResult true.
                    if (MppApi.ShowMessage((int)MppApi._e_MessageType._MESSAGE_COMMENT_UNAVAILABLE,
                        MppApi._e_MessageBoxButton._e_MessageBoxButtonOK,
                        MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, owner: this) == MppApi.OK)
                    {
                        // Restoring the load-time name and returning keeps the dialog open for
                        // another try.
                        textBox_ProjectFileName.Text = Backup_PrjName;
                        return;
                    }
                }
                else if (strInput.Length > 32)
                {
                    if (MppApi.ShowMessage((int)MppApi._e_MessageType._MESSAGE_COMMENT_LIMIT_OVER,
                        MppApi._e_MessageBoxButton._e_MessageBoxButtonOK,
                        MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, owner: this) == MppApi.OK)
                    {
                        textBox_ProjectFileName.Text = Backup_PrjName;
                        return;
                    }
                }
            }
            DialogResult = true;
            Close();
        }

        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel ends a pending rename the same way OK does. A rejected name keeps the dialog
            // open; otherwise it closes without a DialogResult, which ShowDialog reports as false.
            AddrBookInfo selectNode = (AddrBookInfo)addressTreeView.SelectedItem;
            if (null == selectNode)
                return;

            if (selectNode.IsInEditMode)
            {
                bool ret = false;
                selectNode.ProfileName = selectNode.ProfileNameEdit;
                addrBookTreeInfo.Endlabeledit(selectNode, ref ret);
                if (ret)
                    selectNode.StopEdit();
                else
                {
                    selectNode.ProfileNameEdit = selectNode.ProfileName;
                    return;
                }
            }
            Close();
        }

        private void TextBox_ProjectFileName_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and Escape in the name box run the same empty and over-32 checks as OK. When
            // the warning returns OK, the load-time name is restored and the key is marked handled
            // so no later handler acts on it. A valid name leaves the key unhandled.
            if (e.Key == Key.Return)
            {
                string strInput = textBox_ProjectFileName.Text;
                //13f以降の静止画プロジェクト名入力チェック
                if (strInput == null || strInput == string.Empty)
                {
                    if (MppApi.ShowMessage((int)MppApi._e_MessageType._MESSAGE_COMMENT_UNAVAILABLE,
                        MppApi._e_MessageBoxButton._e_MessageBoxButtonOK,
                        MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, owner: this) == MppApi.OK)
                    {
                        textBox_ProjectFileName.Text = Backup_PrjName;
                        e.Handled = true;
                    }
                }
                else if (strInput.Length > 32)
                {
                    if (MppApi.ShowMessage((int)MppApi._e_MessageType._MESSAGE_COMMENT_LIMIT_OVER,
                        MppApi._e_MessageBoxButton._e_MessageBoxButtonOK,
                        MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, owner: this) == MppApi.OK)
                    {
                        textBox_ProjectFileName.Text = Backup_PrjName;
                        e.Handled = true;
                    }
                }
            }
            if(e.Key == Key.Escape)
            {
                string strInput = textBox_ProjectFileName.Text;
                //13f以降の静止画プロジェクト名入力チェック
                if (strInput == null || strInput == string.Empty)
                {
                    if (MppApi.ShowMessage((int)MppApi._e_MessageType._MESSAGE_COMMENT_UNAVAILABLE,
                        MppApi._e_MessageBoxButton._e_MessageBoxButtonOK,
                        MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, owner: this) == MppApi.OK)
                    {
                        textBox_ProjectFileName.Text = Backup_PrjName;
                        e.Handled = true;
                    }
                }
                else if (strInput.Length > 32)
                {
                    if (MppApi.ShowMessage((int)MppApi._e_MessageType._MESSAGE_COMMENT_LIMIT_OVER,
                        MppApi._e_MessageBoxButton._e_MessageBoxButtonOK,
                        MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, owner: this) == MppApi.OK)
                    {
                        textBox_ProjectFileName.Text = Backup_PrjName;
                        e.Handled = true;
                    }
                }
            }
        }

        private void TvEditableTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // The edit box sits inside a tree item, so the item and its AddrBookInfo are found by
            // walking up the visual tree from the element that lost focus.
            TreeViewItem tvi = FindAncestor<TreeViewItem>((DependencyObject)e.OriginalSource);
            if (tvi == null)
                return;

            if (tvi.DataContext.GetType() != typeof(AddrBookInfo))
                return;

            AddrBookInfo item = (AddrBookInfo)tvi.DataContext;
            if (item.IsInEditMode)
            {
                bool ret = false;
                item.ProfileName = item.ProfileNameEdit;
                addrBookTreeInfo.Endlabeledit(item, ref ret);
                if (ret)
                    item.StopEdit();
                else
                {
                    // On rejection the item is reselected, and focus goes back to it through the
                    // dispatcher. That way the call runs after the current focus change has
                    // finished, not inside it.
                    item.ProfileNameEdit = item.ProfileName;                    
                    tvi.IsSelected = true;
                    if (sender.GetType() == typeof(TextBox))
                    {
                        TextBox textBox = (TextBox)sender;
                        textBox.Dispatcher.BeginInvoke(new ResetFocusDelegate(ResetFocus), textBox, tvi);
                    }
                }
            }
        }

        public delegate void ResetFocusDelegate(TextBox tb, TreeViewItem treeViewItem);

        private void ResetFocus(TextBox tb, TreeViewItem treeViewItem)
        {
            treeViewItem.Focus();
        }

        private void TvEditableTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var s = sender as TextBox;
            // A newly shown edit box takes focus with all its text selected, so typing replaces
            // the old name.
            if (s.IsVisible)
            {
                s.Focus();
                s.SelectAll();
                TreeViewItem tvi = GetTreeViewItem((FrameworkElement)sender, this.addressTreeView);
                return;
            }
            // The edit box hides when the rename ends, so OK is the default again.
            btn_Ok.Focusable = true;
            btn_Ok.IsDefault = true;
        }

        private void TvEditableTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            TreeViewItem tvi = FindAncestor<TreeViewItem>((DependencyObject)e.OriginalSource);
            if (tvi == null)
                return;

            if (tvi.DataContext.GetType() != typeof(AddrBookInfo))
                return;

            AddrBookInfo item = (AddrBookInfo)tvi.DataContext;
            // Return commits the typed text as the new name. Escape first copies the stored name
            // back into the edit text, which discards the rename. Both keys are marked handled; on
            // a rejected end the item is reselected and StopEdit is not called.
            if (e.Key == Key.Return)
            {
                bool ret = false;
                item.ProfileName = item.ProfileNameEdit;
                addrBookTreeInfo.Endlabeledit(item, ref ret);
                if (ret)
                {
                    item.StopEdit();
                    e.Handled = true;
                }
                else
                {
                    item.ProfileNameEdit = item.ProfileName;
                    tvi.IsSelected = true;
                    e.Handled = true;
                }
            }
            if (e.Key == Key.Escape)
            {
                bool ret = false;
                item.ProfileNameEdit = item.ProfileName;
                addrBookTreeInfo.Endlabeledit(item, ref ret);
                if (ret)
                {
                    item.StopEdit();
                    e.Handled = true;
                }
                else
                {
                    item.ProfileNameEdit = item.ProfileName;
                    tvi.IsSelected = true;
                    e.Handled = true;
                }

            }
        }

        private void TvEditableTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // These three handlers forward their events unchanged to the shared TextEditSupport.
            _TxtEditSup.TextInput(sender, e);
        }

        private void TvEditableTextBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
           _TxtEditSup.Executed(sender, e);
        }

        private void TvEditableTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _TxtEditSup.TextChanged(sender, e);
        }

        /// <summary>
        /// Walks visual parents from source, source itself included, until it reaches a
        /// TreeViewItem or the root; returns null when none is found.
        /// </summary>
        private TreeViewItem FindTreeItem(DependencyObject source)
        {

            while (source != null && !(source is TreeViewItem))
                source = VisualTreeHelper.GetParent(source);
            return source as TreeViewItem;

        }

        private TreeViewItem GetTreeViewItem(FrameworkElement sender, TreeView treeView)
        {
            // The element's top-left corner is converted to tree coordinates and hit-tested. The
            // hit element's visual parents are then searched for the enclosing TreeViewItem; the
            // result is null if nothing is hit there.
            Point p = sender.TranslatePoint(new Point(0, 0), treeView);
            DependencyObject dpnObj = treeView.InputHitTest(p) as DependencyObject;

            while (dpnObj != null && !(dpnObj is TreeViewItem))
                dpnObj = VisualTreeHelper.GetParent(dpnObj);

            return dpnObj as TreeViewItem;
        }

        /// <summary>
        /// Generic form of the same upward search: current itself counts, and any subclass of T
        /// matches.
        /// </summary>
        private static T FindAncestor<T>(DependencyObject current) where T : DependencyObject
        {
            while (current != null)
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            }

            return null;
        }

        private void Btn_Ok_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void Grid_SaveProfile_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)addressTreeView.SelectedItem;
            if (selectNode == null)
                return;

            // A mouse press on the save-profile grid ends a pending rename. On rejection the edit
            // text is left as typed here.
            if (selectNode.IsInEditMode)
            {
                bool ret = false;
                selectNode.ProfileName = selectNode.ProfileNameEdit;
                addrBookTreeInfo.Endlabeledit(selectNode, ref ret);
                if (ret)
                    selectNode.StopEdit();
            }
        }

        protected virtual void Window_Closing(object sender, CancelEventArgs e)
        {
            AddrBookInfo selectNode = (AddrBookInfo)addressTreeView.SelectedItem;
            if (null == selectNode)
                return;

            // Any close ends a pending rename first. If Endlabeledit rejects the name, the edit
            // text is reset and the close is cancelled so the user can correct it.
            if (selectNode.IsInEditMode)
            {
                bool ret = false;
                selectNode.ProfileName = selectNode.ProfileNameEdit;
                addrBookTreeInfo.Endlabeledit(selectNode, ref ret);
                if (ret)
                    selectNode.StopEdit();
                else
                {
                    selectNode.ProfileNameEdit = selectNode.ProfileName;
                    e.Cancel = true;
                }
            }

        }
    }
}
