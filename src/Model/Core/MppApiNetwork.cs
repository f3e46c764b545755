/*
 * Declares the managed side of a native networking library: enums, constants and structs that
 * mirror its numeric codes and memory layouts, plus P/Invoke entry points into PELNETOCore.dll,
 * all using UTF-16 strings and the Cdecl calling convention. Most members are direct extern calls.
 * Two managed helpers wrap calls that need buffer handling. The thumbnail helper copies an int
 * array into unmanaged memory, logs it, calls a private extern and frees the block. The
 * moderator-password helper has the native side fill the shared MppApi.stringBuilder and then
 * returns a snapshot of it.
 */
using System;
using System.Text;
using System.Windows;
using System.Runtime.InteropServices;

namespace PELNETO.Model.Core
{
    /// <summary>
    /// ネットワーク関連 DLLI/Fラップクラス
    /// </summary>
    public class MppApiNetwork
    {
        /// <summary>
        /// Values are implicitly numbered 0 to 3 in declaration order, so connect_non is 0 and
        /// connect_disconnecting is 3. Inserting a member shifts every later value and breaks any
        /// comparison with raw integers such as the Int32 from MppApi_GetConnectStatus.
        /// </summary>
        public enum _e_connect_status
        {
            connect_non,
            connect_connecting, // 接続中
            connect_connected, // 接続済み
            connect_disconnecting, // 切断中
        }

        /// <summary>
        /// Implicit numbering gives run = 0, retry = 1 and reconnect = 2. Compare these positions
        /// when matching the int from MppApi_GetUsbKeyReconnectTargetErrorType.
        /// </summary>
        public enum _e_reconnect_error_type
        {
            e_reconnect_error_type_run, // 切断なし
            e_reconnect_error_type_retry, // 再探索
            e_reconnect_error_type_reconnect, // 切断あり再接続確認
        }

        /// <summary>
        /// Implicit numbering gives non = 0, easy = 1 and manual = 2, so a zero-initialised value
        /// reads as e_usb_key_data_type_non.
        /// </summary>
        public enum _e_usb_key_data_type
        {
            e_usb_key_data_type_non,
            e_usb_key_data_type_easy, // プロファイルもちEASY検索モード
            e_usb_key_data_type_manual, // 手動検索モード
        }

        /// <summary>
        /// Members without explicit values are numbered by position: COMMU_NON = 0,
        /// COMMU_SEARCH_AUTO = 1, COMMU_SEARCH_FIXED = 2, COMMU_SEARCH_CANCEL = 3, and on through
        /// COMMU_EXIT_APP = 13. Reordering members changes every integer that crosses the DLL
        /// boundary.
        /// </summary>
        public enum _e_commu_type
        {
            /// <summary> 通信なし </summary>
            COMMU_NON,

            /// <summary> SSID動的切換-自動探索 </summary>
            COMMU_SEARCH_AUTO,

            /// <summary> SSID動的切換-固定探索 </summary>
            COMMU_SEARCH_FIXED,

            /// <summary> SSID動的切換-自動探索キャンセル </summary>
            COMMU_SEARCH_CANCEL,

            /// <summary>
            /// Continuing the implicit count, the five USB key members take values 4 through 8, and
            /// COMMU_CONNECT_SEARCH that follows is 9.
            /// </summary>
            COMMU_SEARCH_USB_KEY, //!< Usb キー
            COMMU_SEARCH_USB_KEY_MANUAL, //!< Usb キー 手動接続
            COMMU_SEARCH_USB_KEY_EASY, //!< Usb キー EASY接続
            COMMU_SEARCH_USB_KEY_CANCEL, //!< Usb キー 探索キャンセル
            COMMU_SEARCH_USB_KEY_START_WAIT, //!< Usb キー 開始待ちへ移動

            /// <summary> Profile接続-探索 </summary>
            COMMU_CONNECT_SEARCH,

            /// <summary> Profile接続-接続 </summary>
            COMMU_CONNECT_CONNECT,

