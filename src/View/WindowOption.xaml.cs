/*
 * Shows the application's option settings, lets the user edit them, and writes back only the
 * values that changed. The constructor sets Open, and Window_Loaded fills a SettingInfo from
 * MppApiEnvironment through LoadSettingData, clears Open, and calls UpdateControl to enable or
 * hide controls by OS version, client mode, easy network mode and the saved band. The click and
 * text-change handlers enable btn_Apply, and ApplySetting first validates through ApplySettingSub.
 * It then compares each control with setting, calls the matching setter, logs the change, and
 * finishes in ApplySettingEnd. The reset button reloads values after MppApi_ResetEnvironment, and
 * btn_CloseCore turns IsApplied into the window's DialogResult.
 */
using System;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using PELNETO.Model;
using PELNETO.Model.Core;
using System.Windows.Media.Animation;
using System.Threading;
using System.Windows.Threading;
using PELNETO.ViewModel;

namespace PELNETO.View
{
    /// <summary>
    /// WindowOption.xaml の相互作用ロジック
    /// </summary>
    public partial class WindowOption : Window
    {
        /// <summary>
        /// Set by ApplySettingSub when the user name check fails.
        /// TabControl_Setting_SelectionChanged reads it, clears it, and queues focus back to
        /// textBox_UserName.
        /// </summary>
        private bool userNameCtrlFocusSet = false;
        /// <summary>
        /// Works like userNameCtrlFocusSet, but for the profile path check and textBox_ProfilePath.
        /// </summary>
        private bool profilePathCtrlFocusSet = false;
        /// <summary>
        /// Set to true by ApplySettingEnd, after an apply or a reset. Only Window_Loaded sets it
        /// back to false, so once it is true, closing reports DialogResult true even if later edits
        /// are discarded.
        /// </summary>
        bool IsApplied = false;
        bool Open = false;
        /// <summary>
        /// Set to true only in Btn_Lan_Click, when the NIC selection dialog does not return true.
        /// This window then closes with DialogResult false.
        /// </summary>
        public bool IsErrorEnumNic;
        public bool IsCheck { get; set; }
        /// <summary>
        /// True while the band in effect disables the network-mode and audio-transfer check boxes.
        /// UpdateControl writes it from the saved band, and
        /// ComboBox_ProjectionBand_SelectionChanged writes it from the selected tag.
        /// </summary>
        internal bool IsBandValueFunctionRestriction { get; set; }
        /// <summary>
        /// Set by Btn_Delete_Click. This class never reads or clears it, so once it is set it stays
        /// true for the rest of the window's life.
        /// </summary>
        internal bool DeleteClick { get; set; }

        /// <summary>
        /// Connection state set from outside this class. It needs to be set before the window
        /// loads, because Window_Loaded passes it to UpdateControl. It also decides whether
        /// ApplySettingSub validates anything, and it is passed to ResetData and
        /// MppApi_RegEnvironment.
        /// </summary>
        public bool BConnecting { get; set; }
        /// <summary>
        /// Thread that hosts WindowWaiting with its own dispatcher. It is non-null from
        /// ShowWaitDialog until CloseWaitingDialog.
        /// </summary>
        private Thread threadWindowWaiting;
        /// <summary>
        /// Created on threadWindowWaiting, so it can only be touched through its own Dispatcher, as
        /// CloseWaitingDialog does.
        /// </summary>
        private WindowWaiting windowWaiting;

        /// <summary>
        /// Working copy of the settings. Each apply step compares a control against it to decide
        /// whether to call a setter, and then updates it to the applied value.
        /// </summary>
        private SettingInfo setting = new SettingInfo();
        /// <summary>
        /// Snapshot taken at load. Only LoadSetting fills it; reset and apply leave it alone, so
        /// CheckProfilePathEdit always compares against the profile path the window opened with.
        /// </summary>
        private SettingInfo settingBK = new SettingInfo();
        /// <summary>
        /// Read only for prjPageCommonInfo.ConnectProjectorCount, which decides whether the
        /// audio-transfer check box is enabled while connected.
        /// </summary>
        protected SearchPageNormalInfo spnInfo = new SearchPageNormalInfo();

        /// <summary>
        /// Instance obtained from GetInstance. It is used once, in Window_Loaded, to report that
        /// the option screen was shown.
        /// </summary>
        private PELNETO.ViewModel.SendDataToGA senddata = SendDataToGA.GetInstance();
        /// <summary>
        /// Written by CheckProfilePathEdit: true when setting's profile path differs from the one
        /// loaded into settingBK.
        /// </summary>
        public bool ProfilePathEdit = false;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WindowOption( ) {
            InitializeComponent();
            // Takes the layout direction from MppApi, so the whole dialog follows the language's
            // reading direction.
            this.FlowDirection = MppApi.LanguageFlowDirection();
            // Open stays true until Window_Loaded has filled the controls;
            // ComboBox_ProjectionBand_SelectionChanged reads it.
            Open = true;
        }
        
        /// <summary>
        /// ロード完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded( object sender, RoutedEventArgs e ) {

            Title = Properties.Resources.LZD_BTN_OPTION;

            // Only the group's visibility depends on this flag. checkBox_WebRTC is still loaded
            // and compared in ApplySetting while it is collapsed.
            if (MppApi.MppApi_GetShowWebRTCSettingFlg() == true)
            {
                groupBox_WebRTC.Visibility = Visibility.Visible;
            }
            else
            {
                groupBox_WebRTC.Visibility = Visibility.Collapsed;
            }


            // 保存されている設定ファイルをロードして、メンバ変数に展開しておく
            LoadSettingData();
            // Open stays true while LoadSettingData fills the controls, so
            // ComboBox_ProjectionBand_SelectionChanged skips its band confirmation and restriction logic for
            // the initial selection. It is cleared before UpdateControl, which decides the
            // restriction from the saved band.
            Open = false;
            // bInit is true only here, so the OS-version checks in UpdateControl run once, at
            // load.
            UpdateControl( true, BConnecting );

            // 画面の右と左にある上下ボタンの初期位置を修正する 
            // tabControlの閉じないものでの、下端付近にボタンが表示されるという不具合の対応
            // tabControl1のサイズ変更をおこなった際後に　ボタンの位置がおかしな状態になることが起こるためにここで修正
            double sw = FindChild<ScrollViewer>( tabControl_Setting, "scrollViewer" ).ScrollableWidth;
            // A ScrollableWidth of 0 means every tab header fits, so both repeat buttons are
            // collapsed. When scrolling is possible, they keep the visibility their template gives
            // them.
            if (sw == 0.0)
            {
                RepeatButton rb = FindChild<RepeatButton>( tabControl_Setting, "rightButton" );
                RepeatButton lb = FindChild<RepeatButton>( tabControl_Setting, "leftButton" );
                rb.Visibility = Visibility.Collapsed;
                lb.Visibility = Visibility.Collapsed;
            }
            //sendtoGA
            senddata.SendDataToGA4_screen(senddata.SCREEN_OPTION);
			
			//承認ボタンの初期状態は無効極性
            IsApplied = false;
            // Apply must be disabled last. Filling the controls fires textBox TextChanged and
            // ComboBox SelectionChanged, and both enable btn_Apply.
            btn_Apply.IsEnabled = false;
        }

