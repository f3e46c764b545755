/*
 * Wraps a native core library for a WPF front end: P/Invoke imports, the structs and enums whose
 * layout and numbering must match the native side, and managed helpers built on them. Every native
 * call that returns text writes into the one static StringBuilder, and each string wrapper copies
 * it out with ToString before returning, so each such call overwrites the previous result.
 * Initialize must run first: it registers a managed callback, and the core later calls back
 * through it with a CALLBACK_DLL_INFO whose nMsg is an _e_CallbackMsg value. The Show*Message
 * methods ask the core for localized title and text, show a WPF MessageBox, and turn the button
 * pressed into an _e_MessageBoxResult integer for the core.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows;

namespace PELNETO.Model
{
    /// <summary>
    /// All fields, properties and methods here are static. Creating an instance adds only the
    /// finalizer, which calls UnInitialize when that instance is collected.
    /// </summary>
    public class MppApi
    {
        /* EMPback Canonicalized call time-out 2020.07.28 ADD START */
        public const string DLL_NAME_MPP_CORE = "PELNETOCore.dll";
        /* EMPback Canonicalized call time-out 2020.07.28 ADD END */
        public const Int32 BUFF_SIZE_STRING = 1024;

        // NOTE: 列挙型_connect_modeのバリューを固定化するため、C++に依存した列挙体の設定は行わない
        public const int CONNECT_MODE_WLAN_EASY = 0;
        public const int CONNECT_MODE_STANDARD = 1;
        public const int CONNECT_MODE_USB_KEY = 2;

        // defined <Commdlg.h>
        public const int OFN_HIDEREADONLY = 0x00000004;
        /// <summary>
        /// These Win32 OFN_ values are single-bit masks and combine with bitwise OR. For example,
        /// OFN_HIDEREADONLY | OFN_FILEMUSTEXIST = 0x1004. A combined value travels as a plain int,
        /// which is the type of the nFlags parameter of MppApi_ShowFileDialog.
        /// </summary>
        public const int OFN_FILEMUSTEXIST = 0x00001000;
        public const int OFN_OVERWRITEPROMPT = 0x00000002;

        // ファイルアクセスエラー
        public const int FILE_ACCESS_ERROR_SUCCESS = 0;
        /// <summary>
        /// Zero is success and every failure code is negative, from -1 to -5, so a caller can test
        /// for failure with a less-than-zero check. No member of this class returns or tests these
        /// codes.
        /// </summary>
        public const int FILE_ACCESS_ERROR_DISK_FULL = -1;
        public const int FILE_ACCESS_ERROR_ACCESS_DENIED = -2;
        public const int FILE_ACCESS_ERROR_PATH_NOT_FOUND = -3;
        public const int FILE_ACCESS_FOLDER = -4;
        public const int FILE_ACCESS_ERROR_UNKNOWN = -5;

        // 共通変数
        public static StringBuilder stringBuilder = new StringBuilder(BUFF_SIZE_STRING);

        // C++側のDLL関数宣言
        // 初期化
        /* EMPback Canonicalized call time-out 2020.07.28 MOD START */
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /* EMPback Canonicalized call time-out 2020.07.28 MOD END */
        protected static extern bool MppApi_Initialize(PFUNC_CALLBACK_DLL callback, string[] args, int argsLength);
        /* EMPback Canonicalized call time-out 2020.07.28 MOD START */
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /* EMPback Canonicalized call time-out 2020.07.28 MOD END */
        protected static extern void MppApi_UnInitialize();

        // OSを64bit化(2021.1)で追加
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApi_GetOSVersion();

        /// <summary>
        /// Because of CharSet.Unicode, an import that takes a StringBuilder receives it as a
        /// writable UTF-16 buffer, and the text the native side writes is copied back into the
        /// builder. Where a size parameter exists, callers here pass BUFF_SIZE_STRING, the
        /// builder's capacity. By default, bool and Boolean marshal as a 4-byte Win32 BOOL, both in
        /// these signatures and in struct fields.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void MppApi_GetCmdLineFileName(StringBuilder sbFileName, int nTextSize);

        /// <summary>
        /// The struct travels by ref, so the native side reads the nButton and nIcon the caller set
        /// and writes the 1024-character inline title and text back into the caller's copy. The
        /// Int32 result is ignored by ShowMessage.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 MppApi_GetShowMessage(ref MESSAGE_BOX_INFO stInfo, int nMsgCode, bool bMutexCheckTitle, int nDetailError);

        /// <summary>
        /// Returns through three ref outputs: the message struct, pbEnd and pbIsNonShow.
        /// ShowEngineErrorMessage uses it to decide whether to show a box. GetEngineErrorCode uses
        /// it only to obtain the text.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 MppApi_GetShowEngineErrorMessage(ref MESSAGE_BOX_INFO stInfo, int nErrCode, ref bool pbEnd, int nDetailError, ref bool pbIsNonShow);
        /// <summary>
        /// Numeric variant of the format request: nNum is passed by value alongside the format
        /// code, and the resulting text comes back in the struct.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 MppApi_GetShowFormatMessageNumber(ref MESSAGE_BOX_INFO stInfo, int nMsgFormatCode, int nNum, bool bMutexCheckTitle);
        /// <summary>
        /// String variant of the format request: lpszStr1 is marshalled as a UTF-16 string, and the
        /// result is filled into the struct the same way.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 MppApi_GetShowFormatMessage(ref MESSAGE_BOX_INFO stInfo, int nMsgFormatCode, string lpszStr1, bool bMutexCheckTitle);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_IsDebugUI();
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_IsDebugUI2();

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_Exit(Boolean bNowShutdown);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void MppApi_GetWindowTitle(StringBuilder sbTitle);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetShowDlgPassPhraseFlg();

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_EditWlanPwSettingFile();
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_DeleteAllWlanPwSettingFile();
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern Boolean MppApi_SavePassPhraseProfileUser();
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern Boolean MppApi_LoadPassPhraseProfileUser();

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern Boolean MppApi_ChkWLANPower();

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_StartupViewer();
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_ExitViewer();

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 MppApi_CloseMessageBox(IntPtr handle);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_GetDefNameFolder(StringBuilder sbName, int nTextSize);
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_GetDefNameProjector(StringBuilder sbName, int nTextSize);

        /// <summary>
        /// Returns its main result as a BOOL and a second flag through pbIsUpdate, which the native
        /// side writes into the caller's variable.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern Boolean MppApi_InitUsbKeyInfo(ref Boolean pbIsUpdate);

        /// <summary>
        /// The enum argument is marshalled as its int value. strDefault goes in as input, and the
        /// selected path comes back through sbOutput, limited to nTextSize characters. The public
        /// overload further down, with the same name, is the entry point for callers.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern Boolean MppApi_ShowFileDialog(eShowFileDialogKind eShowKind, bool bOpenFile, int nFlags, string strDefault, StringBuilder sbOutput, int nTextSize);

        /// <summary>
        /// Receives one preformatted line. UI_TRACE builds that line from the log type, the level
        /// and the text.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void MppApi_UI_TRACE(string log);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApiTool_IsIP(string lpszParam);
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void MppApiTool_IPAddrCorrect(string input, StringBuilder sbOutput, int nTextSize);
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApiTool_GetDeliveryFileCount(string strTargetFolderPath);
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApiTool_CorrectionShareProfile(string strPath);
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApiTool_CreateFolder(string strPath);

        /// <summary>
        /// nStart and nEnd are passed by ref, so the native side can read and replace both. The
        /// normalized text is returned through sbOutput.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void MppApiTool_NormalizationNodeName(string strNowText, StringBuilder sbOutput, int nTextSize, ref int nStart, ref int nEnd);

        /// <summary>
        /// This and the four position imports after it share one shape. x and y go by ref so the
        /// native side can replace them, while width and height go by value. The public wrappers of
        /// the same names scale width and height before calling.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void MppApiTool_CorretionPosition(ref int x, ref int y, int width, int height);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void MppApiTool_GetInitializeToolBarPosition(ref int x, ref int y, int width, int height);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void MppApiTool_GetInitializeCenterPosition(ref int x, ref int y, int width, int height);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void MppApiTool_CorretionPositionForChangeToolBarMode(ref int x, ref int y, int width, int height);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void MppApiTool_GetInitializeRightBottomPosition(ref int x, ref int y, int width, int height);

        /// <summary>
        /// Unlike the position getters, this import is public and is not wrapped, so no DPI scaling
        /// is applied to its arguments in this class.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApiTool_SetToolBarPosition(int x, int y, int width, int height);

        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_OpenDeliverySavefolder();

        /// <summary>
        /// Its result, through the MppApi_GetModulePath wrapper, is the prefix that
        /// ShowHyperLinkPrivacyStatement and ShowLicenseFile put in front of their file names.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void MppApi_GetModulePath(StringBuilder sbPath);
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetUseTestServerFlg();
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_IsProxySetting();
        /// <summary>
        /// Each proxy string getter writes into the shared builder without a size argument. The
        /// public wrappers near the end of the class copy the text out.
        /// </summary>
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void MppApi_GetProxy(StringBuilder sbProxy);
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApi_GetProxyPort();
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void MppApi_GetProxyUserName(StringBuilder sbUserName);
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void MppApi_GetProxyPassword(StringBuilder sbPassword);

        /* EMPback 2022.12.27 ADD START */
        [DllImport(DLL_NAME_MPP_CORE, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetShowWebRTCSettingFlg();
        /* EMPback 2022.12.27 ADD END */

        // 共通関数
        public static string MppApi_GetCmdLineFileName()
        {
            // The result is copied out at once because the next wrapper call reuses the same
            // builder. Nothing here serializes access to the builder, so two of these wrappers
            // must not run at the same time on different threads.
            MppApi_GetCmdLineFileName(stringBuilder, BUFF_SIZE_STRING);
            return stringBuilder.ToString();
        }

        public static string MppApi_GetWindowTitle()
        {
            // Unlike the wrappers that pass BUFF_SIZE_STRING, this one passes only the builder, so
            // the import receives no length argument.
            MppApi_GetWindowTitle(stringBuilder);
            return stringBuilder.ToString();
        }

        public static string MppApi_GetDefNameFolder()
        {
            MppApi_GetDefNameFolder(stringBuilder, BUFF_SIZE_STRING);
            return stringBuilder.ToString();
        }

        public static string MppApi_GetDefNameProjector()
        {
            MppApi_GetDefNameProjector(stringBuilder, BUFF_SIZE_STRING);
            return stringBuilder.ToString();
        }

        public static bool MppApi_ShowFileDialog(eShowFileDialogKind eShowKind, bool bOpenFile, int nFlags, ref string strFileName)
        {
            // The flag is cleared only while the modal dialog is up. It is then set back to true,
            // whatever its value was before the call.
            ChkAllowUsbKey = false;

            // strFileName goes in as the default entry. On success, the builder holds the path
            // that was chosen.
            bool bRes = MppApi_ShowFileDialog(eShowKind, bOpenFile, nFlags, strFileName, stringBuilder, BUFF_SIZE_STRING);
            if (bRes)
            {
                strFileName = stringBuilder.ToString();
            }
            else
            {
                // A cancelled or failed dialog clears the caller's string rather than keeping its
                // earlier value, so callers must check the bool result before using the name.
                strFileName = "";
            }

            ChkAllowUsbKey = true;

            return bRes;
        }

        public static void MppApiTool_IPAddrCorrect(ref string strText)
        {
            // The corrected address replaces the caller's string in place, through the shared
            // builder.
            MppApiTool_IPAddrCorrect(strText, stringBuilder, BUFF_SIZE_STRING);
            strText = stringBuilder.ToString();
        }

        public static void MppApiTool_NormalizationNodeName(string strNowText, ref string strOutput, ref int nStart, ref int nEnd)
        {
            // strOutput is replaced by the normalized text, while nStart and nEnd come back
            // holding whatever the native side wrote.
            MppApiTool_NormalizationNodeName(strNowText, stringBuilder, BUFF_SIZE_STRING, ref nStart, ref nEnd);
            strOutput = stringBuilder.ToString();
        }

        public static void MppApiTool_CorretionPosition(Window wndTarget, ref int x, ref int y, int width, int height)
        {
            // Only width and height are scaled. Each is divided by the window's ratio and the
            // fraction is truncated, while x and y pass through unchanged. For example, at ratio
            // 1.25 a width of 301 becomes (int)240.8 = 240, and at ratio 1.5 a height of 300
            // becomes 200.
            double dRatio = Common.Tools.GetDPIVirtualRatio(wndTarget);
            width = (int)(width / dRatio);
            height = (int)(height / dRatio);

            // Because x and y are ref in both signatures, the position the native side writes
            // lands directly in the caller's variables.
            MppApiTool_CorretionPosition(ref x, ref y, width, height);
        }

        public static void MppApiTool_GetInitializeToolBarPosition(Window wndTarget, ref int x, ref int y, int width, int height)
        {
            // Same scaling as MppApiTool_CorretionPosition. The scaled width and height are local
            // copies, so the caller's values are untouched and only x and y come back.
            double dRatio = Common.Tools.GetDPIVirtualRatio(wndTarget);
            width = (int)(width / dRatio);
            height = (int)(height / dRatio);

            MppApiTool_GetInitializeToolBarPosition(ref x, ref y, width, height);
        }

        public static void MppApiTool_GetInitializeCenterPosition(Window wndTarget, ref int x, ref int y, int width, int height)
        {
            // Same scaling and ref handling as the wrapper above, for the centered start position.
            double dRatio = Common.Tools.GetDPIVirtualRatio(wndTarget);
            width = (int)(width / dRatio);
            height = (int)(height / dRatio);

            MppApiTool_GetInitializeCenterPosition(ref x, ref y, width, height);
        }

        public static void MppApiTool_CorretionPositionForChangeToolBarMode(Window wndTarget, ref int x, ref int y, int width, int height)
        {
            // Same scaling and ref handling, for the position used when changing to toolbar mode.
            double dRatio = Common.Tools.GetDPIVirtualRatio(wndTarget);
            width = (int)(width / dRatio);
            height = (int)(height / dRatio);

            MppApiTool_CorretionPositionForChangeToolBarMode(ref x, ref y, width, height);
        }

        public static void MppApiTool_GetInitializeRightBottomPosition(Window wndTarget, ref int x, ref int y, int width, int height)
        {
            // Same scaling and ref handling, for the bottom-right start position.
            double dRatio = Common.Tools.GetDPIVirtualRatio(wndTarget);
            width = (int)(width / dRatio);
            height = (int)(height / dRatio);

            MppApiTool_GetInitializeRightBottomPosition(ref x, ref y, width, height);
        }

        /// <summary>
        /// SELECT_LANGUAGE is a struct, so the getter returns a copy. Writing
        /// SelectLanguage.bRtlFlg = true does not compile, so callers must assign a whole struct.
        /// The value read before any assignment is the default struct, whose bRtlFlg is false.
        /// </summary>
        public static SELECT_LANGUAGE SelectLanguage { set { selectLanguage = value; } get { return selectLanguage; } }
        /// <summary>
        /// Set to true only when the native Initialize succeeds. Nothing in this class reads it or
        /// resets it, including UnInitialize.
        /// </summary>
        private static bool engineInit = false;

        /// <summary>
        /// Keeps the delegate handed to native code reachable. A delegate marshalled as a function
        /// pointer can be garbage-collected once no managed reference to it remains, and a later
        /// native callback through that pointer would then fail.
        /// </summary>
        private static PFUNC_CALLBACK_DLL pFuncCallBackDll = null;
        /// <summary>
        /// Target that _CallBackDll forwards to. While it is null, every native callback gets 0
        /// back.
        /// </summary>
        private static PFUNC_CALLBACK_DLL pFuncCallBackApp = null;
        private static SELECT_LANGUAGE selectLanguage;
        /// <summary>
        /// True except while MppApi_ShowFileDialog or CustomMessageBox has a modal window open.
        /// Both set it back to true afterwards.
        /// </summary>
        private static bool chkAllowUsbKey = true;

        private static string statementFileName = "";
        /// <summary>
        /// Fixed name appended to the module path by ShowLicenseFile, unlike statementFileName,
        /// which callers can set.
        /// </summary>
        private static string licenseFileName = "Copyright.html";

        // C++側から構造体で値返却する場合のテンプレート構造体宣言
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct PASSPHRASE_INFO
        {
            /// <summary>
            /// ByValTStr with SizeConst 1024 puts an inline array of 1024 UTF-16 characters, 2048
            /// bytes, inside the struct. Longer strings are truncated so that a terminating null
            /// fits, which leaves at most 1023 characters.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string strPassPhrase;
            /// <summary>
            /// Marshals as a 4-byte BOOL, so the native struct must place a 4-byte field here for
            /// the layout to line up.
            /// </summary>
            public bool bRegPassPhrase;
        };

        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct DLG_PASSPHRASE_INFO
        {
            /// <summary>
            /// An enum field marshals as its int value, so the member order of ePassPhraseDlgMode
            /// must match the native numbering.
            /// </summary>
            public ePassPhraseDlgMode eDlgMode;
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string strSSID;
        };

        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct VERIFICATION_INFO
        {
            public int type;
        };

        public enum ePassPhraseDlgMode
        {
            /// <summary>
            /// Implicitly numbered by position: default is 0, user input is 1, re-input is 2.
            /// Inserting a member shifts the later values.
            /// </summary>
            e_dlg_mode_default,
            e_dlg_mode_user_input, // ユーザからのパスフレーズ入力
            e_dlg_mode_user_re_input, // ユーザからのパスフレーズ再入力
        }

        public enum eShowFileDialogKind
        {
            /// <summary>
            /// AddrBook is fixed at 0, Shortcut follows as 1 and ShareProfile as 2. The value
            /// reaches the native file dialog as an int.
            /// </summary>
            eShowFileDialogKind_AddrBook = 0,
            eShowFileDialogKind_Shortcut,
            eShowFileDialogKind_ShareProfile
        }

        public enum LOG_TYPE
        {
            /// <summary>
            /// UI_TRACE writes these members by name through ToString, not by number. Reordering
            /// them leaves the log text unchanged, but renaming one changes every line logged with
            /// it.
            /// </summary>
            LOG_TYPE_APPLICATION = 0,
            LOG_TYPE_WINDOW_MAIN,

            LOG_TYPE_SELECT_NIC,
            LOG_TYPE_PAGE_SEARCH_COMMON,
            LOG_TYPE_PAGE_SEARCH_NORMAL,
            LOG_TYPE_PAGE_SEARCH_AUTO,
            LOG_TYPE_PAGE_PROJECTION_TOOLBAR,
            LOG_TYPE_PAGE_PROJECTION_THUMBNAIL,
            LOG_TYPE_PAGE_PROJECTION_CONTROLUI,
            LOG_TYPE_ADDR_BOOK_INFO,
            LOG_TYPE_ADDR_BOOK_TREE_INFO,
            LOG_TYPE_PRJ_CTRL_VIEW_INFO,
            LOG_TYPE_PROJECTOR_LIST_INFO,
            LOG_TYPE_CONNECT_PROJECTOR_LIST_INFO,
            LOG_TYPE_THUMBNAIL_LIST_INFO,
            LOG_TYPE_USER_LIST_INFO,
            LOG_TYPE_PRJ_PAGE_COMMON_INFO,
            LOG_TYPE_CALLBACK_COMMON,
            LOG_TYPE_CALLBACK_SEARCH_NORMAL,
            LOG_TYPE_CALLBACK_SEARCH_AUTO,
            LOG_TYPE_CALLBACK_SEARCH_COMMON,
            LOG_TYPE_CALLBACK_SEARCH_PROJECTION,
            LOG_TYPE_OPTION_SETTING
        };

        public enum LOG_LEVEL
        {
            /// <summary>
            /// Like LOG_TYPE, a level appears in the trace line by its name. For example, the Show*
            /// methods log as LOG_LEVEL_TRACE.
            /// </summary>
            LOG_LEVEL_NOTHING = 0,
            LOG_LEVEL_ERROR,
            LOG_LEVEL_INFO,
            LOG_LEVEL_TRACE,
        };

        public enum _e_CallbackMsg
        {
            /// <summary>
            /// The first member is fixed at 0x8001, and each later one counts up by one. For
            /// example, WM_CHANGE_CONNECT_FLG is 0x8002 and WM_INPUT_PASSPHRASE, 14 places on, is
            /// 0x800F. Inserting, removing or reordering a member shifts every later value, so the
            /// native side must keep the same order.
            /// </summary>
            WM_SPLITTER_CTRL = 0x8001,             // コールバック関数から画面側に直接通知を行う箇所よりとってくるメッセージ番号
            WM_CHANGE_CONNECT_FLG,
            WM_UPDATE_LIST,
            WM_CLEAR_LIST,
            WM_ADD_TREE_DATA,
            WM_INPUT_KEYWORD,
            WM_INPUT_KEYWORD_ERROR,
            WM_CONNECT_END,
            WM_DISCONNECT_END,
            WM_SHOW_OPTION_DIALOG,
            WM_EXIT_APP,
            WM_EXIT_APP2,
            WM_SEARCH_ERROR,
            WM_MODERATOR_SUPPORT_PJ_ERROR,
            WM_INPUT_PASSPHRASE,
            WM_CHECK_OCCUPIED,
            WM_KEYWORD_ERROR,
            WM_SHOW_ERRORMSG,
            WM_SHOW_MSG_SOFTAP_NON_SUPPORT_OS,
            WM_NOTIFY_USB_KEY_STATUS,
            WM_DISCONNECT_USB_KEY,
            WM_CANCEL_USB_KEY,
            WM_USB_KEY_CONNECT,
            WM_USB_KEY_MODE_EASY_INIT,
            WM_SHOW_MSG,
            WM_CONNECT_ERROR,
            WM_RESOLUTION_CHANGE,
            WM_UPDATE_MULTI_LAYOUT,
            WM_UPDATE_LAYOUT,
            WM_UPDATE_USER_LIST,
            WM_CHANGE_AUDIO_DRIVER,
            WM_CONTROLPAD_END,
            WM_RETRY_CONNECT,
            WM_CHECK_MODERATION_MODE,
            WM_UPDATE_PROJECTION_CONFIGURATION,
            WM_NOTIFY_DISCONNECT_MYSELFONLY,
            WM_UPDATE_THUMBNAIL,
            WM_RESIZE_THUMBNAIL_WINDOW,
            WM_NOTIFY_THUMBNAIL_STATUS_ERR,
            WM_UPDATE_DELIVERY,
            WM_NOTIFY_DELIVERY_STATUS_START,
            WM_NOTIFY_DELIVERY_STATUS_END,
            WM_NOTIFY_DELIVERY_STATUS_ERR,
            WM_SHOW_ERROR_MSG,
            WM_UPDATE_DELIVERY_SAVE_ERR,
            WM_UPDATE_DELIVERY_IMAGE,
            WM_SCREEN_LOCK_STATUS,
            WM_FORWARD_CONNECTING_WND,
            WM_MGR_SEARCH_UPDATE,
            WM_MGR_SEARCH_END,
            WM_MGR_CONNECT_END,
            WM_MGR_CONNECTING_END,
            WM_MGR_CONNECTING_END2,
            WM_MGR_SHOW_OPTION_DIALOG_END,
            WM_MGR_ENGINE_ERT_INFO,
            WM_MGR_EXIT_APP,
            WM_MGR_DISCONNECT_END1,
            WM_MGR_DISCONNECT_END2,
            WM_MGR_CONNECT_END2,
            WM_MGR_CONNECTING_END1,
            WM_MSG_HTTP_FILE_ACCESS_NOTFY,
            WM_MGR_CANCEL_USB_KEY,
            WM_MGR_WAIT_USB_KEY,
            WM_CHANGE_APP_BAR,
            WM_SHOW_MESSAGE,
            WM_SHOW_ENGINE_ERROR_MESSAGE,
            WM_SHOW_FORMAT_MESSAGE_NUMBER,
            WM_SHOW_DIALOG_MODE_SELECT,
            WM_SHOW_DIALOG_NIC_SELECT,
            WM_SHOW_MODELESS_DIALOG_INITIALIZE,
            WM_CLOSE_MODELESS_DIALOG_INITIALIZE,
            WM_SHOW_DIALOG_VERIFICATION,
            WM_COPY_DATA_SHORTCUT_FILE,
            WM_COPY_DATA_USBKEY,
            WM_NOTIFY_LANGUAGE,
            WM_QUERY_END_SESSION,
            WM_DM_USER_ADD,               // ユーザ追加通知
            WM_DM_USER_DISCON,          // ユーザ切断通知
            WM_DM_USER_DEL,                // ユーザ削除通知
            WM_SHOW_DIALOG_DRM_READ_USAGE_RIGHTS,
            WM_SHOW_DIALOG_DRM_PRINT_USAGE_RIGHTS,
            WM_CONNECT_DISCONNECT_REQUEST,
            WM_CONNECT_CONNECT_START,
            WM_CONNECT_AUTHENTICATION_START,
            WM_CONNECT_AUTHENTICATION_OK,
            WM_CONNECT_AUTHENTICATION_ERROR,
            WM_CONNECT_AUTHENTICATION_PASSPHRASE_INPUT,
            WM_CONNECT_AUTHENTICATION_PASSPHRASE_RE_INPUT,
            WM_CONNECT_AUTHENTICATION_PASSPHRASE_SETUP,
            WM_CONNECT_RECOVER_REQUEST,
            WM_CONNECT_RECOVER_REQUEST_SETUP,
            WM_CONNECT_HOLE_PUNCHING_USED_PORT_CHANGE,
            WM_PMP_FATAL_EVENT,
            WM_PMP_ERROR_EVENT,
            WM_PMP_WARNING_EVENT,
            WM_CONNECT_ERROR_RETRY,
            WM_DISCONNECT_COMMAND,
            WM_INITED,
            WM_ACCEPT_OK,
            WM_ACCEPT_NG,
            WM_INIT_OK,
            WM_INIT_NG,
            WM_PJ_CONNECT_REQUEST,
            WM_RELEASE_DMA,
            WM_RELEASE_PROJECTION,
            WM_RESET_PRJ_SIZE,
            WM_MODERATOR_PLAY_REQUEST,
            WM_MODERATOR_START_FILE,
            WM_MODERATOR_END_FILE,
            WM_MODERATOR_RELEASE_REQUEST,
            WM_SEARCH_DEVICE_OK,
            WM_SEARCH_DEVICE_NG,
            WM_MODERATOR_OPEN_FILE_END,
            WM_MODERATOR_EVENTLOG_WRITE_END,
            WM_CONNECT_ERROR_END,
        };

        // 探索画面のcaseラベル用 (_e_CallbackMsg の番号)
        public const int WM_INPUT_PASSPHRASE = (int)_e_CallbackMsg.WM_INPUT_PASSPHRASE;
        /// <summary>
        /// These constants repeat enum values as int, so a switch on CALLBACK_DLL_INFO.nMsg can use
        /// them as case labels without casts. They follow the enum automatically. For example,
        /// WM_CONNECT_ERROR, 25 places after the first member, is 0x801A.
        /// </summary>
        public const int WM_CONNECT_ERROR = (int)_e_CallbackMsg.WM_CONNECT_ERROR;
        public const int WM_CHANGE_AUDIO_DRIVER = (int)_e_CallbackMsg.WM_CHANGE_AUDIO_DRIVER;
        public const int WM_MODERATOR_SUPPORT_PJ_ERROR = (int)_e_CallbackMsg.WM_MODERATOR_SUPPORT_PJ_ERROR;
        public const int WM_SHOW_MESSAGE = (int)_e_CallbackMsg.WM_SHOW_MESSAGE;
        public const int WM_SHOW_ENGINE_ERROR_MESSAGE = (int)_e_CallbackMsg.WM_SHOW_ENGINE_ERROR_MESSAGE;
        public const int WM_SHOW_FORMAT_MESSAGE_NUMBER = (int)_e_CallbackMsg.WM_SHOW_FORMAT_MESSAGE_NUMBER;
        public const int WM_SHOW_DIALOG_NIC_SELECT = (int)_e_CallbackMsg.WM_SHOW_DIALOG_NIC_SELECT;
        public const int WM_CONNECT_DISCONNECT_REQUEST = (int)_e_CallbackMsg.WM_CONNECT_DISCONNECT_REQUEST;
        public const int WM_CONNECT_CONNECT_START = (int)_e_CallbackMsg.WM_CONNECT_CONNECT_START;
        public const int WM_CONNECT_AUTHENTICATION_START = (int)_e_CallbackMsg.WM_CONNECT_AUTHENTICATION_START;
        public const int WM_CONNECT_AUTHENTICATION_OK = (int)_e_CallbackMsg.WM_CONNECT_AUTHENTICATION_OK;
        public const int WM_CONNECT_AUTHENTICATION_ERROR = (int)_e_CallbackMsg.WM_CONNECT_AUTHENTICATION_ERROR;
        public const int WM_CONNECT_AUTHENTICATION_PASSPHRASE_INPUT = (int)_e_CallbackMsg.WM_CONNECT_AUTHENTICATION_PASSPHRASE_INPUT;
        public const int WM_CONNECT_AUTHENTICATION_PASSPHRASE_RE_INPUT = (int)_e_CallbackMsg.WM_CONNECT_AUTHENTICATION_PASSPHRASE_RE_INPUT;
        public const int WM_CONNECT_AUTHENTICATION_PASSPHRASE_SETUP = (int)_e_CallbackMsg.WM_CONNECT_AUTHENTICATION_PASSPHRASE_SETUP;
        public const int WM_CONNECT_RECOVER_REQUEST = (int)_e_CallbackMsg.WM_CONNECT_RECOVER_REQUEST;
        public const int WM_CONNECT_RECOVER_REQUEST_SETUP = (int)_e_CallbackMsg.WM_CONNECT_RECOVER_REQUEST_SETUP;
        public const int WM_CONNECT_HOLE_PUNCHING_USED_PORT_CHANGE = (int)_e_CallbackMsg.WM_CONNECT_HOLE_PUNCHING_USED_PORT_CHANGE;
        public const int WM_PMP_FATAL_EVENT = (int)_e_CallbackMsg.WM_PMP_FATAL_EVENT;
        public const int WM_PMP_ERROR_EVENT = (int)_e_CallbackMsg.WM_PMP_ERROR_EVENT;
        public const int WM_PMP_WARNING_EVENT = (int)_e_CallbackMsg.WM_PMP_WARNING_EVENT;
        public const int WM_CONNECT_ERROR_RETRY = (int)_e_CallbackMsg.WM_CONNECT_ERROR_RETRY;
        public const int WM_DISCONNECT_COMMAND = (int)_e_CallbackMsg.WM_DISCONNECT_COMMAND;
        public const int WM_INITED = (int)_e_CallbackMsg.WM_INITED;
        public const int WM_ACCEPT_OK = (int)_e_CallbackMsg.WM_ACCEPT_OK;
        public const int WM_ACCEPT_NG = (int)_e_CallbackMsg.WM_ACCEPT_NG;
        public const int WM_INIT_OK = (int)_e_CallbackMsg.WM_INIT_OK;
        public const int WM_INIT_NG = (int)_e_CallbackMsg.WM_INIT_NG;
        public const int WM_PJ_CONNECT_REQUEST = (int)_e_CallbackMsg.WM_PJ_CONNECT_REQUEST;
        public const int WM_RELEASE_DMA = (int)_e_CallbackMsg.WM_RELEASE_DMA;
        public const int WM_RELEASE_PROJECTION = (int)_e_CallbackMsg.WM_RELEASE_PROJECTION;
        public const int WM_RESET_PRJ_SIZE = (int)_e_CallbackMsg.WM_RESET_PRJ_SIZE;
        public const int WM_MODERATOR_PLAY_REQUEST = (int)_e_CallbackMsg.WM_MODERATOR_PLAY_REQUEST;
        public const int WM_MODERATOR_START_FILE = (int)_e_CallbackMsg.WM_MODERATOR_START_FILE;
        public const int WM_MODERATOR_END_FILE = (int)_e_CallbackMsg.WM_MODERATOR_END_FILE;
        public const int WM_MODERATOR_RELEASE_REQUEST = (int)_e_CallbackMsg.WM_MODERATOR_RELEASE_REQUEST;
        public const int WM_SEARCH_DEVICE_OK = (int)_e_CallbackMsg.WM_SEARCH_DEVICE_OK;
        public const int WM_SEARCH_DEVICE_NG = (int)_e_CallbackMsg.WM_SEARCH_DEVICE_NG;
        public const int WM_MODERATOR_OPEN_FILE_END = (int)_e_CallbackMsg.WM_MODERATOR_OPEN_FILE_END;
        public const int WM_MODERATOR_EVENTLOG_WRITE_END = (int)_e_CallbackMsg.WM_MODERATOR_EVENTLOG_WRITE_END;
        public const int WM_CONNECT_ERROR_END = (int)_e_CallbackMsg.WM_CONNECT_ERROR_END;

        // エンジンへ返す結果 (_e_MessageBoxResult と同じ値)
        public const int OK = (int)_e_MessageBoxResult._e_MessageBoxResultOK;
        /// <summary>
        /// OK is 0 and CANCEL is 1. OK is also what ShowMessage and ShowEngineErrorMessage return
        /// when they show no box.
        /// </summary>
        public const int CANCEL = (int)_e_MessageBoxResult._e_MessageBoxResultCancel;

        // ShowMessage のメッセージ番号
        public class LZDmsgID
        {
            public const int LZD_ERR_LOST_VIDEO_CONTENTS = 620;
        }

        public enum _e_MessageType
        {
            _MESSAGE_COMMENT_UNAVAILABLE = 621,
            _MESSAGE_COMMENT_LIMIT_OVER = 622,
        };

        public enum _e_MessageBoxButton
        {
            /// <summary>
            /// ShowMessageCore maps only OK, OKCancel and YesNo. StartCancel (3), Agree (4) and any
            /// unknown number fall to its default case and show a plain OK button.
            /// </summary>
            _e_MessageBoxButtonOK = 0,				// OK または 閉じる ボタン
            _e_MessageBoxButtonOKCancel,				// OK , Cancel ボタン
            _e_MessageBoxButtonYesNo,					// はい , いいえ ボタン
            _e_MessageBoxButtonStartCancel,                       // start , cancel ボタン
            _e_MessageBoxButtonAgree,                                              // Agree ボタン
        };

        public enum _e_MessageBoxIcon
        {
            /// <summary>
            /// Pairs of names share a value: Warning and Exclamation are both 1, and Stop and Error
            /// are both 2. A C# switch may list only one case per value, so ShowMessageCore tests
            /// Exclamation and Stop. 0 and unknown numbers leave the box without an icon.
            /// </summary>
            _e_MessageBoxIconNon = 0,				// なし
            _e_MessageBoxIconWarning = 1,				// 警告 (Exclamation)
            _e_MessageBoxIconExclamation = 1,			// 警告 (Exclamation)
            _e_MessageBoxIconStop = 2,					// 警告 (Stop)
            _e_MessageBoxIconError = 2,					// 警告 (Stop)
            _e_MessageBoxIconInformation = 3,			// 情報 (Information)
            _e_MessageBoxIconQuestion = 4,				// 情報 (Question)
        };

        // メッセージ結果(IDOK/IDCANCEL/IDYES/IDNO)
        public enum _e_MessageBoxResult
        {
            /// <summary>
            /// The integers the core receives from CustomMessageBox: OK 0, Cancel 1, Yes 2, No 3.
            /// </summary>
            _e_MessageBoxResultOK = 0,				// OK
            _e_MessageBoxResultCancel,				// Cancel
            _e_MessageBoxResultYes,					// はい
            _e_MessageBoxResultNo,					// いいえ
        };

        public enum _e_DeliveryCommand
        {
            /// <summary>
            /// Numbered from 0 by position, up to ReceivedData at 8. Nothing in this class uses
            /// these values.
            /// </summary>
            e_DeliveryCommand_RequestDelivery = 0,
            e_DeliveryCommand_DeliveryWhitePaper,
            e_DeliveryCommand_ChangePermission,
            e_DeliveryCommand_FinishDelivery,
            e_DeliveryCommand_DeliveryModeUnicast,
            e_DeliveryCommand_DeliveryModeMulticast,
            e_DeliveryCommand_DeliveryEncryptionModeEnable,
            e_DeliveryCommand_DeliveryEncryptionModeDisable,
            e_DeliveryCommand_ReceivedData
        };
        //*****************************MSG-Encryption  START *****************************//
        public delegate Int32 PFUNC_CALLBACK_DLL(ref CALLBACK_DLL_INFO stCallBackInfo);
        /// <summary>
        /// nMsg carries an _e_CallbackMsg number. wParam and lParam are IntPtr, so they are 4 bytes
        /// in a 32-bit process and 8 in a 64-bit one, and the native struct needs pointer-sized
        /// fields in the same places. bWait marshals as a 4-byte BOOL.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct CALLBACK_DLL_INFO
        {
            public int nMsg;
            public IntPtr wParam;
            public IntPtr lParam;
            public bool bWait;	// データ返却まち有無
        };
        //*****************************MSG-Encryption  END *****************************//

        // NW種別
        public enum _e_network_type
        {
            /// <summary>
            /// Adhoc is fixed at 0 and infra follows as 1.
            /// </summary>
            _e_network_type_adhoc = 0,
            _e_network_type_infra
        };

        // セキュリティ種別
        public enum _e_security_type
        {
            /// <summary>
            /// Numbered 0 to 2 in declaration order.
            /// </summary>
            _e_security_type_non = 0,
            _e_security_type_wpa2aes_default,
            _e_security_type_wpa2aes_user
        };

        //******************************** USBK-Plus - Multi-Shortcut START ******************************//
        public enum _e_shortcut_Ret
        {
            /// <summary>
            /// Implicitly numbered from 0. e_ShortcutRetMax ends up as 11, which equals the number
            /// of members declared before it.
            /// </summary>
            e_ShortcutRetNoCopy,
            e_ShortcutRetSuccess,                         // スタートアップオプションを指定して、起動
            e_ShortcutRetFileError,                            // 指定のファイルが見つからない
            e_ShortcutRetFileFormatError,             // 起動オプションの形式間違い
            e_ShortcutShowOption,                   // 設定画面が表示中の為、接続しない
            e_ShortcutConnecting,                          // 接続動作中である為、接続しない
            e_ShortcutOtherMode,	                              // 別モードでの接続中の為、接続しない
            e_ShortcutSubWindow,                             // セカンダリウィンドウの場合、動作しない
            e_ShortcutUseUsbKey,

            e_ShortcutRunInitialize,
            e_ShortcutRunUSBKeyMode,                            //  USBキーモードが起動中のため、起動出来ない
            e_ShortcutRetMax
        };

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MPP_COPY_DATA_SHORTCUT_FILE        // Do not modify please.
        {
            /// <summary>
            /// The path is an inline buffer of BUFF_SIZE_STRING UTF-16 characters, so a path longer
            /// than 1023 characters is cut off when marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = BUFF_SIZE_STRING)]
            public string strFilePath;
        };
        //******************************** USBK-Plus - Multi-Shortcut END ********************************//

        //******************************** USBK-Plus - Power_Off START ***********************************//
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MPP_COPY_DATA_USB_KEY        // Do not modify please.
        {
            /// <summary>
            /// Both fields are 4 bytes: cDrive is an int, and the bool marshals as BOOL.
            /// </summary>
            public int cDrive;
            public bool bUsbKeyDevArrival;
        };
        //******************************** USBK-Plus - Power_Off END *************************************//

        //・・2016.10.19
        //コネクトメッセージ
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DIALOG_USB_KEY_CONNECT_ERROR_INFO
        {
            /// <summary>
            /// Three 4-byte fields in this order, with the Boolean marshalled as BOOL.
            /// </summary>
            public Int32 nMessageID;
            public Int32 nDetailError;
            public Boolean bCompulsionEnd;
        };

        //その他
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MESSAGE_BOX_INFO
        {
            //*****************************MSG-Parameter_change  START *****************************//
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string strTitle;

            /// <summary>
            /// Title and text are both 1024-character inline buffers. ShowMessage treats both being
            /// empty as "nothing to show", and GetEngineErrorCode parses the text.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string strText;
            //*****************************MSG-Parameter_change  END *****************************//

            public int nButton;
            /// <summary>
            /// The Show* wrappers set nButton and nIcon from their enum arguments before the native
            /// call, and ShowMessageCore reads them afterwards. Any value the native side writes
            /// here therefore decides the buttons and icon shown.
            /// </summary>
            public int nIcon;

            /// <summary>
            /// Not read by this class. Right-to-left layout in CustomMessageBox comes from
            /// selectLanguage.bRtlFlg instead.
            /// </summary>
            public Boolean bRTL;    //・・2016.9.20
            public Boolean bEnd;    //・・2016.10.18実は未使用(バージョン4.1)
        };

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct REQUEST_SHOW_MESSAGE_INFO
        {
            /// <summary>
            /// Holds the same set of values that ShowMessage takes as parameters. None of the
            /// REQUEST_* structs is used inside this class.
            /// </summary>
            public Int32 nMsgCode;
            public Int32 nButton;
            public Int32 nIcon;
            public Boolean bMutexCheckTitle;
            public Int32 nDetailError;
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct REQUEST_SHOW_ENGINE_ERROR_MESSAGE_INFO
        {
            public Int32 nErrCode;
            public Boolean bEnd;
            public Int32 nDetailError;
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct REQUEST_SHOW_FORMAT_MESSAGE_NUMBER_INFO
        {
            /// <summary>
            /// Carries the same values as the parameters of ShowFormatMessageNumber, with its
            /// number in nNum.
            /// </summary>
            public Int32 nMsgFormatCode;
            public Int32 nNum;
            public Int32 nButton;
            public Int32 nIcon;
            public Boolean bMutexCheckTitle;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MODE_SELECT_INFO
        {
            /// <summary>
            /// An int mode plus a BOOL check flag, laid out sequentially.
            /// </summary>
            public Int32 nMode;
            public Boolean bCheck;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SELECT_LANGUAGE
        {
            /// <summary>
            /// Inline 1024-character language name. The bRtlFlg that follows drives right-to-left
            /// options in CustomMessageBox and LanguageFlowDirection.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string strSelectLanguage;
            public Boolean bRtlFlg;
        }

        /// <summary>
        /// Public access to the flag that the file dialog and message box wrappers clear while they
        /// are open.
        /// </summary>
        public static bool ChkAllowUsbKey { get { return chkAllowUsbKey; } set { chkAllowUsbKey = value; } }

        /// <summary>
        /// Runs when any instance is collected and calls the native teardown. Static use of the
        /// class never creates an instance, so this finalizer does not run in that case.
        /// </summary>
        ~MppApi()
        {
            UnInitialize();
        }

        /// <summary>
        /// C++CallBack時の呼び出しメソッド
        /// </summary>
        /// <param name="stCallBackInfo"></param>
        /// <returns></returns>
        public static Int32 _CallBackDll(ref CALLBACK_DLL_INFO stCallBackInfo)
        {
            // The struct is passed on by ref, so the app callback works on the same struct
            // received here. Its return value goes back to the native caller unchanged.
            if (pFuncCallBackApp != null)
            {
                return pFuncCallBackApp(ref stCallBackInfo);
            }
            return 0;
        }

        /// <summary>
        /// Dll初期化処理
        /// </summary>
        /// <param name="pFuncCallBack"></param>
        /// <returns></returns>
        public static bool Initialize(PFUNC_CALLBACK_DLL pFuncCallBack, string[] args)
        {
            // コールバック関数登録
            pFuncCallBackApp = pFuncCallBack;
            // The static field keeps this delegate alive for as long as the native side may call
            // it. args must not be null, because args.Length is read for the native call.
            pFuncCallBackDll = new PFUNC_CALLBACK_DLL(_CallBackDll);

            // dll側の初期化
            bool bRes = MppApi_Initialize(pFuncCallBackDll, args, args.Length);
            if (bRes)
            {
                // Only a successful native initialization marks the engine as initialized.
                engineInit = true;
            }
            return bRes;
        }

        /// <summary>
        /// Dll終了処理
        /// </summary>
        public static void UnInitialize()
        {
            // The callback delegates stay referenced after this call, so a native callback
            // arriving during teardown still reaches _CallBackDll.
            MppApi_UnInitialize();
        }

        public static int ShowMessage(int nMsgCode, _e_MessageBoxButton button, _e_MessageBoxIcon icon, bool bMutexCheckTitle = false, int nDetailError = 0, Window owner = null)
        {
            // The request is logged before any native or UI work, so a code that later fails still
            // appears in the trace.
            UI_TRACE(LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, LOG_LEVEL.LOG_LEVEL_TRACE, "ShowMessage nMsgCode:" + nMsgCode.ToString());
            MESSAGE_BOX_INFO stInfo = new MESSAGE_BOX_INFO();

            // Button and icon are set before the native call so the core receives them in the
            // struct and may replace them.
            stInfo.nButton = (int)button;
            stInfo.nIcon = (int)icon;


            // Fills title and text for nMsgCode. The function's Int32 result is not checked, so
            // only the filled strings decide what happens next.
            MppApi_GetShowMessage(ref stInfo, nMsgCode, bMutexCheckTitle, nDetailError);

            // メッセージが設定されていない場合、バグ防止で処理結果を返しておく
            if (stInfo.strText.Length == 0 && stInfo.strTitle.Length == 0)
            {
                // When the core supplies neither text nor title, no box is shown and OK is
                // returned, so callers see it as an OK answer.
                return OK;
            }

            // UIDは、共通代理スレッドから呼ぶ仕様になっているため、そのままメッセージボックスを表示する
            return ShowMessageCore(owner, ref stInfo);
        }

        public static int ShowEngineErrorMessage(int nErrCode, ref bool pbEnd, int nDetailError = 0, Window owner = null)
        {
            // Traced the same way as ShowMessage, with the error code in place of the message
            // code.
            UI_TRACE(LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, LOG_LEVEL.LOG_LEVEL_TRACE, "ShowEngineErrorMessage nErrCode:" + nErrCode.ToString());
            MESSAGE_BOX_INFO stInfo = new MESSAGE_BOX_INFO();
            // Starts false, so the box is shown unless the native side sets this to true.
            bool pbIsNonShow = false;

            // pbEnd is written straight through to the caller's variable, so the caller gets it
            // whether or not a box is shown.
            MppApi_GetShowEngineErrorMessage(ref stInfo, nErrCode, ref pbEnd, nDetailError, ref pbIsNonShow);

            // Suppressed errors return OK, as an OK answer would.
            if (pbIsNonShow == false)
            {
                // nButton and nIcon are never set in this method and stay 0 unless the native side
                // writes them. A 0 in both shows an OK button with no icon.
                return ShowMessageCore(owner, ref stInfo);
            }
            return OK;
        }


        public static string GetEngineErrorCode(int nErrCode, ref bool pbEnd, int nDetailError = 0, Window owner = null)
        {
            // This only reads the message text for its code. No box is shown and owner is not
            // used.
            MESSAGE_BOX_INFO stInfo = new MESSAGE_BOX_INFO();
            bool pbIsNonShow = false;

            // Same native call as ShowEngineErrorMessage, so pbEnd is still written back to the
            // caller here.
            MppApi_GetShowEngineErrorMessage(ref stInfo, nErrCode, ref pbEnd, nDetailError, ref pbIsNonShow);
            string strCode = "";

            // The code is the text between the last '(' and the last ')'. For "Failed (42)",
            // closeBracket is 10 and openBracket is 7, so Substring(8, 2) returns "42".
            int closeBracket = stInfo.strText.LastIndexOf(')');
            // Both positions are searched independently across the whole text, so an earlier pair
            // of brackets is ignored when a later one exists.
            int openBracket = stInfo.strText.LastIndexOf('(');

            //取得できなかった場合は空文字を返す
            if (closeBracket < 0 || openBracket < 0)
            {
                strCode = "";
            }
            else
            {
                strCode = stInfo.strText.Substring(openBracket + 1, closeBracket - openBracket - 1);
            }

            return strCode;
        }

        public static int ShowFormatMessageNumber(int nMsgFormatCode, int nNum, _e_MessageBoxButton button, _e_MessageBoxIcon icon, bool bMutexCheckTitle = false, Window owner = null)
        {
            UI_TRACE(LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, LOG_LEVEL.LOG_LEVEL_TRACE, "ShowFormatMessageNumber nMsgFormatCode:" + nMsgFormatCode.ToString());
            // Unlike ShowMessage, this method does not check for empty text, so a box is shown
            // even when the core returns no title or text.
            MESSAGE_BOX_INFO stInfo = new MESSAGE_BOX_INFO();

            stInfo.nButton = (int)button;
            stInfo.nIcon = (int)icon;
            // nNum is passed by value for the core to place into the message named by
            // nMsgFormatCode.
            MppApi_GetShowFormatMessageNumber(ref stInfo, nMsgFormatCode, nNum, bMutexCheckTitle);

            return ShowMessageCore(owner, ref stInfo);
        }

        public static int ShowFormatMessage(int nMsgFormatCode, string lpszStr1, _e_MessageBoxButton button, _e_MessageBoxIcon icon, bool bMutexCheckTitle = false, Window owner = null)
        {
            UI_TRACE(LOG_TYPE.LOG_TYPE_CALLBACK_COMMON, LOG_LEVEL.LOG_LEVEL_TRACE, "ShowFormatMessage nMsgFormatCode:" + nMsgFormatCode.ToString());
            MESSAGE_BOX_INFO stInfo = new MESSAGE_BOX_INFO();
            stInfo.nButton = (int)button;
            stInfo.nIcon = (int)icon;
            // lpszStr1 is marshalled as UTF-16 text. As with the numeric variant, the box is
            // always shown.
            MppApi_GetShowFormatMessage(ref stInfo, nMsgFormatCode, lpszStr1, bMutexCheckTitle);

            return ShowMessageCore(owner, ref stInfo);
        }

        protected static int ShowMessageCore(Window owner, ref MESSAGE_BOX_INFO info)
        {
            // These defaults apply when a switch below matches nothing: an OK button and no icon.
            MessageBoxImage icon = MessageBoxImage.None;
            MessageBoxButton button = MessageBoxButton.OK;
            MessageBoxResult defaultResult = MessageBoxResult.None;

            // Only the first three _e_MessageBoxButton values have their own button set. Every
            // other number falls back to OK.
            switch (info.nButton)
            {
                case (int)_e_MessageBoxButton.   _e_MessageBoxButtonOK:				// OK または 閉じる ボタン
                    button = MessageBoxButton.OK;
                    break;
                case (int)_e_MessageBoxButton._e_MessageBoxButtonOKCancel:			// OK , Cancel ボタン
                    button = MessageBoxButton.OKCancel;
                    break;
                case (int)_e_MessageBoxButton._e_MessageBoxButtonYesNo:             // はい , いいえ ボタン
                    button = MessageBoxButton.YesNo;
                    break;
                default:
                    button = MessageBoxButton.OK;
                    break;
            }

            // There is no default branch, so 0 and any unknown number keep MessageBoxImage.None.
            switch (info.nIcon)
            {
                case (int)_e_MessageBoxIcon._e_MessageBoxIconExclamation:          // 警告 (Exclamation)
                    icon = MessageBoxImage.Exclamation;
                    break;
                case (int)_e_MessageBoxIcon._e_MessageBoxIconStop:					// 警告 (Stop)
                    // In WPF, Hand is the same image value as Stop and Error, and Asterisk below
                    // is the same as Information.
                    icon = MessageBoxImage.Hand;
                    break;
                case (int)_e_MessageBoxIcon._e_MessageBoxIconInformation:			// 情報 (Information)
                    icon = MessageBoxImage.Asterisk;
                    break;
                case (int)_e_MessageBoxIcon._e_MessageBoxIconQuestion:				// 情報 (Question)
                    icon = MessageBoxImage.Question;
                    break;
            }
            // The box's result comes back already converted to an _e_MessageBoxResult integer.
            return CustomMessageBox(owner, info.strText, info.strTitle, button, icon, defaultResult);
        }

        public static int ShowVersionMessage(Window owner = null)
        {
            // The text comes from the string table class and the title from the resources. Unlike
            // ShowMessageCore, this method sets OK as the default result.
            string strLabel = Model.Core.MppApiStringTable.MppApi_GetVersionInfoString();
            string strTitle = PELNETO.Properties.Resources.LZD_CAP_VERSION_INFO;
            MessageBoxButton nButton = MessageBoxButton.OK;
            MessageBoxImage nIcon = MessageBoxImage.None ;
            MessageBoxResult nDefButton = MessageBoxResult.OK;
            return CustomMessageBox(owner, strLabel, strTitle, nButton, nIcon, nDefButton);
        }

        public static int CustomMessageBox(Window owner, string strText, string strTitle, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            // Cleared for the life of the box and set to true again before returning.
            ChkAllowUsbKey = false;

            int nRet = 0;

            //・・20160913
            // デフォルトでは、MessageBoxOptions.None とする
            MessageBoxOptions nOptions = MessageBoxOptions.None;

            //UIDがNULL場合、メインウィンドウを使用する
            if (owner == null)
            {
                // MainWindow can itself still be null, for example before a main window exists. In
                // that case the owner-less overload below is used.
                owner = Application.Current.MainWindow;
            }

            //・・2016.9.13. バグ： 「はい」ボタンと「いいえ」ボタンを逆順で表示する
            if (selectLanguage.bRtlFlg)
            {
                    // Right alignment and right-to-left reading are combined as flags, and are
                    // applied only when the selected language's bRtlFlg is true.
                    nOptions = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }

            MessageBoxResult nMessageResult;

            if (owner != null)
            {
                // The owner is brought to the foreground first, then the box is shown modal to it.
                PELNETO.Common.Tools.SetForegroundWindow(owner);
                nMessageResult = MessageBox.Show(owner,
                                                    strText,
                                                    strTitle,
                                                    button,
                                                    icon,
                                                    defaultResult,
                                                    nOptions);	//・・2016.9.13
            }
            else
            {
                // Same call without an owner. All other arguments and options are identical.
                nMessageResult = MessageBox.Show(strText,
                                                    strTitle,
                                                    button,
                                                    icon,
                                                    defaultResult,
                                                    nOptions);	//・・2016.9.13
            }


            // dllに値を返却する
            switch (nMessageResult)
            {
                // Converts the box result into the core's numbering. For example, in a YesNo box
                // Yes gives 2 and No gives 3. OK, and any result not listed, gives 0.
                case MessageBoxResult.Cancel:
                    nRet = (int)MppApi._e_MessageBoxResult._e_MessageBoxResultCancel;
                    break;
                case MessageBoxResult.Yes:
                    nRet = (int)MppApi._e_MessageBoxResult._e_MessageBoxResultYes;
                    break;
                case MessageBoxResult.No:
                    nRet = (int)MppApi._e_MessageBoxResult._e_MessageBoxResultNo;
                    break;
                case MessageBoxResult.OK:
                default:
                    nRet = (int)MppApi._e_MessageBoxResult._e_MessageBoxResultOK;
                    break;
            }

            // Always set to true here, not to the value the flag had on entry.
            ChkAllowUsbKey = true;
            return nRet;
        }

        public static string MppApi_GetModulePath()
        {
            // Uses the shared builder like the other string getters, so the returned copy is the
            // only lasting one.
            MppApi_GetModulePath(stringBuilder);
            return stringBuilder.ToString();
        }

        public static void UI_TRACE(LOG_TYPE type, LOG_LEVEL level, string strLog)
        {
            // Builds "type, level, text" from the enum names. For example,
            // LOG_TYPE_CALLBACK_COMMON, LOG_LEVEL_TRACE and "x" give "LOG_TYPE_CALLBACK_COMMON,
            // LOG_LEVEL_TRACE, x".
            MppApi_UI_TRACE((type.ToString() + ", " + level.ToString() + ", " + strLog));
        }

        public static FlowDirection LanguageFlowDirection()
        {
            // Reads bRtlFlg through the property copy. Until a language has been assigned, the
            // flag is false and the result is LeftToRight.
            if (SelectLanguage.bRtlFlg)
            {
                return FlowDirection.RightToLeft;
            }

            return FlowDirection.LeftToRight;
        }

        /// <summary>
        /// Stored as given, with no checks. ShowHyperLinkPrivacyStatement appends it directly to
        /// the module path.
        /// </summary>
        public static string StatementFileName { set { statementFileName = value; } get { return statementFileName; } }

        public static void ShowHyperLinkPrivacyStatement()
        {
            // The module path and the file name are joined as they are, without adding a
            // separator. The file is opened with its default handler through the shell.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(MppApi_GetModulePath() + statementFileName) { UseShellExecute = true });
        }
        public static void ShowLicenseFile()
        {
            // Joined the same way as the privacy statement, so the module path needs its trailing
            // separator for the result to name a file inside that folder.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(MppApi_GetModulePath() + licenseFileName) { UseShellExecute = true });
        }

        public static string MppApi_GetProxy()
        {
            // Each proxy getter overwrites the shared builder, so the host, user name and password
            // must each be copied out before the next one is fetched.
            MppApi_GetProxy(stringBuilder);
            return stringBuilder.ToString();
        }
        public static string MppApi_GetProxyUserName()
        {
            MppApi_GetProxyUserName(stringBuilder);
            return stringBuilder.ToString();
        }
        public static string MppApi_GetProxyPassword()
        {
            MppApi_GetProxyPassword(stringBuilder);
            return stringBuilder.ToString();
        }
    }
}
