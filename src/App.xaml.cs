/*
 * The App class starts the native engine through MppApi with a callback delegate and handles the
 * engine's callbacks on the WPF UI thread. While wnd is null, CallBackDll handles a fixed set of
 * messages itself: message boxes, the mode and NIC selection dialogs, a waiting window on its own
 * thread, and the language setting. Once Application_Startup has created the main window, every
 * callback is forwarded to that window's _CallBackDll. On exit it sends usage events, clears wnd
 * and uninitializes the engine.
 */
using System;
using System.Threading;
using System.Windows;
using PELNETO.Model;
using PELNETO.View;
using PELNETO.ViewModel;
using System.Runtime.InteropServices;
using System.Windows.Threading;

namespace PELNETO
{
    public partial class App
    {
        [DllImport("User32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SystemParametersInfo(UInt32 uiAction, UInt32 uiParam, IntPtr pvParam, UInt32 fWinIni);
        public const int SPI_GETFOREGROUNDLOCKTIMEOUT = 0x00002000;
        public const int SPI_SETFOREGROUNDLOCKTIMEOUT = 0x00002001;
        private const int SW_SHOWNORMAL = 1;
        private WindowMain wnd;
        /// <summary>
        /// Held in a field so the delegate handed to native code stays reachable for as long as the
        /// engine may call it. A local would become eligible for garbage collection while the
        /// engine still holds its pointer.
        /// </summary>
        private MppApi.PFUNC_CALLBACK_DLL pFuncCallBack;
        /// <summary>
        /// The waiting window and the thread that owns it are set together by ShowWaitDialog and
        /// cleared together by CloseWaitingDialog. A non-null thread means a waiting window was
        /// started.
        /// </summary>
        private Thread threadWindowWaiting;
        private WindowWaiting windowWaiting;

        /// <summary>
        /// Entry point the engine calls, possibly from a non-UI thread. The struct is copied into a
        /// local because a ref parameter cannot be captured by a lambda. With bWait set, Invoke
        /// blocks until CallBackDll has run on the UI thread, so its result reaches the engine.
        /// Otherwise BeginInvoke only queues the call, and 0 is returned before the handler runs,
        /// so that handler's result is lost.
        /// </summary>
        public int _CallBackDll(ref MppApi.CALLBACK_DLL_INFO stCallBackInfo)
        {
            int nReturn = 0;
            MppApi.CALLBACK_DLL_INFO stCallBackInfoTmp = stCallBackInfo;
			if (stCallBackInfoTmp.bWait)
			{
                Dispatcher.Invoke(() =>
                {
                    nReturn = CallBackDll(ref stCallBackInfoTmp);
                });
            }
			else
			{
				Dispatcher.BeginInvoke((Action)(() =>
				{
					nReturn = CallBackDll(ref stCallBackInfoTmp);
				}));
			}
            return nReturn;
        }

        /// <summary>
        /// While wnd is null, the switch handles the message here. Each struct-based case reads the
        /// request from the memory at wParam, acts on it, and for most cases writes the struct back
        /// to the same memory so the engine sees any changed fields.
        /// </summary>
        public int CallBackDll(ref MppApi.CALLBACK_DLL_INFO stCallBackInfo)
        {
            int nRet = 0;
            if (wnd == null)
            {
				// The message ID is logged in hexadecimal; for example, nMsg 1025 appears as
				// "MessageID:401".
				MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "MessageID:" + Convert.ToString(stCallBackInfo.nMsg, 16));
				int msg = stCallBackInfo.nMsg;
                switch (msg)
                {
                    case (int)MppApi._e_CallbackMsg.WM_SHOW_MESSAGE:
                        {
							MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "WM_SHOW_MESSAGE");
                            MppApi.REQUEST_SHOW_MESSAGE_INFO dataMessage = new MppApi.REQUEST_SHOW_MESSAGE_INFO();
                            // Precondition: wParam points to engine-owned memory laid out as this
                            // struct. The instance created on the line above is replaced here.
                            dataMessage = (MppApi.REQUEST_SHOW_MESSAGE_INFO)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.REQUEST_SHOW_MESSAGE_INFO));
                            nRet = MppApi.ShowMessage(dataMessage.nMsgCode, (MppApi._e_MessageBoxButton)dataMessage.nButton, (MppApi._e_MessageBoxIcon)dataMessage.nIcon, dataMessage.bMutexCheckTitle, dataMessage.nDetailError);
                            // fDeleteOld is false, so only the bytes are overwritten and nothing
                            // already held in the engine's memory is freed.
                            Marshal.StructureToPtr(dataMessage, stCallBackInfo.wParam, false);
                        }
                        break;
                    case (int)MppApi._e_CallbackMsg.WM_SHOW_ENGINE_ERROR_MESSAGE:
                        {
							MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "WM_SHOW_MESSAGE");
                            MppApi.REQUEST_SHOW_ENGINE_ERROR_MESSAGE_INFO dataEngineError = new MppApi.REQUEST_SHOW_ENGINE_ERROR_MESSAGE_INFO();
                            dataEngineError = (MppApi.REQUEST_SHOW_ENGINE_ERROR_MESSAGE_INFO)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.REQUEST_SHOW_ENGINE_ERROR_MESSAGE_INFO));
                            // bEnd is passed by ref so the message box can change it. The
                            // write-back on the next line carries that value to the engine.
                            nRet = MppApi.ShowEngineErrorMessage(dataEngineError.nErrCode, ref dataEngineError.bEnd, dataEngineError.nDetailError);
                            Marshal.StructureToPtr(dataEngineError, stCallBackInfo.wParam, false);
                        }
                        break;
                    case (int)MppApi._e_CallbackMsg.WM_SHOW_FORMAT_MESSAGE_NUMBER:
                        {
							MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "WM_SHOW_MESSAGE");
                            MppApi.REQUEST_SHOW_FORMAT_MESSAGE_NUMBER_INFO dataMessageEx = new MppApi.REQUEST_SHOW_FORMAT_MESSAGE_NUMBER_INFO();
                            dataMessageEx = (MppApi.REQUEST_SHOW_FORMAT_MESSAGE_NUMBER_INFO)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.REQUEST_SHOW_FORMAT_MESSAGE_NUMBER_INFO));
                            nRet = MppApi.ShowFormatMessageNumber(dataMessageEx.nMsgFormatCode, dataMessageEx.nNum, (MppApi._e_MessageBoxButton)dataMessageEx.nButton, (MppApi._e_MessageBoxIcon)dataMessageEx.nIcon, dataMessageEx.bMutexCheckTitle);
                            Marshal.StructureToPtr(dataMessageEx, stCallBackInfo.wParam, false);
                        }
                        break;
                    case (int)MppApi._e_CallbackMsg.WM_SHOW_DIALOG_MODE_SELECT:
                        {
							MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "CallBackDll():WM_SHOW_DIALOG_MODE_SELECT");
                            MppApi.MODE_SELECT_INFO modeSelectData = new MppApi.MODE_SELECT_INFO();
                            modeSelectData = (MppApi.MODE_SELECT_INFO)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.MODE_SELECT_INFO));
                            WindowModeSelect dlg = new WindowModeSelect();
                            dlg.Owner = null;
                            dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            // Any nMode other than WLAN easy opens as manual. The result is written
                            // back as exactly standard or WLAN easy.
                            dlg.IsManual = modeSelectData.nMode == MppApi.CONNECT_MODE_WLAN_EASY ? false : true;
                            dlg.IsCheck = modeSelectData.bCheck;
                            // Any result other than OK returns CANCEL and leaves the engine's struct
                            // unchanged. OK writes the choices back and returns OK.
                            if (dlg.ShowDialog() != true)
                            {
                                // OK以外ダイアログを閉じた場合
                                return MppApi.CANCEL;
                            }
                            // This maps IsManual true to standard mode and false to WLAN easy.
                            modeSelectData.nMode = dlg.IsManual == true ? MppApi.CONNECT_MODE_STANDARD : MppApi.CONNECT_MODE_WLAN_EASY;
                            modeSelectData.bCheck = dlg.IsCheck;
                            Marshal.StructureToPtr(modeSelectData, stCallBackInfo.wParam, false);
                            return MppApi.OK;
                        }

                    case (int)MppApi._e_CallbackMsg.WM_SHOW_DIALOG_NIC_SELECT:
                        {
							MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "CallBackDll():WM_SHOW_DIALOG_NIC_SELECT");
                            // Stays -1 unless the dialog result is anything other than false, in
                            // which case the dialog's chosen index is returned to the engine.
                            int SelectIndex = -1;
                            WindowNicSelect dlg = new WindowNicSelect();
                            dlg.Owner = null;
                            dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            if (dlg.ShowDialog() != false)
                            {
                                SelectIndex = dlg.SelectIndex;
                            }
                            return SelectIndex;
                        }
                    case (int)MppApi._e_CallbackMsg.WM_SHOW_MODELESS_DIALOG_INITIALIZE:
                        {
							MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "CallBackDll():WM_SHOW_MODELESS_DIALOG_INITIALIZE");
                            // Shows the waiting window on its own thread and blocks for up to
                            // about five seconds until it is displayed.
                            ShowWaitDialog();
                        }
                        break;
                    case (int)MppApi._e_CallbackMsg.WM_CLOSE_MODELESS_DIALOG_INITIALIZE:
                        {
							MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "CallBackDll():WM_CLOSE_MODELESS_DIALOG_INITIALIZE");
                            CloseWaitingDialog();
                        }
                        break;

                    case (int)MppApi._e_CallbackMsg.WM_SHOW_DIALOG_VERIFICATION:
                        {
							MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "CallBackDll():WM_SHOW_DIALOG_VERIFICATION");
                            MppApi.VERIFICATION_INFO verificationData = new MppApi.VERIFICATION_INFO();
                            verificationData = (MppApi.VERIFICATION_INFO)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.VERIFICATION_INFO));
                            // The engine's type value is cast directly to _e_VerificationType.
                            // This dialog's result is returned to the engine and nothing is
                            // written back to wParam.
                            VerificationMessageBox dlg = new VerificationMessageBox((_e_VerificationType)verificationData.type);
                            dlg.Owner = null;
                            dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            // Only an explicit false result returns CANCEL. Every other result
                            // returns OK.
                            if (dlg.ShowDialog() == false)
                            {
                                // OK以外ダイアログを閉じた場合
                                return MppApi.CANCEL;
                            }
                            return MppApi.OK;
                        }

                    // Both DRM messages share this branch, which writes no trace and shows no
                    // dialog.
                    case (int)MppApi._e_CallbackMsg.WM_SHOW_DIALOG_DRM_READ_USAGE_RIGHTS:
                    case (int)MppApi._e_CallbackMsg.WM_SHOW_DIALOG_DRM_PRINT_USAGE_RIGHTS:
                        nRet = 9;
                        break;

                    case (int)MppApi._e_CallbackMsg.WM_NOTIFY_LANGUAGE:
                        {
							MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "CallBackDll():WM_NOTIFY_LANGUAGE");
                            // The language is stored for the rest of the app, and
                            // Resources.Culture makes later resource lookups use it.
                            // GetCultureInfo throws for a name it does not recognise, and in that
                            // case StatementFileName is not updated.
                            MppApi.SelectLanguage = (MppApi.SELECT_LANGUAGE)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.SELECT_LANGUAGE));
                            PELNETO.Properties.Resources.Culture = System.Globalization.CultureInfo.GetCultureInfo(MppApi.SelectLanguage.strSelectLanguage);
                            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "SelectLanguage:" + MppApi.SelectLanguage.strSelectLanguage + ", RtlFlg:" + MppApi.SelectLanguage.bRtlFlg.ToString());

                            string fileName = "";
                            // The comparison is exact and case-sensitive. Only "JA-JP" selects the
                            // Japanese statement; any other value, including "ja-JP", selects the
                            // English one.
                            if ("JA-JP" == MppApi.SelectLanguage.strSelectLanguage)
                            {
                                fileName = "iProjection_PrivacyStatement_ja.html";
                            }
                            else
                            {
                                fileName = "iProjection_PrivacyStatement_en.html";
                            }
                            MppApi.StatementFileName = fileName;
                            break;
                        }

                    default:
                        break;
                }
                return nRet;
            }
            // When wnd is set, every message goes to the main window, including those the switch
            // above would handle. The switch therefore applies only before startup creates wnd and
            // after exit clears it.
            return wnd._CallBackDll(ref stCallBackInfo);
        }
        public void ShowWaitDialog(System.Windows.Window owner = null)
        {
            bool bShow = false;
		    // WPF windows need an STA thread with a running dispatcher. The
		    // DispatcherSynchronizationContext makes async continuations inside the window resume
		    // on this thread, and Dispatcher.Run keeps the thread pumping messages until shutdown.
		    threadWindowWaiting = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(
				  new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));
                windowWaiting = new WindowWaiting();
                // Closing the window shuts down this thread's dispatcher, so Dispatcher.Run
                // returns and the thread ends.
                windowWaiting.Closed += (o, args) => Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
                windowWaiting.Show();
                bShow = true;
                Dispatcher.Run();
            });
            threadWindowWaiting.SetApartmentState(ApartmentState.STA);
            // As a background thread it does not keep the process alive if the app exits while the
            // waiting window is open.
            threadWindowWaiting.IsBackground = true;
            threadWindowWaiting.Start();
            // Polls bShow up to 50 times at 100 ms intervals, which is at most about five seconds.
            // After that the method returns even if the window has not been shown.
            for (int i = 0; i < 50; ++i)
            {
                if (bShow) break;
                Thread.Sleep(100);
            }

        }
        public void CloseWaitingDialog()
        {
            // The close request runs synchronously on the waiting window's own dispatcher, because
            // only that thread may touch the window. Both fields are then cleared, so a second
            // call does nothing.
            if (threadWindowWaiting != null)
            {
                windowWaiting.Dispatcher.Invoke(() =>
                {
                    windowWaiting.Close();
                });
                Thread.Sleep(100);
                windowWaiting = null;
                threadWindowWaiting = null;
            }
        }

        private void Application_Startup(object sender, System.Windows.StartupEventArgs e)
        {
            // Explicit shutdown mode keeps the application alive while engine callbacks during
            // Initialize open and close dialogs. Under the default mode, closing the last open
            // window would end the app.
            ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
            // Assigned to the field before it is passed, so the delegate outlives this method.
            pFuncCallBack = _CallBackDll;
            // If the engine fails to initialize, the app shuts down and no main window is created.
            if (!MppApi.Initialize(pFuncCallBack, e.Args))
            {
                Shutdown();
                return;
            }
			MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "UseTestServerFlg:" + MppApi.MppApi_GetUseTestServerFlg().ToString());
			MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "Proxy:" + MppApi.MppApi_GetProxy());
			MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ProxyPort:" + MppApi.MppApi_GetProxyPort().ToString());
			MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ProxyUserName:" + MppApi.MppApi_GetProxyUserName());
			// The proxy password itself is never logged. An empty or null value logs nothing, and
			// any other value logs eight asterisks.
			MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ProxyPassword:" + (string.IsNullOrEmpty(MppApi.MppApi_GetProxyPassword()) ? "" : "********"));
			// 利用状況の送信を開始する（前回送れなかった分もここで読み込む）。
			SendDataToGA.GetInstance();

            // Setting wnd is what switches CallBackDll from handling messages itself to forwarding
            // them to the main window.
            wnd = new WindowMain();
            MainWindow = wnd;
            // The mode changes only after MainWindow is assigned, so from here on closing the main
            // window ends the app.
            ShutdownMode = System.Windows.ShutdownMode.OnMainWindowClose;
            wnd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            wnd.Show();
        }

        private void Application_Exit(object sender, System.Windows.ExitEventArgs e)
        {
            // The session time is read and sent before it is reset, and the send-success count is
            // sent after it. CreatePoolPayLoadData is called last, once both events have been
            // sent.
            var sendData = SendDataToGA.GetInstance();
            var sesTime = sendData.GetSessionTime();

            sendData.SendDataToGA4_event(sendData.SESSIONTIME, sesTime);
            sendData.ResetSessionTime();
            sendData.SendDataToGA4_event(sendData.GA_SEND_SUCCESS, sendData.getSendSuccessCount());
            sendData.CreatePoolPayLoadData();

            // wnd is cleared before UnInitialize, so any callback the engine makes while shutting
            // down is handled by App's own switch instead of going to the closed main window.
            wnd = null;
            MppApi.UnInitialize();
        }
    }
}
