/*
 * Provides the shared base for page view models. It holds the main window, a fixed array of child
 * windows addressed by the _e_sub_window enum through typed properties, and helpers that forward
 * to the main window. A child counts as open only while it is still listed among the application's
 * windows, and both the any-open check and the close-all routine rely on this. The waiting and
 * option dialogs are built here, owned by and centred on the main window, stored in their slots,
 * and shown modally. Nothing here assigns _mainWindow, so a derived page must set it before any
 * helper that uses it runs.
 */
using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Windows.Interop;
using PELNETO.Model;
using PELNETO.Model.Core;
using PELNETO.View;
using static PELNETO.Global.Glb;

namespace PELNETO.ViewModel
{
    public class PageMainBaseInfo : INotifyPropertyChanged
    {
        #region メインウィンドウ
        /// <summary>
        /// Owner for the dialogs built here and target of every forwarded call. While it is null,
        /// ChangePage, Close, EnableWindow and Activate throw NullReferenceException.
        /// </summary>
        protected WindowMain _mainWindow;
        protected bool initializeFlg;
        #endregion

        #region 子ウィンドウ

        /// <summary>
        /// One slot per _e_sub_window member below count. Every slot starts null and may later
        /// still hold a window that has already been closed.
        /// </summary>
        public Window[] subWindowList;

        // 〇申し送り
        //  上記のサブウィンドウリストを廃して、
        //  このように個々のウィンドウに対して
        //  プロパティを用意する方法もあります。
        public CheckableMessageBox checkableMessageBox
        {
            // The cast lets a null slot read back as null, but a slot holding a different Window
            // type throws InvalidCastException. Every accessor below follows this same pattern.
            get { return (CheckableMessageBox)subWindowList[(int)_e_sub_window.checkableMessageBox]; }
            set { subWindowList[(int)_e_sub_window.checkableMessageBox] = value; }
        }
        public WindowInputModeratorPassword windowInputModeratorPassword
        {
            get { return (WindowInputModeratorPassword)subWindowList[(int)_e_sub_window.windowInputModeratorPassword]; }
            set { subWindowList[(int)_e_sub_window.windowInputModeratorPassword] = value; }
        }
        public WindowOption windowOption
        {
            get { return (WindowOption)subWindowList[(int)_e_sub_window.windowOption]; }
            set { subWindowList[(int)_e_sub_window.windowOption] = value; }
        }
        public WindowProjectorInfo windowProjectorInfo
        {
            get { return (WindowProjectorInfo)subWindowList[(int)_e_sub_window.windowProjectorInfo]; }
            set { subWindowList[(int)_e_sub_window.windowProjectorInfo] = value; }
        }
        public WindowScreenLock windowScreenLock
        {
            get { return (WindowScreenLock)subWindowList[(int)_e_sub_window.windowScreenLock]; }
            set { subWindowList[(int)_e_sub_window.windowScreenLock] = value; }
        }
        public WindowWaiting windowWaiting
        {
            get { return (WindowWaiting)subWindowList[(int)_e_sub_window.windowWaiting]; }
            set { subWindowList[(int)_e_sub_window.windowWaiting] = value; }
        }
        public WindowInputKeyword windowInputKeyword
        {
            get { return (WindowInputKeyword)subWindowList[(int)_e_sub_window.windowInputKeyword]; }
            set { subWindowList[(int)_e_sub_window.windowInputKeyword] = value; }
        }
        public WindowInputPassphrase windowInputPassphrase
        {
            get { return (WindowInputPassphrase)subWindowList[(int)_e_sub_window.windowInputPassphrase]; }
            set { subWindowList[(int)_e_sub_window.windowInputPassphrase] = value; }
        }
        public WindowNicSelect windowNicSelect
        {
            get { return (WindowNicSelect)subWindowList[(int)_e_sub_window.windowNicSelect]; }
            set { subWindowList[(int)_e_sub_window.windowNicSelect] = value; }
        }
        public WindowProjectorProperty windowProjectorProperty
        {
            get { return (WindowProjectorProperty)subWindowList[(int)_e_sub_window.windowProjectorProperty]; }
            set { subWindowList[(int)_e_sub_window.windowProjectorProperty] = value; }
        }
        public WindowSaveAddrBook windowSaveAddrBook
        {
            get { return (WindowSaveAddrBook)subWindowList[(int)_e_sub_window.windowSaveAddrBook]; }
            set { subWindowList[(int)_e_sub_window.windowSaveAddrBook] = value; }
        }
        /// <summary>
        /// Has the same type as checkableMessageBox but its own slot, so both boxes can be tracked
        /// at once. windowWaitingDelivery likewise has its own slot apart from windowWaiting.
        /// </summary>
        public CheckableMessageBox msgBoxVersion
        {
            get { return (CheckableMessageBox)subWindowList[(int)_e_sub_window.msgBoxVersion]; }
            set { subWindowList[(int)_e_sub_window.msgBoxVersion] = value; }
        }
        public WindowWaiting windowWaitingDelivery
        {
            get { return (WindowWaiting)subWindowList[(int)_e_sub_window.windowWaitingDelivery]; }
            set { subWindowList[(int)_e_sub_window.windowWaitingDelivery] = value; }
        }