            /// <summary> 切断 </summary>
            COMMU_DISCONNECT,

            /// <summary> オプションダイアログ </summary>
            COMMU_SHOW_OPTION,

            /// <summary> 終了 </summary>
            COMMU_EXIT_APP,
        }

        /// <summary>
        /// Starts explicitly at 0 and counts up, so e_DialogUsbKeyConnectModeError is 7 and
        /// e_DialogUsbKeyConnectModeEnd is 8.
        /// </summary>
        public enum _e_DialogUsbKeyConnectMode
        {
            e_DialogUsbKeyConnectModePreparation = 0,            // 開始待ち
            e_DialogUsbKeyConnectModeManualSearch,               // 手動検索
            e_DialogUsbKeyConnectModeEasySearchNetworkSetting,   // 無線LAN設定切り替え
            e_DialogUsbKeyConnectModeEasySearch,                 // ワンタッチ切り替え中
            e_DialogUsbKeyConnectModeConnectSearch,              // シンプル接続中
            e_DialogUsbKeyConnectModeConnect,                    // 接続中
            e_DialogUsbKeyConnectModeConnectComplete,            // 接続完了
            e_DialogUsbKeyConnectModeError,                      // 接続失敗
            e_DialogUsbKeyConnectModeEnd,
        }

        /// <summary>
        /// With UseWhiteBoard fixed at 0 and the rest implicit, Failed is 3, Reconnect is 6 and
        /// Unknown is 7.
        /// </summary>
        public enum _e_DeliveryNotifyError  // DLL側 _EDeliveryNotifyError と同じ ＊順番変更禁止
        {
            e_DeliveryNotifyErrorUseWhiteBoard = 0,   // ホワイトボード利用可能フラグエラー
            e_DeliveryNotifyErrorProtectionContent,   // 取込禁止コンテンツがキャプチャされている
            e_DeliveryNotifyErrorPolicy,              // 投影モードの制限でNG
            e_DeliveryNotifyErrorFailed,              // 転送JobでNG
            e_DeliveryNotifyErrorPjDirection,         // 投影方向が変更された
            e_DeliveryNotifyErrorOtherCmd,            // コマンド送信でNG（打消し）
            e_DeliveryNotifyErrorReconnect,           // ネットワークの状態を確認してください。
            e_DeliveryNotifyErrorUnknown,             // 不明なエラー
        }

        /// <summary>
        /// Sequential layout with CharSet.Unicode lays the fields out in declaration order. The
        /// string becomes an inline array of 1024 UTF-16 characters rather than a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MPP_API_NICINFO
        {
            public Int32 nNICID; // NICのID
            /// <summary>
            /// ByValTStr copies at most SizeConst minus one characters plus a terminator, so a
            /// longer display name is cut to 1023 characters when marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public String wszDisplayName; // NICの表示名
            /// <summary>
            /// A bool field with no MarshalAs is marshalled as a 4-byte Win32 BOOL, not a single
            /// byte. That width is part of the struct size the native side expects.
            /// </summary>
            public bool bWireless; // 無線か（TRUEが無線）
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MPP_API_CHK_NETWORK_SETTING_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string wszSSID;
            /// <summary>
            /// Although private, this field is still marshalled and keeps its 4-byte slot after the
            /// 1024-character SSID buffer, so the struct size and field offsets stay the same.
            /// </summary>
            private bool bChkRet;
        };

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MPP_API_DEL_NETWORK_SETTING_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string wszSSID;
        };

        /// <summary>
        /// These four detect modes are distinct single bits, so they can be OR-ed and tested back
        /// individually. For example, DETECT_MODE_AUTO | DETECT_MODE_SHORTCUT = 17.
        /// </summary>
        public const int DETECT_MODE_AUTO = 1;
        public const int DETECT_MODE_FIXED = 2;
        public const int DETECT_MODE_ADDR_BOOK = 4;
        public const int DETECT_MODE_SHORTCUT = 16;