        /// <summary>
        /// tabControl1のサイズ変更をおこなった際後に　ボタンの位置がおかしな状態になることが起こるため
        /// ボタンの位置を取得しなおす（ボタンの位置位がおかしくなることがある対策)
        /// </summary>
        /// <typeparam name="T">RepeatButton</typeparam>
        /// <param name="parent"></param>
        /// <param name="childName"></param>
        /// <returns></returns>
        private static T FindChild<T>( DependencyObject parent, string childName )
            where T : DependencyObject {
            // Depth-first search of the visual tree. A null parent, or a tree with no match,
            // yields null.
            if (parent == null) return null;
            T foundChild = null;
            int childrenCount = VisualTreeHelper.GetChildrenCount( parent );
            for (int i = 0; i < childrenCount; i++) {
                var child = VisualTreeHelper.GetChild( parent, i );
                // Only children that are not of type T are searched recursively. A T whose name
                // does not match is skipped without looking inside it.
                if (child as T == null) {
                    foundChild = FindChild<T>( child, childName );
                    if (foundChild != null) break;
                }
                else if (!string.IsNullOrEmpty( childName )) {
                    var frameworkElement = child as FrameworkElement;
                    if (frameworkElement != null && frameworkElement.Name == childName) {
                        foundChild = (T)child;
                        break;
                    }
                }
                else {
                    foundChild = (T)child;
                    break;
                }
            }
            return foundChild;
        }
        
        /// <summary>
        /// 設定ファイルの読み込み
        /// </summary>
        private void LoadSetting() {
            //値とりだし
            setting.m_strUserName = settingBK.m_strUserName = MppApiEnvironment.MppApi_GetUserName();
            // Each chained assignment, like the user name above, stores the same value in setting
            // and settingBK, so the two start out identical.
            setting.m_strShareProfilePath = settingBK.m_strShareProfilePath = MppApiEnvironment.MppApi_GetShareProfilePath();
            setting.m_bResearchUsageSituation = settingBK.m_bResearchUsageSituation = MppApiEnvironment.MppApi_GetReserachUsageSituationFlg();
            setting.m_bUploadProjectorLog = settingBK.m_bUploadProjectorLog = MppApiEnvironment.MppApi_GetUplodProjectorLogFlg();

            setting.m_bEncryptCheck = settingBK.m_bEncryptCheck = MppApiEnvironment.MppApi_GetEncrypt();
            setting.m_bCliresoMultihight = settingBK.m_bCliresoMultihight = MppApiEnvironment.MppApi_GetCliresoMultihight();
            setting.m_nChkShowModeSelect = settingBK.m_nChkShowModeSelect = MppApiEnvironment.MppApi_GetConnectTypeFlag();
            setting.m_bFreezeCtrlUI = settingBK.m_bFreezeCtrlUI = MppApiEnvironment.MppApi_GetFreezeCtrlUI();
            setting.m_bUseInteractivePen = settingBK.m_bUseInteractivePen = MppApiEnvironment.MppApi_GetUseInteractivePen();
            setting.m_bCheckRemoveUSBKey = settingBK.m_bCheckRemoveUSBKey = MppApiEnvironment.MppApi_GetCheckRemoveUSBKey();
            setting.m_bUseIDD = settingBK.m_bUseIDD = MppApiEnvironment.MppApi_GetUseIDD();
            setting.m_nPerformance = settingBK.m_nPerformance = MppApiEnvironment.MppApi_GetPerformance();
            uint nPerformance = MppApiEnvironment.MppApi_GetPerformance();
            setting.m_nProjectionBand = settingBK.m_nProjectionBand = MppApiEnvironment.MppApi_GetProjectionBand();

            setting.m_bBtnWebRTC = settingBK.m_bBtnWebRTC = MppApiEnvironment.MppApi_GetUseWebRTC();
            setting.m_bBtnAudioTransfer = settingBK.m_bBtnAudioTransfer = MppApiEnvironment.MppApi_GetAudioTransfer();
            setting.m_bShowImageViewer = settingBK.m_bShowImageViewer = MppApiEnvironment.MppApi_GetShowImageViewer();
            setting.m_strDeliveryOutputPath = settingBK.m_strDeliveryOutputPath = MppApiEnvironment.MppApi_GetDeliveryOutputPath();
            setting.m_bEnableMonitoring = settingBK.m_bEnableMonitoring = MppApiEnvironment.MppApi_GetEnableMonitering();

            setting.m_nModeRegistry = settingBK.m_nModeRegistry = MppApiEnvironment.MppApi_GetModeRegistry();

        }

