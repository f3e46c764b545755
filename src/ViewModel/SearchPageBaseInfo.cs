/*
 * Handles callback messages from the native MppApi engine for the search page and decides, per
 * message, whether to answer here, pass the message on or hold it. _CallBackDllBase switches on
 * nMsg: a passphrase request opens a modal dialog, and show-message requests read a request struct
 * from wParam, show the message and write the struct back. Connection, authentication and event
 * messages go to prjPageInfo once the main window reports a connection; while the connection is
 * still in progress they are saved in a carry list instead. Page and PrjPageInfo must be assigned
 * before callbacks or display changes arrive, because several paths use them without a null check.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using PELNETO.Model;
using PELNETO.Model.Core;
using PELNETO.Properties;
using PELNETO.View;
using PELNETO.View.Control.Main;

namespace PELNETO.ViewModel
{
    public class SearchPageBaseInfo : PageMainBaseInfo
    {
        #region Field

        /// <summary>
        /// Search page set through Page; OnDisplayChange calls it directly, so it must be assigned
        /// before that call.
        /// </summary>
        protected PageMainGroupSearch page = null;

        protected bool m_bSub = false;
        protected bool m_bCancel = false;
        protected bool m_bConnect = false;

        /// <summary>
        /// Holds callback messages that arrive while the engine reports connecting or connected but
        /// the main window is not yet connected, so they are saved rather than handled here.
        /// </summary>
        protected List<MppApi.CALLBACK_DLL_INFO> carryCallBackInfoProjectionMsgList = new List<MppApi.CALLBACK_DLL_INFO>();
        protected List<MppApi.CALLBACK_DLL_INFO> carryCallBackInfoUSBKeyDisconnectList = new List<MppApi.CALLBACK_DLL_INFO>();

        /// <summary>
        /// Receives forwarded callbacks through _CallBackDll; several branches call it
        /// unconditionally, so it must be set before those messages arrive.
        /// </summary>
        protected ProjectionPageCommonInfo prjPageInfo = null;

        /// <summary>
        /// Refers to the passphrase dialog only while InputPassphrase is showing it; it is reset to
        /// null once the dialog closes.
        /// </summary>
        private WindowInputPassphrase wndInputPassphrase = null;
        #endregion

        #region 
        
        /// <summary>
        /// 探索ページ取得
        /// </summary>
        public PageMainGroupSearch Page
        {
            get { return page; }
            set { page = value; }
        }

        /// <summary>
        /// 表示変更通知
        /// </summary>
        public void OnDisplayChange()
        {
            // Throws NullReferenceException if Page has not been assigned yet.
            page.OnDisplayChange();
        }

        /// <summary>
        /// プロジェクションページ共通情報取得
        /// </summary>
        public ProjectionPageCommonInfo PrjPageInfo
        {
            get { return prjPageInfo; }
            set { prjPageInfo = value; }
        }
        #endregion

        #region 

        /// <summary>
        /// ダイアログへのコールバック
        /// </summary>
        /// <param name="stCallBackInfo"></param>
        /// <returns></returns>
        protected int _CallBackDllBase(ref MppApi.CALLBACK_DLL_INFO stCallBackInfo)
        {
            // Messages that break out of the switch without setting retVal return 0, for example
            // messages that are forwarded, queued, ignored or unknown.
            int retVal = 0;

            // X2 writes the message id as at least two uppercase hex digits, so 0x1F is logged as
            // "1F".
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "MessageID:" + stCallBackInfo.nMsg.ToString("X2"));

            switch (stCallBackInfo.nMsg)
            {
                case MppApi.WM_INPUT_PASSPHRASE:
                    // The caller gets OK when the dialog is accepted and CANCEL when it is not.
                    retVal = InputPassphrase(ref stCallBackInfo);
                    return retVal;

                case MppApi.WM_CONNECT_ERROR:
                    {
                        // The checks below run in a fixed order. A connected main window with the
                        // projection page not yet shown means projection start is still running,
                        // so OK is returned and nothing else happens. Next, closing the projection
                        // sub windows ends handling with OK. Then an engine end request returns 1.
                        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "WM_CONNECT_ERROR:");

                        //メインウィンドウからプロジェクション開始要求が発行されプロジェクション開始処理中
                        if (true == GetMainWindow().IsConnected() && false == prjPageInfo.IsShowPageProjection)
                        {
                            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "Waiting");
                            return MppApi.OK;
                        }
                        //ファイル再生終了した場合はプロジェクションサブ画面を閉じメイン画面に切り替える
                        if (GetMainWindow().CloseProjectionSubWindows())
                        {
                            return MppApi.OK;
                        }
                        if (MppApiNetwork.MppApi_IsEnd())
                        {
                            //正常終了要求が発行されている場合は何もしない
                            return 1;
                        }

                        //接続済みの場合はプロジェクション開始後と判定（メイン画面側を開く）
                        if (GetMainWindow().IsConnected())
                        {
                            // When the projection page answers 1 the result becomes 2; any other
                            // answer becomes 1.
                            if (1 == prjPageInfo._CallBackDll(ref stCallBackInfo))
                            {
                                //アプリ終了or　最後にダイアログをクローズした画面が探索画面の場合
                                return 2;/*[Error Return]*/
                            }
                            else
                            {
                                return 1;
                            }
                        }
                        //探索・認証処理〜プロジェクション開始前
                        else
                        {
                            bool bCancel = false;
                            // wParam carries the error code and lParam the detail value; bCancel
                            // is set through ref by the message call.
                            MppApi.ShowEngineErrorMessage((int)stCallBackInfo.wParam, ref bCancel, (int)stCallBackInfo.lParam);
                            if (bCancel)
                            {
                                // A user cancel is reported as 2; otherwise 1 is returned.
                                return 2;/*[Error Return]*/
                            }
                            return 1;
                        }
                    }
                case MppApi.WM_CONNECT_DISCONNECT_REQUEST:
                    // Disconnect requests are only acknowledged with OK.
                    return MppApi.OK;
                case MppApi.WM_CONNECT_CONNECT_START:
                case MppApi.WM_CONNECT_AUTHENTICATION_START:
                    {
                        //進行中の場合は退避
                        MppApiNetwork._e_connect_status e_connect_status = (MppApiNetwork._e_connect_status)MppApiNetwork.MppApi_GetConnectStatus();

                        //プロジェクション画面側での処理が終わってメインウィンドウが生成された場合について
                        if (GetMainWindow().IsConnected())
                        {
                            // After the main window is connected, start messages go straight to
                            // the projection page.
                            prjPageInfo._CallBackDll(ref stCallBackInfo);
                        }
                        else if (e_connect_status == MppApiNetwork._e_connect_status.connect_connecting ||
                            e_connect_status == MppApiNetwork._e_connect_status.connect_connected)
                        {
                            // With any other connection status the message is neither forwarded
                            // nor queued, and 0 is returned.
                            carryCallBackInfoProjectionMsgList.Add(stCallBackInfo);
                        }
                        break;
                    }
                // Authentication results, passphrase prompts and recover requests follow the same
                // forward-or-save pattern as the start messages above.
                case MppApi.WM_CONNECT_AUTHENTICATION_OK:
                case MppApi.WM_CONNECT_AUTHENTICATION_ERROR:

                case MppApi.WM_CONNECT_AUTHENTICATION_PASSPHRASE_INPUT:
                case MppApi.WM_CONNECT_AUTHENTICATION_PASSPHRASE_RE_INPUT:
                case MppApi.WM_CONNECT_AUTHENTICATION_PASSPHRASE_SETUP:

                case MppApi.WM_CONNECT_RECOVER_REQUEST:
                case MppApi.WM_CONNECT_RECOVER_REQUEST_SETUP:
                    {
                        //進行中の場合は退避
                        MppApiNetwork._e_connect_status e_connect_status = (MppApiNetwork._e_connect_status)MppApiNetwork.MppApi_GetConnectStatus();
                        //プロジェクション画面側での処理が終わってメインウィンドウが生成された場合について
                        if (GetMainWindow().IsConnected())
                        {
                            // Forwarded because the main window already reports a connection.
                            prjPageInfo._CallBackDll(ref stCallBackInfo);
                        }
                        else if (e_connect_status == MppApiNetwork._e_connect_status.connect_connecting ||
                            e_connect_status == MppApiNetwork._e_connect_status.connect_connected)
                        {
                            // Saved while connecting or connected; other statuses drop the
                            // message.
                            carryCallBackInfoProjectionMsgList.Add(stCallBackInfo);
                        }
                        break;
                    }
                case MppApi.WM_CONNECT_HOLE_PUNCHING_USED_PORT_CHANGE:
                    // Forwarded whatever the connection state, so prjPageInfo must be non-null
                    // when this message arrives.
                    prjPageInfo._CallBackDll(ref stCallBackInfo);
                    break;

                case MppApi.WM_CHANGE_AUDIO_DRIVER:
                    MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "WM_CHANGE_AUDIO_DRIVER");

                    // Audio driver changes are only logged and answered with 1.
                    return 1;

                case MppApi.WM_MODERATOR_SUPPORT_PJ_ERROR:
                    MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "WM_MODERATOR_SUPPORT_PJ_ERROR:" + MppApi.WM_MODERATOR_SUPPORT_PJ_ERROR.ToString());

                    // Shows a fixed warning; its result is not used, so the callback returns 0.
                    MppApi.ShowMessage(MppApi.LZDmsgID.LZD_ERR_LOST_VIDEO_CONTENTS,
                        MppApi._e_MessageBoxButton._e_MessageBoxButtonOK,
                        MppApi._e_MessageBoxIcon._e_MessageBoxIconWarning, false, 0);

                    break;

                // Fatal, error and warning events use the same forward-or-save rule as the
                // connection messages.
                case MppApi.WM_PMP_FATAL_EVENT:
                case MppApi.WM_PMP_ERROR_EVENT:
                case MppApi.WM_PMP_WARNING_EVENT:
                    {
                        //進行中の場合は退避
                        MppApiNetwork._e_connect_status e_connect_status = (MppApiNetwork._e_connect_status)MppApiNetwork.MppApi_GetConnectStatus();

                        //プロジェクション画面側での処理が終わってメインウィンドウが生成された場合について
                        if (GetMainWindow().IsConnected())
                        {
                            prjPageInfo._CallBackDll(ref stCallBackInfo);
                        }
                        else if (e_connect_status == MppApiNetwork._e_connect_status.connect_connecting ||
                            e_connect_status == MppApiNetwork._e_connect_status.connect_connected)
                        {
                            carryCallBackInfoProjectionMsgList.Add(stCallBackInfo);
                        }
                        break;
                    }
                case MppApi.WM_CONNECT_ERROR_RETRY:
                    {
                        bool bCancel = false;
                        // The message is shown but bCancel is not read afterwards, so a cancel has
                        // no effect and 0 is returned.
                        MppApi.ShowEngineErrorMessage((int)stCallBackInfo.wParam, ref bCancel, (int)stCallBackInfo.lParam);

                    }
                    break;
                case MppApi.WM_SHOW_MESSAGE:
                    {
                        // wParam points to a native REQUEST_SHOW_MESSAGE_INFO that is read, used
                        // and copied back.
                        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "WM_SHOW_MESSAGE");

                        MppApi.REQUEST_SHOW_MESSAGE_INFO stInfo = new MppApi.REQUEST_SHOW_MESSAGE_INFO();

                        stInfo = (MppApi.REQUEST_SHOW_MESSAGE_INFO)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.REQUEST_SHOW_MESSAGE_INFO));

                        // The result of ShowMessage becomes the callback's return value.
                        retVal = MppApi.ShowMessage(stInfo.nMsgCode, (MppApi._e_MessageBoxButton)stInfo.nButton, (MppApi._e_MessageBoxIcon)stInfo.nIcon, stInfo.bMutexCheckTitle, stInfo.nDetailError);
                        //結果戻し
                        Marshal.StructureToPtr(stInfo, stCallBackInfo.wParam, false);
                        break;
                    }

                case MppApi.WM_SHOW_ENGINE_ERROR_MESSAGE:
                    {
                        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "WM_SHOW_ENGINE_ERROR_MESSAGE");

                        MppApi.REQUEST_SHOW_ENGINE_ERROR_MESSAGE_INFO stInfo = new MppApi.REQUEST_SHOW_ENGINE_ERROR_MESSAGE_INFO();

                        stInfo = (MppApi.REQUEST_SHOW_ENGINE_ERROR_MESSAGE_INFO)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.REQUEST_SHOW_ENGINE_ERROR_MESSAGE_INFO));
                        // bEnd is passed by ref, so the user's choice is stored in stInfo before
                        // the copy back below.
                        retVal = MppApi.ShowEngineErrorMessage(stInfo.nErrCode, ref stInfo.bEnd, stInfo.nDetailError);
                        //結果戻し
                        Marshal.StructureToPtr(stInfo, stCallBackInfo.wParam, false);

                        break;
                    }

                case MppApi.WM_SHOW_FORMAT_MESSAGE_NUMBER:
                    {
                        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "WM_SHOW_FORMAT_MESSAGE_NUMBER");

                        MppApi.REQUEST_SHOW_FORMAT_MESSAGE_NUMBER_INFO stInfo = new MppApi.REQUEST_SHOW_FORMAT_MESSAGE_NUMBER_INFO();

                        stInfo = (MppApi.REQUEST_SHOW_FORMAT_MESSAGE_NUMBER_INFO)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.REQUEST_SHOW_FORMAT_MESSAGE_NUMBER_INFO));

                        // The message code, number, button and icon all come from the struct at
                        // wParam, and the result is returned to the engine.
                        retVal = MppApi.ShowFormatMessageNumber(stInfo.nMsgFormatCode, stInfo.nNum, (MppApi._e_MessageBoxButton)stInfo.nButton, (MppApi._e_MessageBoxIcon)stInfo.nIcon, stInfo.bMutexCheckTitle);
                        //結果戻し
                        Marshal.StructureToPtr(stInfo, stCallBackInfo.wParam, false);

                        break;
                    }
                case MppApi.WM_SHOW_DIALOG_NIC_SELECT:
                    {
                        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "WM_SHOW_DIALOG_NIC_SELECT");

                        WindowNicSelect wndNicSelect = new WindowNicSelect();
                        windowNicSelect = wndNicSelect;

                        wndNicSelect.Owner = GetMainWindow();
                        // Centered on the screen, not on the owner, unlike the passphrase dialog.
                        wndNicSelect.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                        // ShowDialog returns bool?, so both true and null count as accepted and
                        // return SelectIndex; only false returns -1.
                        return wndNicSelect.ShowDialog() != false ? wndNicSelect.SelectIndex : -1;
                    }
                case MppApi.WM_DISCONNECT_COMMAND:
                    {
                        // Disconnect commands are ignored and return 0.
                        break;
                    }
                // These listed messages are handled like any unlisted id: logged as unknown and
                // answered with 0.
                case MppApi.WM_INITED:
                case MppApi.WM_ACCEPT_OK:
                case MppApi.WM_ACCEPT_NG:
                case MppApi.WM_INIT_OK:
                case MppApi.WM_INIT_NG:
                case MppApi.WM_PJ_CONNECT_REQUEST:
                case MppApi.WM_RELEASE_DMA:
                case MppApi.WM_RELEASE_PROJECTION:
                case MppApi.WM_RESET_PRJ_SIZE:
                case MppApi.WM_MODERATOR_PLAY_REQUEST:
                case MppApi.WM_MODERATOR_START_FILE:
                case MppApi.WM_MODERATOR_END_FILE:
                case MppApi.WM_MODERATOR_RELEASE_REQUEST:
                case MppApi.WM_SEARCH_DEVICE_OK:
                case MppApi.WM_SEARCH_DEVICE_NG:
                case MppApi.WM_MODERATOR_OPEN_FILE_END:
                case MppApi.WM_MODERATOR_EVENTLOG_WRITE_END:
                case MppApi.WM_CONNECT_ERROR_END:
                default:
                    {
                        MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_CALLBACK_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "Unknown...");
                        break;
                    }
            }

            return retVal;
        }
        /// <summary>
        /// 探索画面失敗コールバックで探索画面に戻る必要があるかのチェック
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsReturnSearchDialog()
        {
            // Base answer is true; derived pages can override it.
            return true;
        }

        /// <summary>
        /// パスフレーズ入力
        /// </summary>
        /// <param name="stCallBackInfo"></param>
        /// <returns></returns>
        protected int InputPassphrase(ref MppApi.CALLBACK_DLL_INFO stCallBackInfo)
        {
            int retVal = 0;

            MppApi.DLG_PASSPHRASE_INFO passphraseDlgInfo = new MppApi.DLG_PASSPHRASE_INFO();
            // wParam points to the dialog request, which holds the mode and SSID.
            passphraseDlgInfo = (MppApi.DLG_PASSPHRASE_INFO)Marshal.PtrToStructure(stCallBackInfo.wParam, typeof(MppApi.DLG_PASSPHRASE_INFO));

            MppApi.PASSPHRASE_INFO passphraseInfo = new MppApi.PASSPHRASE_INFO();
            // lParam points to the PASSPHRASE_INFO that receives the entered passphrase and the
            // save flag.
            passphraseInfo = (MppApi.PASSPHRASE_INFO)Marshal.PtrToStructure(stCallBackInfo.lParam, typeof(MppApi.PASSPHRASE_INFO));

            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "InputPassphrase TargetSSID : " + passphraseDlgInfo.strSSID);

            // パスフレーズ入力
            wndInputPassphrase = new WindowInputPassphrase();
            windowInputPassphrase = wndInputPassphrase;

            wndInputPassphrase.Owner = GetMainWindow();
            wndInputPassphrase.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // There are three layouts. First input pre-checks the save box. Re-input checks it
            // only when the engine's show-dialog flag is false. Any other mode hides the
            // passphrase box and leaves the save box unchecked.
            if (passphraseDlgInfo.eDlgMode == MppApi.ePassPhraseDlgMode.e_dlg_mode_user_input)
            {
                wndInputPassphrase.textBlock_InputPassphrase.Text = Resources.LZD_MSG_SOFTAP_PASS_INPUT;
                wndInputPassphrase.textBlock_PassSave.Text = Resources.LZD_MSG_SOFTAP_PASS_DONOT_SHOW;
                wndInputPassphrase.checkBox_PassSave.IsChecked = true;
            }
            else if (passphraseDlgInfo.eDlgMode == MppApi.ePassPhraseDlgMode.e_dlg_mode_user_re_input)
            {
                wndInputPassphrase.textBlock_InputPassphrase.Text = Resources.LZD_ERR_SOFTAP_PASS_REINPUT;
                wndInputPassphrase.textBlock_PassSave.Text = Resources.LZD_MSG_SOFTAP_PASS_DONOT_SHOW;
                //次回から表示しないチェックはOFFの場合のみ
                wndInputPassphrase.checkBox_PassSave.IsChecked = !(MppApi.MppApi_GetShowDlgPassPhraseFlg());
            }
            else
            {
                wndInputPassphrase.textBlock_InputPassphrase.Text = Resources.LZD_MSG_SOFTAP_PASS_DEFAULT_CHANGE;
                wndInputPassphrase.textBlock_PassSave.Text = Resources.LZD_MSG_SOFTAP_PASS_DEFAULT_DONOT_SHOW;
                wndInputPassphrase.passwordBox_Passphrase.Visibility = Visibility.Hidden;
                //次回から表示しないチェックはOFFの場合のみ
                wndInputPassphrase.checkBox_PassSave.IsChecked = false;

            }
            // As with the NIC dialog, both true and null from ShowDialog count as accepted.
            if (false != wndInputPassphrase.ShowDialog())
            {
                passphraseInfo.strPassPhrase = wndInputPassphrase.passwordBox_Passphrase.Password;
                // IsChecked is bool?, so true or null gives true here; only an explicit false
                // gives false.
                passphraseInfo.bRegPassPhrase = !(false == wndInputPassphrase.checkBox_PassSave.IsChecked);

                // The passphrase itself is not logged; only a fixed mask and the save flag are
                // written.
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_SEARCH_COMMON, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "InputPassphrase Input : ****" + " Check : " + passphraseInfo.bRegPassPhrase.ToString());

                // The result is written back to lParam only on accept; on cancel the native struct
                // is left as it was.
                Marshal.StructureToPtr(passphraseInfo, stCallBackInfo.lParam, false);

                retVal = MppApi.OK;
            }
            else
            {
                retVal = MppApi.CANCEL;
            }

            // Cleared after the dialog closes, so the field refers to a dialog only while one is
            // open.
            wndInputPassphrase = null;

            return retVal;

        }
        #endregion

    }
}