        /// <summary>
        /// These environment codes run 0 to 3 and are not separate bits. Combining two is
        /// ambiguous: ENV_INIT | ENV_CHG_NIC = 3, which equals ENV_USB_KEY_EASY_INIT.
        /// </summary>
        public const int PRJ_SEARCH_NETWORK_ENV_INIT = 1;  //!< 環境初期化
        public const int PRJ_SEARCH_NETWORK_ENV_UNINIT = 0;  //!< 環境非初期化
        public const int PRJ_SEARCH_NETWORK_ENV_CHG_NIC = 2;  //!< NIC変更
        public const int PRJ_SEARCH_NETWORK_ENV_USB_KEY_EASY_INIT = 3;  //!< UsbKeyワンタッチNIC・Network初期化


        /// <summary>
        /// Every extern here uses CharSet.Unicode, so string arguments go out as UTF-16 pointers. A
        /// bool return with no MarshalAs is read from a 4-byte BOOL.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_DbgFunctionChangeNextProjectionMode(bool bInit);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_SetDummyUsbKeyInfo();

        /// <summary>
        /// Returns the number of entries that the two index-based getters below read from. The
        /// managed side does no range check on the index it passes.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_GetUsbKeyReconnectTargetErrorListCount();


        /// <summary>
        /// Reads the message ID of the entry at nIndex from the same list whose size
        /// MppApi_GetUsbKeyReconnectTargetErrorListCount reports.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_GetUsbKeyReconnectTargetErrorMsgID(int nIndex);


        /// <summary>
        /// Returns a plain int for the entry at nIndex, which lines up with _e_reconnect_error_type
        /// only by position (0 = run, 1 = retry, 2 = reconnect).
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_GetUsbKeyReconnectTargetErrorType(int nIndex);

        /// <summary>
        /// The managed string is marshalled as a UTF-16 pointer that is valid only for the duration
        /// of the call.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_OutputTrace(string strLog);  //!< ＬＯＧを内部で出力

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdFixedSearch(string strParam);  //!< SSID動的切換-通信コマンドセット ＊char

        /// <summary>
        /// Passing the address-file struct by ref hands the native side a pointer to a marshalled
        /// copy. Any changes it writes are copied back into the caller's variable on return.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdProfileSearch(ref MppApiAddrFile.ADDR_FILE_INFO pstInfoFile, bool bShortcut);  //!< Profile接続-通信コマンドセット

        /// <summary>
        /// SSID動的切換-通信コマンドセット
        /// </summary>
        /// <param name="bProjectionAfter">再探索でtrue,APP起動のワンタッチ探索でfalse</param>
        /// <returns></returns>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdAutoSearch(bool bProjectionAfter = false);

        /// <summary>
        /// Returns an int status from the native side. This wrapper interprets none of these
        /// AddCommuCmd return codes.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdUsbKeySearch();  //!< Usb キー通信コマンドセット

        /// <summary>
        /// Takes the current command as a raw int, along with two flags that choose between
        /// advancing and retrying.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdUsbKeyNextSearch(int nNowCommand, bool bNext, bool bRetry);  //!< Usb キー通信コマンドセット

        /// <summary>
        /// A true return reports that Easy data exists, per the existing note. The bool comes back
        /// as a 4-byte BOOL.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_NextEasySearchData();  //!< Usbkey用ワンタッチ切替更新 trueはEasyデータあり

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdUpdateManual();  //!< 切替Updateコマンドセット

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdUpdateEasy();  //!< 切替Updateコマンドセット

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdUsbKeyCancel();  //!< UsbKeyキャンセル処理コマンドセット

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdUsbKeyStartWait();  //!< UsbKey開始待ちへ移動処理コマンドセット

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdShowDialogOption();  //!< ダイアログ表示

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdConnect();  //!< 接続