        /// <summary>
        /// 設定ファイル読み込み
        /// </summary>
        private void LoadSettingData() {

            // コンポーネントに対して、グローバル変数（設定ファイル読み込み結果）を反映しておきます
            LoadSetting();

            // LoadSetting has to run first, because every control here is filled from setting.
            textBox_UserName.Text = setting.m_strUserName;
            //公開プロファイルの表示
            textBox_ProfilePath.Text = setting.m_strShareProfilePath;
            checkBox_ResearchUsageSituation.IsChecked = setting.m_bResearchUsageSituation;
            checkBox_UploadProjectorLog.IsChecked = setting.m_bUploadProjectorLog;

            checkBox_Encryption.IsChecked = setting.m_bEncryptCheck;
            checkBox_CliresoMultihight.IsChecked = setting.m_bCliresoMultihight;

            // Convert.ToBoolean on the stored number treats any nonzero value as checked. For
            // example, 1 or 2 shows checked and 0 shows unchecked.
            bool bShowFlag = Convert.ToBoolean(setting.m_nChkShowModeSelect);
            checkBox_ShowModeSelect.IsChecked = bShowFlag;
            checkBox_FreezeCtrlUI.IsChecked = setting.m_bFreezeCtrlUI;
            checkBox_UseInteractivePen.IsChecked = setting.m_bUseInteractivePen;
            checkBox_CheckRemoveUSBKey.IsChecked = setting.m_bCheckRemoveUSBKey;
            // The check box means "do not use", so m_bUseIDD true shows as unchecked.
            checkBox_NoUseIDD.IsChecked = !setting.m_bUseIDD;
            // Exactly one radio button ends up checked. Any value other than
            // ENV_PERFORMANCE_PRIORITY_QUALITY shows speed as selected.
            radioButton_ImageQuality.IsChecked = (setting.m_nPerformance == MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_QUALITY );
            radioButton_ImageSpeed.IsChecked = !( setting.m_nPerformance == MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_QUALITY );
            comboBox_ProjectionBand.SelectedValue = setting.m_nProjectionBand;

            checkBox_WebRTC.IsChecked = setting.m_bBtnWebRTC;
            checkBox_AudioTransfer.IsChecked = setting.m_bBtnAudioTransfer;
            checkBox_ShowImageViewer.IsChecked = setting.m_bShowImageViewer;
            textBox_DeliveryOutputPath.Text = setting.m_strDeliveryOutputPath;
            checkBox_EnableMonitoring.IsChecked = setting.m_bEnableMonitoring;
        }
        /// <summary>
        /// 接続状況にあわせて画面の活性非活性を制御する
        /// </summary>
        /// <param name="bInit"> 画面の初期化か</param>
        /// <param name="bConnect">接続中であるか</param>
        private void UpdateControl( bool bInit, bool bConnect ) {

            // Read on every call, but it is only used in the bInit branch.
            int wOSVer = MppApi.MppApi_GetOSVersion();
            if (bInit)
            {
                // The mirror driver check box is enabled only when the OS version value is from
                // OS_VERSION_XP up to OS_VERSION_7 and desktop composition is off.
                if ((MppApiEnvironment.OS_VERSION_XP > wOSVer) || (MppApiEnvironment.OS_VERSION_8 <= wOSVer))
                {
                    // WindowsVista/WindowsXPであれば、コントロールを制御しない
                    checkBox_UseMirrorDriver.IsEnabled = false;
                }
                else if (MppApiEnvironment.MppApi_DwmIsCompositionEnabled())
                {
                    // Even inside the allowed OS range, the mirror driver check box is disabled
                    // while desktop composition is on.
                    checkBox_UseMirrorDriver.IsEnabled = false;
                }
                else
                {
                    checkBox_UseMirrorDriver.IsEnabled = true;
                }

                // Below OS_VERSION_10 the IDD check box is disabled; otherwise its state is left as it is.
                if (MppApiEnvironment.OS_VERSION_10 > wOSVer)
                {
                    // No else branch here: from OS_VERSION_10 up, checkBox_NoUseIDD keeps whatever
                    // enabled state it already has.
                    checkBox_NoUseIDD.IsEnabled = false;
                }
            }
            // クライアントモードかどうか
            if (!MppApiEnvironment.MppApi_IsClientMode())
            {
                checkBox_ShowModeSelect.Visibility = System.Windows.Visibility.Visible;      //受講モードで起動
                // When the hide flag is set, the check box stays visible but is disabled.
                if( MppApiEnvironment.MppApi_GetHideShowConnectionModeItem() == MppApiEnvironment.ENV_HIDE_SHOW_CONNECTIONMODE_ITEM_HIDE )
                {
                    checkBox_ShowModeSelect.IsEnabled = false;       // 模擬授業モード起動チェックボックス
                }
                else
                {
                    checkBox_ShowModeSelect.IsEnabled = true;       // 模擬授業モード起動チェックボックス
                }
            }
            else
            {
                // Runs on every UpdateControl call in client mode. LoadSettingData has already
                // copied the earlier flag into setting and the hidden check box, and ApplySetting
                // still compares that box. This call passes false as the second argument, where
                // ApplySetting's calls pass true.
                MppApiEnvironment.MppApi_SetConnectTypeFlag( 0, false );      // 次回起動を行わない
                checkBox_ShowModeSelect.Visibility = System.Windows.Visibility.Collapsed;        //非表示
                // The band check below assigns checkBox_AudioTransfer.IsEnabled again in both of
                // its branches, so the value set here is replaced.
                if (!bConnect)
                {   // アプリケーション未起動時
                    checkBox_AudioTransfer.IsEnabled = true;    // 音声データを送信する
                }
                else
                {   // アプリケーション起動時 (接続中もしくは切断待ち)
                    checkBox_AudioTransfer.IsEnabled = false;   // 音声データを送信する
                }
            }
            // Not easy mode hides the WLAN group and its Edit and Delete-all buttons. Easy mode
            // instead hides the profile path, the specified-search group and input-history
            // deletion. ApplySettingSub still validates the hidden profile path text.
            if (!MppApiNetwork.MppApi_IsEasy())
            {

                groupBox_SettingWlan.Visibility = System.Windows.Visibility.Collapsed;
                btn_Edit.Visibility             = System.Windows.Visibility.Collapsed;
                btn_DeleteAll.Visibility        = System.Windows.Visibility.Collapsed;

            }
            else
            {

                //イージーの場合プロファイル関連も非表示
                label_ProfilePath.Visibility = System.Windows.Visibility.Collapsed;
                textBox_ProfilePath.Visibility = System.Windows.Visibility.Collapsed;
                groupBox_SpecifiedSearch.Visibility = System.Windows.Visibility.Collapsed;
                label_DeleteInputHistory.Visibility = System.Windows.Visibility.Collapsed;
                btn_Delete.Visibility = System.Windows.Visibility.Collapsed;

            }

            // 設定接続帯域が音声として不適切な値であれば
            if( MppApiEnvironment.IsProhibitsAudioTransfer( (int)MppApiEnvironment.MppApi_GetProjectionBand() ) )
            {
                // ネットワークモードチェックボックスを無効
                checkBox_CliresoNetwork.IsEnabled = false;
                // 音声転送チェックボックスを無効
                checkBox_AudioTransfer.IsEnabled = false;

                // This flag records whether the saved band, not the combo selection, is
                // restricted. ComboBox_ProjectionBand_SelectionChanged reads it to decide whether the
                // confirmation may show, and then updates it from the tag.
                IsBandValueFunctionRestriction = true;
            }
            else
            {
                // ネットワークモードチェックボックスを有効
                checkBox_CliresoNetwork.IsEnabled = true;

                // For example, connected with 2 projectors disables audio transfer. Connected with
                // 1, or not connected, enables it.
                int iProjectorCount = spnInfo.prjPageCommonInfo.ConnectProjectorCount;
                if (bConnect && (iProjectorCount >= 2))
                {
                    // 2プロジェクタ以上投影中で
                    // 音声転送チェックボックスを無効
                    checkBox_AudioTransfer.IsEnabled = false;
                }
                else
                {
                    // 音声転送チェックボックスを有効
                    checkBox_AudioTransfer.IsEnabled = true;
                }
                IsBandValueFunctionRestriction = false;
            }
        }