        #endregion

        #region プロパティ定義
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // With no subscribers the event is null, so returning early avoids a
            // NullReferenceException when raising it.
            if (PropertyChanged == null)
            {
                return;
            }

            this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
        public PageMainBaseInfo()
        {
            // The array length comes from the enum's count member, so every typed property's index
            // must stay below it.
            subWindowList = new Window[(int)_e_sub_window.count];
        }
        #region 汎用メソッド
        /// <summary>
        /// Stops at the first slot whose window is still open. An array of nulls or closed windows
        /// gives false.
        /// </summary>
        public bool IsProjectionSubWindows()
        {
            foreach (Window wnd in subWindowList)
            {
                if ((null != wnd) && true == IsWindowOpen(wnd))
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsWindowOpen(Window window)
        {
            // WPF drops a window from Application.Current.Windows once it closes, so a reference
            // match here means the window is still open.
            return Application.Current.Windows.Cast<Window>().Any(x => x == window);
        }

        /// <summary>
        /// The result is true if any child window was closed or the native message box close
        /// reports a positive count.
        /// </summary>
        public bool CloseProjectionSubWindows()
        {
            bool b_return = false;
            foreach (Window wnd in subWindowList)
            {
                if ((null != wnd) && true == IsWindowOpen(wnd))
                {
                    wnd.Close();
                    b_return = true;
                }
            }
            // Runs even when no child was open. For example, with every slot empty and
            // MppApi_CloseMessageBox returning 1, the method still returns true.
            MppApi.MppApi_ExitViewer();
            if (MppApi.MppApi_CloseMessageBox(new WindowInteropHelper(GetMainWindow()).Handle) > 0)
            {
                b_return = true;
            }
            return b_return;
        }
        #endregion

        #region Virtual methods
        public virtual void InitPage(WindowMain wnd)
        {

        }
        #endregion
        protected WindowMain mainWindow()
        {
            return _mainWindow;
        }

        #region 派生クラス向けに共通して使用するメソッド
        // このクラスを利得している各ページクラスが作成したウィンドウオブジェクト
        // ウィンドウクラスからメインウィンドウへアクセスしやい
        protected WindowMain GetMainWindow()
        {
            return _mainWindow;
        }
        public void ShowWaitDialog(_e_WindowWaitingType type)
        {
            // ShowDialog blocks until the dialog closes. While one is shown, later calls do
            // nothing; a slot that holds a closed dialog gets a new one.
            if (null == windowWaiting || !IsWindowOpen(windowWaiting))
            {
                windowWaiting = new WindowWaiting();
                // The owner must be set before ShowDialog, because CenterOwner positions the
                // dialog relative to it.
                windowWaiting.Owner = mainWindow();
                windowWaiting.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                windowWaiting.Type = type;
                windowWaiting.ShowDialog();
            }
        }
        public void CloseWaitingDialog()
        {
            if (null != windowWaiting)
            {
                // Clearing the slot makes the next ShowWaitDialog build a fresh dialog, since a
                // closed WPF window cannot be shown again.
                windowWaiting.Close();
                windowWaiting = null;
            }
        }
        public void ChangePage(_e_ctrl_pad_show_mode mode)
        {
            mainWindow().ChangePage(mode, false);
        }
        public void Close(bool bSub, bool result)
        {
            // Only result reaches CloseCustom; bSub does not affect what happens.
            mainWindow().CloseCustom(result);
        }
        public void EnableWindow(bool bEnable)
        {
            mainWindow().EnableWindow(bEnable);
        }
        public void Activate()
        {
            mainWindow().Activate();
        }
        public Nullable<bool> ShowOptionDlg(bool bConnecting, ref bool bIsErrorEnumNic, ref bool bResetSearchHistory, ref bool bChangeShareProfilePath)
        {
            // A new dialog is made on every call and stored in its slot, so IsProjectionSubWindows
            // and CloseProjectionSubWindows can find it while it is up.
            WindowOption windowOption = new WindowOption();
            this.windowOption = windowOption;

            windowOption.BConnecting = bConnecting;

            // While connecting, the user tab is hidden, the common tab is preselected, and the
            // listed controls are locked.
            if (true == bConnecting)
            {
                windowOption.tabItem_User.Visibility = Visibility.Collapsed;
                windowOption.tabItem_Common.IsSelected = true;
                windowOption.checkBox_Encryption.IsEnabled = false;
                windowOption.checkBox_CliresoMultihight.IsEnabled = false;
                windowOption.checkBox_UseInteractivePen.IsEnabled = false;
                windowOption.checkBox_NoUseIDD.IsEnabled = false;
                windowOption.btn_Lan.IsEnabled = false;
                windowOption.checkBox_EnableMonitoring.IsEnabled = false;
                windowOption.btn_Edit.IsEnabled = false;
                windowOption.btn_DeleteAll.IsEnabled = false;
            }

            // ユーザーオプションの表示のみ
            if (MppApiEnvironment.MppApi_GetShowOptionPage())
            {
                windowOption.tabItem_User.Visibility = Visibility.Visible;
                windowOption.tabItem_Common.Visibility = Visibility.Collapsed;                  // 全般には共有素材を表示させる制御はないため、非表示に。
                windowOption.tabItem_Performance.Visibility = Visibility.Collapsed;             // 性能は編集以外を非表示にしているため、タブごと非表示にする。
                windowOption.tabItem_Audio.Visibility = Visibility.Collapsed;                   // 音声は編集以外を非表示にしているため、タブごと非表示にする。
                windowOption.tabItem_Deliver.Visibility = Visibility.Collapsed;//配信タブ非表示処理
            }

            // 聴衆PCの探すボタンの表示制御
            if (MppApiEnvironment.MppApi_GetEnableSearchButton() == 2u)
            {
                windowOption.btn_Delete.IsEnabled = false;
            }

            windowOption.Owner = mainWindow();
            windowOption.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Blocks until the dialog closes and yields its DialogResult, which is null if it
            // closed without one.
            Nullable<bool> b_result = windowOption.ShowDialog();

            // bIsErrorEnumNic is always overwritten, but the other two refs are only ever set to
            // true. Callers should pass false: a caller passing true keeps true even if the user
            // never clicks Delete.
            bIsErrorEnumNic = windowOption.IsErrorEnumNic;
            if (true == windowOption.DeleteClick)
            {
                bResetSearchHistory = true;
            }
            if (true == windowOption.ProfilePathEdit)
            {
                bChangeShareProfilePath = true;
            }

            return b_result;
        }
        #endregion
    }
}