        /// <summary>
        /// bEndApp and bAll are each marshalled as a 4-byte BOOL argument.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdDisConnect(bool bEndApp, bool bAll); //!< 切断

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_AddCommuCmdExitApp();  //!< アプリ終了通知

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_IsUsbKeyEasyMode();

        /// <summary>
        /// Stores an error message ID together with a detail code on the native side.
        /// MppApi_GetUsbKeyShowErrMessageID below reads them back.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_SetUsbKeyShowErrMessageID(int nErrorMessageID, int nDetailError);

        /// <summary>
        /// The message ID is the return value, and the detail code comes back through
        /// pnDetailError. The caller must initialise the int before passing it by ref.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_GetUsbKeyShowErrMessageID(ref int pnDetailError);

        /// <summary>
        /// Each ByValTStr field is 1024 UTF-16 characters, or 2048 bytes. The marshalled size is
        /// therefore 3 ints (12) + 4096 + BOOL (4) + 3 ints (12) = 4124 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct USB_KEY_INFO
        {
            public Int32 nSize;
            public Int32 nID;             //!< 番号
            public Int32 nType;           //!< タイプ
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public String wszPrjName;     //!< プロジェクタ名
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public String wszSSID;        //!< SSID
            /// <summary>
            /// Boolean with no MarshalAs is a 4-byte BOOL here, which keeps nNetworkType aligned on
            /// a 4-byte boundary after it.
            /// </summary>
            public Boolean bRapidStartSSID;      //!< SSID-通常はfalse
            public Int32 nNetworkType;   //!< NetworkType
            public Int32 nSecurityInfo;   //!< SecurityInfo
            public Int32 nProjectorID; // プロジェクタＩＤ
        };

        /// <summary>
        /// The struct is passed by ref, so the native side fills the caller's USB_KEY_INFO for the
        /// entry at nIndex and the fields are copied back on return.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_GetUsbKeyInfoData(int nIndex, ref USB_KEY_INFO stUsbInfo);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_GetUsbKeyEasySearchIndex();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_GetUsbKeyInfoCount();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_CreateNICList();

        /// <summary>
        /// Fills stInfo for the NIC at nNICIndex and reports success as a bool.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_GetNICInfo(int nNICIndex, ref MPP_API_NICINFO stInfo);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_SetNSCNetworkEnv(int nMode, int nNICIndex);

        //!< SSID動的切換-選択ネットワーク取得
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_GetSelectNIC();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_SetParametersInfo(int nAction, int nParam);

        /// <summary>
        /// Reads the parameter for nAction into pnParam through the ref. The bool return says
        /// whether the read succeeded.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_GetParametersInfo(int nAction, ref int pnParam);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_SetEngineScreenDivsion(bool bRequestChangeInputLan);  //!< SSID動的切換-強制切り替え

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_SetProjectionMode(int nProjectorID, int nMode);  //!< モード設定

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_IsWebRTCMode(int nProjectorID);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_GetWebRTCEncodeMethod(int nProjectorID);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_SetUserMode(int nUserMode, string strPassword);

        /// <summary>
        /// The user info struct goes by ref, so the native side receives a pointer to a marshalled
        /// copy.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_SetProjectionModeOtherUser(ref MppApiUserInfo.USER_INFO info, int nProjectorID, int nMode);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_DisConnectProjectorOtherUser(ref MppApiUserInfo.USER_INFO info);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_RequestDisplayKeyword(int nProjectorID);

        /// <summary>
        /// The optional defaults are applied by the C# compiler at each call site, so omitted flags
        /// are false and both sizes are 0. The Booleans marshal as 4-byte BOOLs, and the uints as
        /// 32-bit unsigned values.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static int MppApi_SetDeliverySetting(int nCommand, Boolean bEnableWirte = false, Boolean bEnableSave = false, Boolean bEnableChangeUI = false, uint usWhitePaperWidth = 0, uint usWhitePaperHeight = 0); //!< 配信設定