        /// <summary>
        /// 入力履歴削除ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Delete_Click( object sender, RoutedEventArgs e ) {
            DeleteClick = true;
        }

        /// <summary>
        /// Lets the user pick a network adapter through WindowNicSelect, and switches the network
        /// environment only when the pick differs from the current one.
        /// </summary>
        private void Btn_Lan_Click( object sender, RoutedEventArgs e )
        {
            //LANアダプタ選択
            int nNicSel = -1;
            WindowNicSelect windowNicSelect = new WindowNicSelect();
            windowNicSelect.Owner = this;
            windowNicSelect.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            // In WPF, ShowDialog returns false when the child closes without DialogResult true.
            // Cancelling the NIC dialog therefore also closes this window, with DialogResult false
            // and IsErrorEnumNic set.
            if( windowNicSelect.ShowDialog() == false )
            {
                IsErrorEnumNic = true;
                base.DialogResult = false;
                Close();
                return;
            }
            nNicSel = windowNicSelect.SelectIndex;

            // Choosing the adapter that is already selected returns without showing the wait
            // dialog or touching the network.
            if ( nNicSel == MppApiNetwork.MppApi_GetSelectNIC() )
            {
                // NICを変更しなければ、何もしない
                return;
            }

            // 再接続
            ShowWaitDialog(this);
            // The adapter change is requested while the waiting window is up on its own thread.
            MppApiNetwork.MppApi_SetNSCNetworkEnv( MppApiNetwork.PRJ_SEARCH_NETWORK_ENV_CHG_NIC, nNicSel );    //  WLAN 切替え
            // A fixed 2000 ms pause on this UI thread. This window stays unresponsive for that
            // time, while WindowWaiting keeps rendering on its own dispatcher.
            Thread.Sleep(2000);
            // Must follow ShowWaitDialog, because it relies on threadWindowWaiting and
            // windowWaiting having been set there.
            CloseWaitingDialog();

            //ワイヤレスマネージャが起動している
            MppApi.MppApi_ChkWLANPower();
        }

        /// <summary>
        /// Runs WindowWaiting on a separate STA thread with its own dispatcher, so it keeps drawing
        /// while the calling UI thread is blocked. The owner argument is not used here.
        /// </summary>
        public void ShowWaitDialog(Window owner = null)
        {
            bool bShow = false;
            int nLoop = 0;
            threadWindowWaiting = new Thread(() =>
            {
                // Routes synchronization-context work started on this thread to the new thread's
                // dispatcher.
                SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));
                windowWaiting = new WindowWaiting();
                // Closing the waiting window shuts its dispatcher down. That ends Dispatcher.Run
                // below and lets the thread exit.
                windowWaiting.Closed += (o, args) => Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
                windowWaiting.Show();
                bShow = true;

                // Pumps messages for the waiting window until the shutdown queued by the Closed
                // handler.
                Dispatcher.Run();
            });
            // WPF windows require a single-threaded apartment, so this has to be set before Start.
            threadWindowWaiting.SetApartmentState(ApartmentState.STA);
            // As a background thread, it does not keep the process alive if the application exits
            // while the waiting window is still open.
            threadWindowWaiting.IsBackground = true;
            threadWindowWaiting.Start();

            // Polls bShow up to 50 times at 100 ms, about 5 seconds in all. It returns as soon as
            // Show has run, and otherwise gives up after the last try without an error.
            for(nLoop=0;nLoop<50;nLoop++)
            {
                if (bShow)
                {
                    break;
                }
                Thread.Sleep(100);
            }
        }

        public void CloseWaitingDialog()
        {
            // Does nothing unless ShowWaitDialog created the thread. Invoke marshals Close to the
            // waiting window's own thread and blocks until it has run.
            if (threadWindowWaiting != null)
            {
                windowWaiting.Dispatcher.Invoke(new Action(() => { windowWaiting.Close(); }));
                // A 100 ms pause before both references are dropped.
                Thread.Sleep(100);
                windowWaiting = null;
                threadWindowWaiting = null;
            }
        }





        /// <summary>
        /// The Edit and Delete-all buttons are visible only in easy mode, as set in UpdateControl.
        /// </summary>
        private void Btn_Edit_Click( object sender, RoutedEventArgs e )
        {
            EditWlanPwSettingFile();
        }

        private void Btn_DeleteAll_Click( object sender, RoutedEventArgs e )
        {
            DeleteAllWlanPwSettingFile();
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Version_Click( object sender, RoutedEventArgs e ) {
            MppApi.ShowVersionMessage( this );
        }

        /// <summary>
        /// フォルダを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Folderopen_Click( object sender, RoutedEventArgs e )
        {
            // A false return from opening the delivery save folder shows a warning owned by this
            // window.
            if( MppApi.MppApi_OpenDeliverySavefolder() == false )
            {
                MppApi.ShowMessage( LocalizeDefine.LZD_ERR_STR_FAIL_OPEN_SAVEFOLDER, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, this );
            }
        }

        /// <summary>
        /// After a Yes, the environment is reset and reloaded into the controls. ApplySettingEnd
        /// then registers it and sets IsApplied, so closing reports true even without pressing
        /// Apply.
        /// </summary>
        private void Btn_Initialvalue_Click( object sender, RoutedEventArgs e )
        {
            int wResultMsg = MppApi.ShowMessage(LocalizeDefine.LZN_MSG_RESET_CONFIRM, MppApi._e_MessageBoxButton._e_MessageBoxButtonYesNo, MppApi._e_MessageBoxIcon._e_MessageBoxIconQuestion, false, 0, this);
            // Proceeds only when ShowMessage returns Yes from the Yes/No prompt. Any other result
            // leaves everything unchanged.
            if (wResultMsg != (int)MppApi._e_MessageBoxResult._e_MessageBoxResultYes) return;

            // レジストリクリアの時投影中かを判断するための引数追加
            ResetData( BConnecting );
            // Compares the reset profile path with the path captured at load in settingBK.
            CheckProfilePathEdit( );
            // Also disables Apply again, since reloading the text boxes and combo box enabled it.
            ApplySettingEnd();
        }

        /// <summary>
        /// リセット処理
        /// </summary>
        private void ResetData( bool bConnect )
        {
            // Passes the connection state through, and the second argument is always true here.
            // ResetLoadSettingData must follow so the controls show the reset values.
            MppApiEnvironment.MppApi_ResetEnvironment( bConnect, true );
            ResetLoadSettingData();
        }

        /// <summary>
        /// 設定ファイルの読み込み
        /// </summary>
        private void ResetDataSetting()
        {
            //値とりだし
            setting.m_strUserName = MppApiEnvironment.MppApi_GetUserName();
            // Unlike LoadSetting, this leaves settingBK untouched. It also does not re-read the
            // research-usage or upload-log flags, so ResetLoadSettingData shows the values setting
            // already held for those two.
            setting.m_strShareProfilePath = MppApiEnvironment.MppApi_GetShareProfilePath();

            setting.m_bEncryptCheck = MppApiEnvironment.MppApi_GetEncrypt();
            setting.m_bCliresoMultihight = MppApiEnvironment.MppApi_GetCliresoMultihight();
            setting.m_nChkShowModeSelect = MppApiEnvironment.MppApi_GetConnectTypeFlag();
            setting.m_bFreezeCtrlUI = MppApiEnvironment.MppApi_GetFreezeCtrlUI();
            setting.m_bUseInteractivePen = MppApiEnvironment.MppApi_GetUseInteractivePen();
            setting.m_bCheckRemoveUSBKey = MppApiEnvironment.MppApi_GetCheckRemoveUSBKey();
            setting.m_bUseIDD = MppApiEnvironment.MppApi_GetUseIDD();
            // Performance and band are assigned only when the IsUpdated checks report that the
            // fresh value differs from the one in setting.
            if( setting.IsUpdatedPerformance( MppApiEnvironment.MppApi_GetPerformance() ) )
            {
                setting.m_nPerformance = MppApiEnvironment.MppApi_GetPerformance();
            }
            if (setting.IsUpdatedProjectionBand(MppApiEnvironment.MppApi_GetProjectionBand()))
            {
                setting.m_nProjectionBand = MppApiEnvironment.MppApi_GetProjectionBand();
            }
            setting.m_bBtnWebRTC = MppApiEnvironment.MppApi_GetUseWebRTC();
            setting.m_bBtnAudioTransfer = MppApiEnvironment.MppApi_GetAudioTransfer();
            setting.m_bShowImageViewer = MppApiEnvironment.MppApi_GetShowImageViewer();
            setting.m_strDeliveryOutputPath = MppApiEnvironment.MppApi_GetDeliveryOutputPath();
            setting.m_bEnableMonitoring = MppApiEnvironment.MppApi_GetEnableMonitering();

            setting.m_nModeRegistry = MppApiEnvironment.MppApi_GetModeRegistry();

        }

        /// <summary>
        /// 設定ファイル読み込み
        /// </summary>
        private void ResetLoadSettingData()
        {
            // コンポーネントに対して、グローバル変数（設定ファイル読み込み結果）を反映しておきます
            ResetDataSetting();

            // Mirrors LoadSettingData, but with Open already false, so the text and combo
            // assignments enable Apply until ApplySettingEnd disables it.
            textBox_UserName.Text = setting.m_strUserName;
            textBox_ProfilePath.Text = setting.m_strShareProfilePath;
            checkBox_ResearchUsageSituation.IsChecked = setting.m_bResearchUsageSituation;
            checkBox_UploadProjectorLog.IsChecked = setting.m_bUploadProjectorLog;

            checkBox_Encryption.IsChecked = setting.m_bEncryptCheck;
            checkBox_CliresoMultihight.IsChecked = setting.m_bCliresoMultihight;

            bool bShowFlag = Convert.ToBoolean(setting.m_nChkShowModeSelect);
            checkBox_ShowModeSelect.IsChecked = bShowFlag;
            checkBox_FreezeCtrlUI.IsChecked = setting.m_bFreezeCtrlUI;
            checkBox_UseInteractivePen.IsChecked = setting.m_bUseInteractivePen;
            checkBox_CheckRemoveUSBKey.IsChecked = setting.m_bCheckRemoveUSBKey;
            checkBox_NoUseIDD.IsChecked = !setting.m_bUseIDD;
            radioButton_ImageQuality.IsChecked = (setting.m_nPerformance == MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_QUALITY);
            radioButton_ImageSpeed.IsChecked = !(setting.m_nPerformance == MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_QUALITY);
            // Open is already false here, so this assignment runs the full band logic in
            // ComboBox_ProjectionBand_SelectionChanged and can bring up the band confirmation during a reset.
            comboBox_ProjectionBand.SelectedValue = setting.m_nProjectionBand;

            checkBox_WebRTC.IsChecked = setting.m_bBtnWebRTC;
            checkBox_AudioTransfer.IsChecked = setting.m_bBtnAudioTransfer;
            checkBox_ShowImageViewer.IsChecked = setting.m_bShowImageViewer;
            textBox_DeliveryOutputPath.Text = setting.m_strDeliveryOutputPath;
            checkBox_EnableMonitoring.IsChecked = setting.m_bEnableMonitoring;
        }

        /// <summary>
        /// 承認
        /// </summary>
        private bool ApplySettingSub()
        {
            // While connected, no validation runs, the user name and profile path are not written,
            // and the method returns true.
            if (!BConnecting)
            {
                bool bWarning = false;
                string strUserName = textBox_UserName.Text;
                //ユーザ名が文字数オーバー
                int nUserNameLen = strUserName.Length;
                // An empty name fails. A name one character longer than ENV_USERNAME_MAX_LENGTH
                // fails with a different message.
                if (string.IsNullOrEmpty(strUserName))
                {
                    bWarning = true;
                    MppApi.ShowMessage( LocalizeDefine.LZD_ERR_INPUT_USER_NAME, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, this );
                }
                else if (nUserNameLen > MppApiEnvironment.ENV_USERNAME_MAX_LENGTH)
                {
                    bWarning = true;
                    MppApi.ShowMessage( 20, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0, this );
                }

                if (bWarning)
                {
                    // The flag has to be set before the tab is selected, because selecting it
                    // fires TabControl_Setting_SelectionChanged, which reads the flag. If the tab
                    // is already selected, no event fires, and the direct Focus call below covers
                    // that case.
                    userNameCtrlFocusSet = true;

                    // エラーとなった場合は、ユーザー名の入力モードへ移る。
                    tabItem_User.IsSelected = true;
                    // エラーとなったら、入力しているデータを画面に表示しなおす
                    textBox_UserName.Text = setting.m_strUserName;
                    // The text box has already been reverted to the saved name, so the invalid
                    // entry is discarded and the saved name is selected.
                    textBox_UserName.Focus();
                    textBox_UserName.SelectAll();
                    return false;
                }

                //プロファイルパスチェック
                string strProfilePath = textBox_ProfilePath.Text;
                int nActLen = strProfilePath.Length;
                // The path is rejected only when the length returned by
                // MppApiTool_CorrectionShareProfile is smaller than the entered length. For
                // example, 300 entered against 260 returned fails, and the message shows 260.
                int nExpectLen = MppApi.MppApiTool_CorrectionShareProfile( strProfilePath );
                //指定したプロファイルパスがそのままではない
                bWarning = false;
                if( nExpectLen < nActLen )
                {
                    bWarning = true;
                    MppApi.ShowFormatMessageNumber( LocalizeDefine.LZD_ERR_STR_PROFILE_PATH_MAX_OVER, nExpectLen, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK, MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, null );
                }
                if (bWarning)
                {
                    // Same recovery as for the user name: set the flag, switch to the user tab,
                    // restore the saved path, focus and select it.
                    profilePathCtrlFocusSet = true;
                    // エラーとなら、ユーザー名の入力モードへ移る。
                    tabItem_User.IsSelected = true;
                    // エラーとなったら、入力しているデータを画面に表示しなおす
                    textBox_ProfilePath.Text = setting.m_strShareProfilePath;
                    textBox_ProfilePath.Focus();
                    textBox_ProfilePath.SelectAll();
                    return false;
                }

                // Each value is written immediately through its setter, and logged, only when it
                // differs from setting.
                string strSetUserName = textBox_UserName.Text;
                if (setting.m_strUserName != strSetUserName)
                {
                    setting.m_strUserName = strSetUserName;
                    MppApiEnvironment.MppApi_SetUserName(setting.m_strUserName);
                    MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] UserName:" + setting.m_strUserName);
                }
                //公開プロファイルを保持する
                if (setting.m_strShareProfilePath != strProfilePath)
                {
                    setting.m_strShareProfilePath = strProfilePath;
                    MppApiEnvironment.MppApi_SetShareProfilePath(setting.m_strShareProfilePath);
                    MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] ProfilePath:" + setting.m_strShareProfilePath);
                    // Recomputes ProfilePathEdit against the load-time path right after the new
                    // path is saved.
                    CheckProfilePathEdit( );
                }
            }

            // Returning true lets ApplySetting go on to the remaining settings.
            return true;
        }

        private void CheckProfilePathEdit()
        {
            // Compares against the load-time snapshot, not the last applied value. Changing the
            // path and then changing it back to the original gives false.
            if (settingBK.m_strShareProfilePath != setting.m_strShareProfilePath)
            {
                ProfilePathEdit = true;
            }
            else
            {
                ProfilePathEdit = false;
            }
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "CheckProfilePath(BeforeShowOptionSetting):"+ProfilePathEdit.ToString());
        }

        /// <summary>
        /// 設定を接続帯域から設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_ProjectionBand_SelectionChanged( object sender, SelectionChangedEventArgs e ) {

            //  セレクトされたタグの値(0:size1枚用の値)を文字列として取得します。
            ComboBoxItem oItem = (ComboBoxItem)comboBox_ProjectionBand.SelectedItem;
            // The tag is read as a string. Only "4" and "5" count as restricted values in this
            // handler.
            string strSelect = (string)oItem.Tag;

            // While Open is true, only the Apply button is touched.
            if (!Open)
            {
                // The confirmation can only appear on a move from an unrestricted state to a
                // restricted tag. For example, with "4" saved, UpdateControl sets the restriction,
                // so choosing "5" shows nothing. Choosing another tag clears it, and choosing "4"
                // again shows the dialog if the confirmation flag is on.
                if (!IsBandValueFunctionRestriction)
                {
                    if ((strSelect == "4") || (strSelect == "5"))    // 音声媒体非対応値の場合
                    {
                        if (MppApiEnvironment.MppApi_GetShowBandConfirmFlag())
                        {
                            string strAppName = Properties.Resources.LZD_APPLICATION_NAME;
                            // The message is formatted with LZD_MENUITEM_BAND_1M for both
                            // restricted tags.
                            string strMessage = MppApiStringTable.MppApi_GetFormatLocalizedString(LocalizeDefine.LZD_ERR_STR_BAND_PROHIBITS_AUDIOTRANSTER, LocalizeDefine.LZD_MENUITEM_BAND_1M);
                            string strCheckBoxMessage = Properties.Resources.LZD_ERR_DONOT_SHOW_THIS_DLG;

                            CheckableMessageBox checkableMsgBox = new CheckableMessageBox(
                            strMessage, strAppName, MppApi._e_MessageBoxButton._e_MessageBoxButtonOK,
                            MppApi._e_MessageBoxIcon._e_MessageBoxIconNon);
                            checkableMsgBox.SetCheckBoxStatus(true, strCheckBoxMessage);
                            checkableMsgBox.SetCheckboxChecked(false);
                            checkableMsgBox.Owner = this;
                            checkableMsgBox.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                            checkableMsgBox.ShowDialog();
                            // Checking "do not show" stores false right away, without waiting for
                            // Apply, and later selections skip the dialog.
                            MppApiEnvironment.MppApi_SetShowBandConfirmFlag(!checkableMsgBox.GetCheckboxChecked());
                        }

                        IsBandValueFunctionRestriction = true;

                        // ネットワークモードチェックボックスを無効
                        checkBox_CliresoNetwork.IsEnabled = false;
                        // 音声転送チェックボックスを無効
                        checkBox_AudioTransfer.IsEnabled = false;
                    }
                    else
                    {
                        IsBandValueFunctionRestriction = false;

                        // ネットワークモードチェックボックスを有効
                        checkBox_CliresoNetwork.IsEnabled = true;
                        // 音声転送チェックボックスを有効 (2プロジェクタ以上投影中は無効のまま)
                        checkBox_AudioTransfer.IsEnabled = !(BConnecting && spnInfo.prjPageCommonInfo.ConnectProjectorCount >= 2);
                    }
                }
                else if ((strSelect == "4") || (strSelect == "5"))
                {
                    IsBandValueFunctionRestriction = true;

                    // ネットワークモードチェックボックスを無効
                    checkBox_CliresoNetwork.IsEnabled = false;
                    // 音声転送チェックボックスを無効
                    checkBox_AudioTransfer.IsEnabled = false;
                }
                else
                {
                    IsBandValueFunctionRestriction = false;

                    // ネットワークモードチェックボックスを有効
                    checkBox_CliresoNetwork.IsEnabled = true;
                    // 音声転送チェックボックスを有効 (2プロジェクタ以上投影中は無効のまま)
                    checkBox_AudioTransfer.IsEnabled = !(BConnecting && spnInfo.prjPageCommonInfo.ConnectProjectorCount >= 2);
                }
            }
            // Runs on every selection change, including the ones made while loading or resetting.
            // Window_Loaded and ApplySettingEnd disable Apply afterwards.
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        ///  暗号化通信を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Encryption_Click( object sender, RoutedEventArgs e )
        {
            // Click fires only on user interaction, not when IsChecked is set in code, so loading
            // does not enable Apply through these handlers.
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        /// マルチワイヤレスネットワークを使用する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CliresoMultihight_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        ///  接続モード選択ダイアログを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_ShowModeSelect_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        /// 高機能なミラードライバを使用する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_UseMirrorDriver_Click( object sender, RoutedEventArgs e )
        {
        }

        /// <summary>
        /// パソコン画面転送中に操作画面を開くと接続したパソコン上の処理を操作します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_FreezeCtrlUI_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        /// 電子黒板を使用する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_UseEIT_Click( object sender, RoutedEventArgs e )
        {
        }

        private void CheckBox_UseEIT_Checked( object sender, RoutedEventArgs e )
        {
        }

        private void CheckBox_UseEIT_Unchecked( object sender, RoutedEventArgs e )
        {
        }

        /// <summary>
        /// タッチインタラクティブを使用する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_UseInteractivePen_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        /// USBキー未挿入時にインタラクティブモードを利用している場合は、インタラクティブモードを切断する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CheckRemoveUSBKey_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        /// 表示専用ドライバを使用しない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_NoUseIDD_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        /// 高画質で投影する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_ImageQuality_Click( object sender, RoutedEventArgs e )
        {
            // Apply is enabled only when IsUpdatedPerformance reports a change from setting.
            // Clicking back to the saved value does not disable it again.
            uint nPerf = MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_QUALITY;
            if( setting.IsUpdatedPerformance( nPerf ) )
            {
                btn_Apply.IsEnabled = true;
            }
        }

        /// <summary>
        /// 高速動作で投影する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_ImageSpeed_Click( object sender, RoutedEventArgs e )
        {
            uint nPerf = MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_SPEED;
            if( setting.IsUpdatedPerformance( nPerf ) )
            {
                btn_Apply.IsEnabled = true;
            }
        }

        /// <summary>
        /// ラジオボタンにフォーカスがあるとちゃんと効果がある！
        /// 方向キーが押下された場合はちゃんと挙動するように修正する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_ImageQuality_PreviewKeyDown( object sender, System.Windows.Input.KeyEventArgs e )
        {
            // All four arrow keys are handled here: any of them on the quality button checks speed
            // and moves focus to it. Changing the selection this way raises no Click, so btn_Apply
            // is left as it was.
            e.Handled = true;
            if ( (e.Key == Key.Up) || (e.Key == Key.Left) || (e.Key == Key.Down) || (e.Key == Key.Right) )
            {
                radioButton_ImageQuality.IsChecked = false;
                radioButton_ImageSpeed.IsChecked = true;
                // Only the checked button stays focusable, so Tab lands on the selected option.
                // ApplySetting keeps the same pattern.
                radioButton_ImageQuality.Focusable = false;
                radioButton_ImageSpeed.Focusable = true;
                radioButton_ImageSpeed.Focus();
            }
            else
            {
                // Any other key is left unhandled and goes through normal processing.
                e.Handled = false;
            }
        }

        /// <summary>
        /// Mirror of the quality handler: an arrow key on speed selects quality and moves focus to
        /// it.
        /// </summary>
        private void RadioButton_ImageSpeed_PreviewKeyDown( object sender, System.Windows.Input.KeyEventArgs e )
        {
            e.Handled = true;
            if ((e.Key == Key.Up) || (e.Key == Key.Left) || (e.Key == Key.Down) || (e.Key == Key.Right))
            {
                radioButton_ImageQuality.IsChecked = true;
                radioButton_ImageSpeed.IsChecked = false;
                radioButton_ImageQuality.Focusable = true;
                radioButton_ImageSpeed.Focusable = false;
                radioButton_ImageQuality.Focus();
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        ///  ネットワークモードでプロジェクタと接続する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CliresoNetwork_Click( object sender, RoutedEventArgs e )
        {

        }

        /// <summary>
        /// 一部のWindowsタブレットの画面投影中のデスクトップ表示・非表示やアプリケーション起動・終了、画面回転を可能にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_LayerWindow_Click( object sender, RoutedEventArgs e )
        {
        }

        private void CheckBox_LayerWindow_Checked( object sender, RoutedEventArgs e )
        {
        }

        private void CheckBox_LayerWindow_Unchecked( object sender, RoutedEventArgs e )
        {
        }

        /// <summary>
        /// 音声転送する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_AudioTransfer_Click( object sender, RoutedEventArgs e )
        {
            // Enablement of this check box is decided in UpdateControl and
            // ComboBox_ProjectionBand_SelectionChanged; clicking only enables Apply.
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        /// WindowsAPIで複数デスクトップを取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_ShowImageViewer_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }

        /// <summary>
        /// モニター有効
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_EnableMonitoring_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }
        /// <summary>
        /// Edit BUtton
        /// </summary>
        protected void EditWlanPwSettingFile()
        {
            // Only reachable in easy mode, where btn_Edit is visible.
            MppApi.MppApi_EditWlanPwSettingFile();
        }
        /// <summary>
        /// DeleteAll Button
        /// </summary>
        protected void DeleteAllWlanPwSettingFile()
        {
            // Files are deleted only when the prompt returns Yes.
            int wResultMsg = MppApi.ShowMessage( LocalizeDefine.LZD_MSG_ENV_WLAN_PROFILE_ALLDEL, MppApi._e_MessageBoxButton._e_MessageBoxButtonYesNo, MppApi._e_MessageBoxIcon._e_MessageBoxIconQuestion,false,0,this );
            // Any answer other than Yes leaves the files in place.
            if( wResultMsg == (int)MppApi._e_MessageBoxResult._e_MessageBoxResultYes )
            {
                MppApi.MppApi_DeleteAllWlanPwSettingFile();
            }
        }
        /// <summary>
        /// TAB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl_Setting_SelectionChanged( object sender, SelectionChangedEventArgs e ) {

            TabControl tab = sender as TabControl;
            // The guard skips events whose sender is not a TabControl.
            if (tab == null) return;

            // The flag is cleared first, so the focus request runs once. Focus is queued at Input
            // priority so it runs after the newly selected tab's content is shown.
            if (tab.SelectedItem == tabItem_User) {
                if (userNameCtrlFocusSet) {
                    // ユーザーネームのチェックでエラーとなったため
                    // 初期値をセットし、フォーカスとカーソルを合わす
                    userNameCtrlFocusSet = false;
                    Action showElementName = () =>
                    {
                        textBox_UserName.Focus();
                        textBox_UserName.SelectAll();
                    };
                    this.Dispatcher.BeginInvoke(showElementName, DispatcherPriority.Input);
                    // Marking the event handled stops it from bubbling further.
                    e.Handled = true;
                }
                else if (profilePathCtrlFocusSet) {
                    profilePathCtrlFocusSet = false;
                    Action showElementName = () =>
                    {
                        textBox_ProfilePath.Focus();
                        textBox_ProfilePath.SelectAll();
                    };
                    this.Dispatcher.BeginInvoke(showElementName, DispatcherPriority.Input);
                    e.Handled = true;
                }
            }
            else {
                // Selecting any other tab drops pending focus requests, so a later return to the
                // user tab does not move focus.
                userNameCtrlFocusSet = false;
                profilePathCtrlFocusSet = false;
            }

        }

        private void CheckBox_ResearchUsageSituation_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }

        private void CheckBox_UploadProjectorLog_Click( object sender, RoutedEventArgs e )
        {
            btn_Apply.IsEnabled = true;
        }
        /// <summary>
        /// 個人情報保護方針
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HyperLink_PrivacyStatementLink_Click( object sender, RoutedEventArgs e )
        {
            // Marks the click handled so it goes no further up the tree.
            MppApi.ShowHyperLinkPrivacyStatement();
            e.Handled = true;
        }

        /// <summary>
        /// WebRTCIzonaチェックボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_WebRTC_Click(object sender, RoutedEventArgs e)
        {
            btn_Apply.IsEnabled = true;
        }

        private void btn_License_Click(object sender, RoutedEventArgs e)
        {
            // Shows the license file through MppApi and marks the click handled.
            MppApi.ShowLicenseFile();
            e.Handled = true;
        }

        /// <summary>
        /// 適用
        /// </summary>
        private void ApplySetting()
        {
            // 途中でエラーと判定したらfalseを返して終わる。
            if (ApplySettingSub() == false)
            {
                // On a validation failure, Apply stays enabled and IsApplied is unchanged. The
                // user name and profile path may have been written already when only a later check
                // fails.
                return;
            }

            //Enviromentに反映する。
            //利用状況リサーの調査
            bool bResearchCheck = setting.m_bResearchUsageSituation;
            // Every block below follows the same steps: compare the control with setting, update
            // setting, call the setter, and log.
            if (bResearchCheck != (bool)checkBox_ResearchUsageSituation.IsChecked)
            {
                setting.m_bResearchUsageSituation = (bool)checkBox_ResearchUsageSituation.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetReserachUsageSituationFlg(setting.m_bResearchUsageSituation,true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] ReserachUsageSituation:" + setting.m_bResearchUsageSituation.ToString());
            }
            bool bUploadProjector = setting.m_bUploadProjectorLog;
            if (bUploadProjector != (bool)checkBox_UploadProjectorLog.IsChecked)
            {
                setting.m_bUploadProjectorLog = (bool)checkBox_UploadProjectorLog.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetUplodProjectorLogFlg(setting.m_bUploadProjectorLog, true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] UploadProjectorLog:" + setting.m_bUploadProjectorLog.ToString());
            }

            bool bEncryptCheck = setting.m_bEncryptCheck;
            if (bEncryptCheck != (bool)checkBox_Encryption.IsChecked)
            {
                setting.m_bEncryptCheck = (bool)checkBox_Encryption.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetEncrypt(setting.m_bEncryptCheck, true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] EncryptCheck:" + setting.m_bEncryptCheck.ToString());
            }
            bool bCliresoMultihight = setting.m_bCliresoMultihight;
            if (bCliresoMultihight != (bool)checkBox_CliresoMultihight.IsChecked)
            {
                setting.m_bCliresoMultihight = (bool)checkBox_CliresoMultihight.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetCliresoMultihight(setting.m_bCliresoMultihight, true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] CliresoMultihight:" + setting.m_bCliresoMultihight.ToString());
            }
            // Convert.ToUInt32 on the check state gives 1 or 0. A stored 2 with the box checked
            // compares 1 against 2, so 1 is written.
            uint nChkShowModeSelect = Convert.ToUInt32((bool)checkBox_ShowModeSelect.IsChecked);
            if (setting.m_nChkShowModeSelect != nChkShowModeSelect)
            {
                setting.m_nChkShowModeSelect = nChkShowModeSelect;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetConnectTypeFlag(setting.m_nChkShowModeSelect,true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] ShowModeSelect:" + setting.m_nChkShowModeSelect.ToString());
            }
            bool bFreezeCtrlUI = setting.m_bFreezeCtrlUI;
            if (bFreezeCtrlUI != (bool)checkBox_FreezeCtrlUI.IsChecked)
            {
                setting.m_bFreezeCtrlUI = (bool)checkBox_FreezeCtrlUI.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetFreezeCtrlUI(setting.m_bFreezeCtrlUI,true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] FreezeCtrlUI:" + setting.m_bFreezeCtrlUI.ToString());
            }

            bool bUseInteractivePen = setting.m_bUseInteractivePen;
            if (bUseInteractivePen != (bool)checkBox_UseInteractivePen.IsChecked)
            {
                setting.m_bUseInteractivePen = (bool)checkBox_UseInteractivePen.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetUseInteractivePen(setting.m_bUseInteractivePen,true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] UseInteractivePen:" + setting.m_bUseInteractivePen.ToString());
            }
            bool bCheckRemoveUSBKey = setting.m_bCheckRemoveUSBKey;
            if (bCheckRemoveUSBKey != (bool)checkBox_CheckRemoveUSBKey.IsChecked)
            {
                setting.m_bCheckRemoveUSBKey = (bool)checkBox_CheckRemoveUSBKey.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetCheckRemoveUSBKey( setting.m_bCheckRemoveUSBKey );
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] CheckRemoveUSBKey:" + setting.m_bCheckRemoveUSBKey.ToString());
            }
            bool bUseIDD = setting.m_bUseIDD;
            // Inverted, as when loading: checked means m_bUseIDD false.
            if (bUseIDD != !(bool)checkBox_NoUseIDD.IsChecked)
            {
                setting.m_bUseIDD = !(bool)checkBox_NoUseIDD.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetUseIDD( setting.m_bUseIDD );
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] UseIDD:" + setting.m_bUseIDD.ToString());
            }

            // The tag string is parsed as an Int32 and then converted, for example "4" becomes 4u.
            uint nProjectionBand = Convert.ToUInt32(Convert.ToInt32(((System.Windows.Controls.ComboBoxItem)comboBox_ProjectionBand.SelectedItem).Tag));
            // Decided through IsUpdatedProjectionBand, not a direct comparison.
            if (setting.IsUpdatedProjectionBand(nProjectionBand))
            {
                setting.m_nProjectionBand = nProjectionBand;
                MppApiEnvironment.MppApi_SetProjectionBand(setting.m_nProjectionBand, true );
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] ProjectionBand:" + setting.m_nProjectionBand.ToString());
            }

            // Starts at speed priority so that speed is written if neither radio button is checked.
            uint nPerformance = MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_SPEED;
            if (radioButton_ImageSpeed.IsChecked == true)
            {
                // 高速動作のとき
                nPerformance = MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_SPEED;
            }
            else if (radioButton_ImageQuality.IsChecked == true)
            {
                // 高画質のとき
                nPerformance = MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_QUALITY;
            }
            if( setting.IsUpdatedPerformance( nPerformance ) )
            {
                setting.m_nPerformance = nPerformance;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetPerformance(setting.m_nPerformance,true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] Performance:" + setting.m_nPerformance.ToString());
                // Leaves focus on the radio button that is now applied, with only that button
                // focusable, matching the arrow-key handlers.
                if( MppApiEnvironment.ENV_PERFORMANCE_PRIORITY_SPEED == setting.m_nPerformance )
                {
                    radioButton_ImageQuality.Focusable = false;
                    radioButton_ImageSpeed.Focusable = true;
                    radioButton_ImageSpeed.Focus();
                }
                else
                {
                    radioButton_ImageQuality.Focusable = true;
                    radioButton_ImageSpeed.Focusable = false;
                    radioButton_ImageQuality.Focus();
                }
            }

            // Compared even when groupBox_WebRTC is collapsed.
            if (setting.IsUpdateWebRTC((bool)checkBox_WebRTC.IsChecked))
            {
                setting.m_bBtnWebRTC = (bool)checkBox_WebRTC.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetUseWebRTC(setting.m_bBtnWebRTC, true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] UseWebRTC:" + setting.m_bBtnWebRTC.ToString());
            }

            bool bAudioTransfer = setting.m_bBtnAudioTransfer;
            if (bAudioTransfer != (bool)checkBox_AudioTransfer.IsChecked)
            {
                setting.m_bBtnAudioTransfer = (bool)checkBox_AudioTransfer.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetAudioTransfer(setting.m_bBtnAudioTransfer,true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] AudioTransfer:" + setting.m_bBtnAudioTransfer.ToString());
            }
            bool bShowImageViewer = setting.m_bShowImageViewer;
            if (bShowImageViewer != (bool)checkBox_ShowImageViewer.IsChecked)
            {
                setting.m_bShowImageViewer = (bool)checkBox_ShowImageViewer.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetShowImageViewer(setting.m_bShowImageViewer);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] ShowImageViewer:" + setting.m_bShowImageViewer.ToString());
            }
            bool bEnableMonitoring = setting.m_bEnableMonitoring;
            if (bEnableMonitoring != (bool)checkBox_EnableMonitoring.IsChecked)
            {
                setting.m_bEnableMonitoring = (bool)checkBox_EnableMonitoring.IsChecked;
                // 保存した設定を、大域変数化しておく。
                MppApiEnvironment.MppApi_SetEnableMonitering(setting.m_bEnableMonitoring, true);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_OPTION_SETTING, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "[Apply] EnableMonitering:" + setting.m_bEnableMonitoring.ToString());
            }

            // Reached after every successful validation, even when no value changed.
            ApplySettingEnd();
        }
        private void ApplySettingEnd()
        {
            // Registers the environment with the current connection state, marks the window as
            // applied, and disables Apply.
            MppApiEnvironment.MppApi_RegEnvironment( BConnecting );
            IsApplied = true;
            btn_Apply.IsEnabled = false;
        }

        /// <summary>
        /// ユーザー名変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_UserName_TextChanged( object sender, TextChangedEventArgs e ) {
            
            // TextChanged also fires when Text is set in code, so loading, resetting and the
            // revert in ApplySettingSub all enable Apply.
            btn_Apply.IsEnabled = true;
        }

        private void textBox_ProfilePath_TextChanged( object sender, TextChangedEventArgs e )
        {

            btn_Apply.IsEnabled = true;

        }

        private void btn_Apply_Click( object sender, RoutedEventArgs e ) {
            ApplySetting();
        }

        /// <summary>
        /// オプションダイアログ 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click( object sender, RoutedEventArgs e )
        {
            // An enabled Apply button is treated as unapplied changes. Answering Yes closes and
            // discards them, and any other answer keeps the window open.
            if (btn_Apply.IsEnabled)
            {
                int wResultMsg = MppApi.ShowMessage(LocalizeDefine.LZD_MSG_CLOSE_NOTAPPLY, MppApi._e_MessageBoxButton._e_MessageBoxButtonYesNo, MppApi._e_MessageBoxIcon._e_MessageBoxIconQuestion, false, 0, this);
                if (wResultMsg != (int)MppApi._e_MessageBoxResult._e_MessageBoxResultYes) return;

            }

            btn_CloseCore();
        	
        }

        /// <summary>
        /// Closes without asking, even if Apply is enabled.
        /// </summary>
        private void Btn_Cancel_Click( object sender, RoutedEventArgs e )
        {
            btn_CloseCore( );
        }

        /// <summary>
        /// オプションダイアログ 閉じる処理
        /// </summary>
        private void btn_CloseCore( )
        {
            // The result is true if an apply or reset succeeded at any point since load. Setting
            // DialogResult requires the window to have been shown with ShowDialog, because WPF
            // throws on a non-modal window.
            if (IsApplied)
            {
                DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }
            
            Close();
        }
    }
}
