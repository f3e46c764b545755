/*
 * Exposes the option settings held by PELNETOCore.dll to managed code through load, reset and
 * register calls, paired Set/Get imports for each option, and constants that give those options
 * their accepted values. Setters pass their values straight through, and many also take a
 * bRegEngine flag. Four string getters are wrapped: a private import fills the shared
 * MppApi.stringBuilder buffer, and a public overload with the same name copies that buffer into a
 * string, or returns an empty string when the native call returns false. IsProhibitsAudioTransfer
 * is the one piece of pure managed logic; it maps a bandwidth code to whether audio transfer is
 * barred.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace PELNETO.Model.Core
{
    /// <summary>
    /// Static P/Invoke wrappers around PELNETOCore.dll for loading, resetting and saving option
    /// settings. All imports use Cdecl and Unicode, so strings cross the boundary as UTF-16.
    /// </summary>
    class MppApiEnvironment
    {
        // OSバージョン取得用定義
        public const int OS_VERSION_10          = 604;    // Windows10
        public const int OS_VERSION_8           = 602;    // Windows8
        public const int OS_VERSION_7           = 601;    // Windows7
        public const int OS_VERSION_VISTA       = 600;    // WindowsVista
        public const int OS_VERSION_XP          = 501;    // WindowsXP
        public const int OS_VERSION_2000        = 500;    // Windows2000
        public const int OS_VERSION_9x          = 400;    // Windows9x Other
        /// <summary>
        /// The codes grow larger for newer systems, and the error code is -1, below all of them. A
        /// range test such as value &gt;= OS_VERSION_7 therefore rejects the error value as well.
        /// </summary>
        public const int OS_VERSION_ERROR       = -1;     // Error

        // MppApi_GetMode() の値
        public enum MPP_APP_MODE
        {
            /// <summary>
            /// MppApi_GetMode returns a plain int, so compare against a cast member, for example
            /// (int)MPP_APP_MODE.MPP_APP_MODE_PRJ, which is 1.
            /// </summary>
            MPP_APP_MODE_STANDALONE = 0,
            MPP_APP_MODE_PRJ = 1,
        }

        // [オプション]「接続方法」を非表示設定で保存する／しない定義
        public const int ENV_HIDE_SHOW_CONNECTIONMODE_ITEM_SHOW      = 0;
        public const int ENV_HIDE_SHOW_CONNECTIONMODE_ITEM_HIDE      = 1;
        /// <summary>
        /// The default is the SHOW value, 0. MppApi_SetHideShowConnectionModeItem takes a uint, and
        /// these non-negative int constants convert to it implicitly as constant expressions, so
        /// they can be passed without a cast.
        /// </summary>
        public const int ENV_HIDE_SHOW_CONNECTIONMODE_ITEM_DEFAULT   = ENV_HIDE_SHOW_CONNECTIONMODE_ITEM_SHOW;

        // [オプション]「パフォーマンス」バー
        public const int ENV_PERFORMANCE_MIN          = 0;
        /// <summary>
        /// The performance scale runs from 0 to 4 inclusive. The quality setting equals the
        /// maximum, the speed setting sits one step below it, and the default is quality, which is
        /// also 4. The value goes to MppApi_SetPerformance as a uint.
        /// </summary>
        public const int ENV_PERFORMANCE_MAX          = 4;
        public const int ENV_PERFORMANCE_PRIORITY_QUALITY     = 4;     // 画質優先
        public const int ENV_PERFORMANCE_PRIORITY_SPEED       = 3;     // スピード優先
        public const int ENV_PERFORMANCE_DEFAULT              = ENV_PERFORMANCE_PRIORITY_QUALITY;

        /// <summary>
        /// These bandwidth codes run from 0 (no control) up to 5 (256K), each step halving the
        /// rate. They are private, and in this class only IsProhibitsAudioTransfer reads them,
        /// specifically codes 4 and 5.
        /// </summary>
        private const int eBandWidthControl_NoControl = 0;
        private const int eBandWidthControl_4M = 1;
        private const int eBandWidthControl_2M = 2;
        private const int eBandWidthControl_1M = 3;
        private const int eBandWidthControl_512K = 4;
        private const int eBandWidthControl_256K = 5;

        // [オプション]「検索」ボタンの定義
        public const int ENV_SEARCHBUTTON_ALL                 = 0;     // すべて表示
        public const int ENV_SEARCHBUTTON_FIXED_PROFILE       = 1;     // プロファイル指定のみ
        public const int ENV_SEARCHBUTTON_PROFILEONLY         = 2;     // プロファイルのみ検索結果に表示
        /// <summary>
        /// The default is ALL, 0. MppApi_SetEnableSearchButton and MppApi_GetEnableSearchButton
        /// carry these values as uint.
        /// </summary>
        public const int ENV_ENABLE_SEARCHBUTTON_DEFAULT      = ENV_SEARCHBUTTON_ALL;

        /// <summary>
        /// Nothing in this class applies these length and count limits. MppApi_SetUserName and
        /// MppApi_SetPrjSearchHistory pass their strings through unchanged, so any trimming to
        /// these sizes happens outside these wrappers.
        /// </summary>
        public const int SEARCH_PRJ_INPUT_MAX = 32;
        public const int SEARCH_PRJ_HISTORY_MAX = 10;
        public const int ENV_USERNAME_MAX_LENGTH = 32;

        /// <summary>
        /// These hold the same values as the Win32 dialog result codes IDOK and IDCANCEL, 1 and 2.
        /// </summary>
        public const int IDOK = 1;
        public const int IDCANCEL = 2;

        /// <summary>
        /// These are the Win32 virtual-key codes for the same names, a contiguous run from 32
        /// (space) to 47 (help).
        /// </summary>
        public const int VK_SPACE = 32;
        public const int VK_PRIOR = 33;
        public const int VK_NEXT = 34;
        public const int VK_END = 35;
        public const int VK_HOME = 36;
        public const int VK_LEFT = 37;
        public const int VK_UP = 38;
        public const int VK_RIGHT = 39;
        public const int VK_DOWN = 40;
        public const int VK_SELECT = 41;
        public const int VK_PRINT = 42;
        public const int VK_EXECUTE = 43;
        public const int VK_SNAPSHOT = 44;
        public const int VK_INSERT = 45;
        public const int VK_DELETE = 46;
        public const int VK_HELP = 47;

        /// <summary>
        /// Every import here names PELNETOCore.dll, which the runtime loads on the first call to
        /// any of them. A missing DLL shows up as DllNotFoundException, and a missing export as
        /// EntryPointNotFoundException, at the first call that needs it rather than at startup.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_LoadEnvironment();
        
        
        /// <summary>
        /// No bool in this class carries a MarshalAs attribute, so each bool parameter and return
        /// value crosses as a 4-byte Win32 BOOL, where any nonzero value reads as true.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_ResetEnvironment(bool bConnect,bool bRegEngine);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_RegEnvironment(bool bConnect);

        /// <summary>
        /// The string is marshalled in only, as a null-terminated UTF-16 copy. The native side
        /// cannot change the caller's string.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetUserName(string strName);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetShareProfilePath(string strPath);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetEncrypt(bool bVal, bool bRegEngine);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetCliresoMultihight(bool bVal, bool bRegEngine);

        /// <summary>
        /// Pass an ENV_PERFORMANCE_* constant. The returned bool is the native result and is the
        /// only sign that the value was not taken.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPerformance(uint bVal, bool bRegEngine);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetUseWebRTC(bool bVal, bool bRegEngine);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetAudioTransfer(bool bVal, bool bRegEngine);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetShowUserNameCtrl(bool bVal);

        /// <summary>
        /// Pass one of the ENV_SEARCHBUTTON_* values: 0, 1 or 2.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetEnableSearchButton(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetShowOptionPage(bool bVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetFreezeCtrlUI(bool bVal, bool bRegEngine);

        /// <summary>
        /// This private import shares its name with the public parameterless wrapper further down.
        /// The entry point defaults to the method name, so the wrapper's call binds here by its
        /// argument list, and callers outside the class see only the wrapper. The StringBuilder is
        /// passed as a writable buffer, and nTextSize gives its capacity in characters.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool MppApi_GetUserName(StringBuilder sb, int nTextSize);

        /// <summary>
        /// This uses the same private import and public wrapper pattern as MppApi_GetUserName,
        /// filling the passed buffer with the path.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool MppApi_GetShareProfilePath(StringBuilder sbProfpath, int nTextSize);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetReserachUsageSituationFlg(bool bVal, bool bRegEngine);

        /// <summary>
        /// Plain flag getters like this one return their value directly, so they need no buffer or
        /// wrapper.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetReserachUsageSituationFlg();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetUplodProjectorLogFlg(bool bVal, bool bRegEngine);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetUplodProjectorLogFlg();


        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetEncrypt();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetCliresoMultihight();

        /// <summary>
        /// The returned value is expected to lie in ENV_PERFORMANCE_MIN to ENV_PERFORMANCE_MAX, but
        /// nothing here checks that range.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPerformance();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetUseWebRTC();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetAudioTransfer();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetShowUserNameCtrl();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetEnableSearchButton();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetShowOptionPage();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetFreezeCtrlUI();

        /// <summary>
        /// The default for bRegistry is filled in at each call site, so a one-argument call such as
        /// MppApi_SetConnectTypeFlag(n) passes false.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_SetConnectTypeFlag(uint nConnectTypeFlag, bool bRegistry = false);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetConnectTypeFlag();

        /// <summary>
        /// The running status is an opaque uint passed through unchanged, and it is read back with
        /// the getter that follows.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_SetApplicationRunningStatus(uint nApplicationRunningStatus);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetApplicationRunningStatus();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetShowDeliveryConfirmFlag(bool bVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetShowDeliveryConfirmFlag();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetClientMode(bool bVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_IsClientMode();

        /// <summary>
        /// This takes an int mode, like MppApi_SetMode, but has no bRegistry argument.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_SetModeRegistry(int nMode);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApi_GetModeRegistry();

        /// <summary>
        /// Pass ENV_HIDE_SHOW_CONNECTIONMODE_ITEM_SHOW (0) or
        /// ENV_HIDE_SHOW_CONNECTIONMODE_ITEM_HIDE (1).
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_SetHideShowConnectionModeItem(uint nFlag);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetHideShowConnectionModeItem();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetUseInteractivePen(bool bVal, bool bRegEngine);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetShowImageViewer(bool bVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetEnableMonitering(bool bVal, bool bRegEngine);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetUseInteractivePen();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetShowImageViewer();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetEnableMonitering();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_SetDeliveryOutputPath(string strOutputPath);

        /// <summary>
        /// The fully qualified System.Text.StringBuilder is the same type as the StringBuilder used
        /// by the other buffer imports, which reach it through the using directive.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool MppApi_GetDeliveryOutputPath(
            System.Text.StringBuilder sbPath,
            int nTextSize);

        /// <summary>
        /// The band value goes across unchanged as a uint, and the bool result reports whether the
        /// native side accepted it.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetProjectionBand(uint nVal, bool bRegEngine);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetProjectionBand();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetShowBandConfirmFlag(bool bVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetShowBandConfirmFlag();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetCheckRemoveUSBKey(bool bVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetCheckRemoveUSBKey();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetUseIDD(bool bVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_GetUseIDD();


        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_IsEnableAudioEnableChkBox();

        /// <summary>
        /// Each project list column has its own Set/Get pair taking a uint, with a separate Easy
        /// set of columns. None of these values is interpreted in managed code.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPjListColumnStatus(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPjListColumnPjName(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPjListColumnIPAddr(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPjListColumnComment(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPjListColumnStatusEasy(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPjListColumnPjNameEasy(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPjListColumnSSIDEasy(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPjListColumnSignalEasy(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetPjListColumnCommentEasy(uint nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPjListColumnStatus();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPjListColumnPjName();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPjListColumnIPAddr();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPjListColumnComment();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPjListColumnStatusEasy();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPjListColumnPjNameEasy();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPjListColumnSSIDEasy();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPjListColumnSignalEasy();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MppApi_GetPjListColumnCommentEasy();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_IsReadColumnComment();

        /// <summary>
        /// The splitter position is a signed int in both directions.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetSplitter(int nVal);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApi_GetSplitter();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_DwmIsCompositionEnabled();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetModeratorFlg(bool bVal);

        /// <summary>
        /// This returns int rather than bool, unlike MppApi_SetModeratorFlg, so callers test the
        /// result against zero.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApi_GetModerationFlg();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetNonUserListFlg(bool bVal);

        /// <summary>
        /// bRegistry has no default here, unlike MppApi_SetConnectTypeFlag, so both arguments must
        /// be given. The mode would be an MPP_APP_MODE member cast to int.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_SetMode(int nMode, bool bRegistry);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApi_GetMode();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_SetSearchType(int nType);

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApi_GetSearchType();

        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MppApi_SetOptionUserNameCurrUser(string strUserName);

        /// <summary>
        /// bClearFlg travels with the entry, so one call both supplies the text and passes the
        /// clear flag.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MppApi_SetPrjSearchHistory(string lpszHistory, bool bClearFlg);

        /// <summary>
        /// Use this count to bound the index given to MppApi_GetPrjSearchHistory(int).
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MppApi_GetPrjSearchHistoryCount();

        /// <summary>
        /// This private import takes an index plus a buffer, and the public
        /// MppApi_GetPrjSearchHistory(int) overload below wraps it.
        /// </summary>
        [DllImport("PELNETOCore.dll",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool MppApi_GetPrjSearchHistory(int nIndex, StringBuilder sbHistory, int nLength);

        // **********************************************************************
        // */
        // *
        // * @brief		音声転送を禁止する帯域か判断する。
        // * @param		val 帯域の値
        // * @return		true 禁止する false 禁止しない
        // * @date		2021/12/18
        // */
        // **********************************************************************/
        public static bool IsProhibitsAudioTransfer(int val)
        {
            // Audio transfer is barred for codes 5 (256K) and 4 (512K). For example, val = 4
            // matches eBandWidthControl_512K and returns true.
            if (eBandWidthControl_256K == val || eBandWidthControl_512K == val)
            {   // 512kbpsまたは256kbpsの場合
                return true;    // 禁止する
            }
            // Every other value returns false. That covers codes 0 to 3 (no control through 1M) as
            // well as out-of-range input such as -1 or 6.
            return false;
        }

        // **********************************************************************
        // */
        // *
        // * @brief		ユーザ名を取得する
        // * @param		なし
        // * @return		ユーザ名
        // * @date		2021/12/18
        // */
        // **********************************************************************/
        public static string MppApi_GetUserName()
        {
            // The call below binds to the private two-argument import. The native side writes the
            // name into MppApi.stringBuilder, with MppApi.BUFF_SIZE_STRING as the stated capacity.
            string strUserName;

            // 取得
            if (MppApi_GetUserName(MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING))
            {   // 成功
                // The text is copied into a string straight away because every buffer wrapper in
                // this class reuses the same MppApi.stringBuilder. The next wrapper call would
                // overwrite its contents.
                strUserName = MppApi.stringBuilder.ToString();
            }
            else
            {   // 失敗
                // A false return yields an empty string, never null, so callers cannot tell a
                // failed call from a stored empty name.
                strUserName = "";
            }
            return strUserName;
        }

        // **********************************************************************
        // */
        // *
        // * @brief		共有プロファイルのフォルダパスを取得する
        // * @param		なし
        // * @return		パス
        // * @date		2021/12/18
        // */
        // **********************************************************************/
        public static string MppApi_GetShareProfilePath()
        {
            // This follows the same sequence as MppApi_GetUserName: fill the shared buffer, copy
            // it out, or fall back to an empty string.
            string strPath;

            // 取得
            if (MppApi_GetShareProfilePath(MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING))
            {   // 成功
                // ToString reads the text that the native call left in the buffer. Because the
                // buffer is shared, this copy must happen before any other wrapper runs.
                strPath = MppApi.stringBuilder.ToString();
            }
            else
            {   // 失敗
                // On failure the result is an empty string rather than null, so callers test for
                // empty.
                strPath = "";
            }
            return strPath;
        }

        // **********************************************************************
        // */
        // *
        // * @brief		配信プレゼン時の出力するパスを取得する
        // * @param		なし
        // * @return		パス
        // * @date		2021/12/18
        // */
        // **********************************************************************/
        public static string MppApi_GetDeliveryOutputPath()
        {
            // The capacity handed to the native side is MppApi.BUFF_SIZE_STRING characters, so
            // that count caps the path this method can return.
            string strPath;

            // 取得
            if (MppApi_GetDeliveryOutputPath(MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING))
            {   // 成功
                // The path is copied out of the shared buffer at once, for the same reuse reason
                // as in the other wrappers.
                strPath = MppApi.stringBuilder.ToString();
            }
            else
            {   // 失敗
                // A failed call returns an empty path, which is indistinguishable from an empty
                // stored setting.
                strPath = "";
            }
            return strPath;
        }

        // **********************************************************************
        // */
        // *
        // * @brief		入力済み投影PJの検索履歴を取得する
        // * @param		nIndex 履歴の番号
        // * @return		履歴
        // * @date		2021/12/18
        // */
        // **********************************************************************/
        public static string MppApi_GetPrjSearchHistory(int nIndex)
        {
            // nIndex is passed through with no range check. Its valid range comes from
            // MppApi_GetPrjSearchHistoryCount, and this wrapper enforces none of it.
            string strIPAddr;

            // 取得
            if (MppApi_GetPrjSearchHistory(nIndex, MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING))
            {   // 成功
                // The variable strIPAddr holds whatever history entry text the native side wrote
                // into the shared buffer for this index.
                strIPAddr = MppApi.stringBuilder.ToString();
            }
            else
            {   // 失敗
                // Any false return from the native call, for whatever index, produces an empty
                // string here.
                strIPAddr = "";
            }
            // A caller iterating the history makes one call per index, and each call overwrites
            // the shared buffer. Only the returned strings keep earlier entries.
            return strIPAddr;
        }
    };
}