        /// <summary>
        /// Private overload that takes a raw pointer and element count. Callers go through the
        /// public int[] overload below, which builds that pointer.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private extern static bool MppApi_SetThumbnailSetting(System.IntPtr arr, int length, int unWidth, int unHeight);

        /// <summary>
        /// Passes the window handle as a pointer-sized value.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_SetMainWnd(IntPtr handle);  //!< ウインドハンドルの設定

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_SetRequestClientScreenLokStatus(bool bStart);  //!< ＰＣの画面ロック中かを設定する

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_DeleteNetworkSetting(ref MPP_API_DEL_NETWORK_SETTING_INFO stInfo);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_FixedUseReconnectMode();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static Int32 MppApi_GetConnectStatus();

        /// <summary>
        /// Protected because it needs a caller-supplied StringBuilder and a size. The public
        /// parameterless MppApi_GetModeratorPassword below wraps it.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected extern static void MppApi_GetModeratorPassword(StringBuilder sbPassword, Int32 nTextSize);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_IsCommandShowOption();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static Boolean MppApi_IsEasy();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static Boolean MppApi_IsEnd();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_IsRegisterNetworkSetting(ref MPP_API_CHK_NETWORK_SETTING_INFO stInfo);

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static Boolean MppApi_IsSupportThumbnailTransfer();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static Boolean MppApi_IsSupportDeliveryImage();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static Boolean MppApi_IsSupportScreenLock();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_IsUsbKeyAlreadyConnect();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static bool MppApi_IsUseUsbKey();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_ResetConnectFlg();

        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_SetUsbKeyDevArrval();

        /// <summary>
        /// Allocates CoTaskMem sized as 4 bytes per element; a 3-element array gets 12 bytes. A
        /// null array throws on arr.Length before anything is allocated.
        /// </summary>
        public static bool MppApi_SetThumbnailSetting(int[] arr, int unWidth, int unHeight)
        {
            // メモリ確保
            IntPtr p = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * arr.Length);
            // Copies every element into the unmanaged block so the native side receives a
            // contiguous int buffer rather than a managed array.
            Marshal.Copy(arr, 0, p, arr.Length);

            // The first trace line records only the element count. The second, built below,
            // records the values.
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "MppApi_SetThumbnailSetting() Length:" + arr.Length.ToString());
            string mess = "";
                // Appends each value followed by ", ". The array {10, 20} produces "10, 20, ",
                // trailing separator included.
                for (int i = 0; i < arr.Length; i++)
            {
                mess += arr[i].ToString();
                mess += ", ";
            }
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "MppApi_SetThumbnailSetting() " + mess);
            // サムネイル設定
            bool bRet = MppApi_SetThumbnailSetting(p, arr.Length, unWidth, unHeight);
            // 開放
            Marshal.FreeCoTaskMem(p);
            // The block was freed just before this return, so the native side can use the pointer
            // only during the MppApi_SetThumbnailSetting call itself.
            return bRet;
        }

        /// <summary>
        /// Passes the drive value through as a plain int.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_SetUsbKeyDrive(int nUsbKeyDrive);

        /// <summary>
        /// The flag is marshalled as a 4-byte BOOL argument.
        /// </summary>
        [DllImport("PELNETOCore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public extern static void MppApi_SetHybridUsbKeyMode(bool bHybridUsbKeyMode);

        /// <summary>
        /// Reads into the shared MppApi.stringBuilder with a capacity argument of BUFF_SIZE_STRING characters,
        /// so the result is whatever the native side wrote up to that size. Concurrent callers
        /// share that one buffer.
        /// </summary>
        public static string MppApi_GetModeratorPassword()
        {
            // The BUFF_SIZE_STRING passed here is only a size hint to the native side; the StringBuilder's
            // real capacity is set wherever MppApi.stringBuilder is created.
            MppApi_GetModeratorPassword(MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING);

            // ToString creates a new string from the builder's current contents, so the returned
            // value does not change if a later call refills the shared builder.
            return MppApi.stringBuilder.ToString();
        }
    }
}
