/*
 * PELNETOCore stand-in: a plain stand-in for the native engine PELNETOCore.dll, which can't be had.
 * Common part: initialisation and its start-up messages, the registered callback and UTF-16 helpers.
 */
#ifndef _WIN32
#define _GNU_SOURCE /* dladdr */
#endif
#include "stub.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#ifdef _WIN32
#include <windows.h>
#include <commdlg.h> /* GetOpenFileNameW / GetSaveFileNameW: comdlg32 */
#ifdef _MSC_VER
#pragma comment(lib, "comdlg32.lib")
#endif
#else
#include <dlfcn.h>
#endif

PFUNC_CALLBACK_DLL g_callback = NULL;

/* First command line argument that is not an option ("-..."), kept by MppApi_Initialize. */
static WCHAR16 g_cmdLineFile[BUFF_SIZE_STRING];

int32_t stub_send(int32_t msg, intptr_t wParam, intptr_t lParam)
{
    CALLBACK_DLL_INFO info;
    if (g_callback == NULL) {
        return 0;
    }
    info.nMsg = msg;
    info.wParam = wParam;
    info.lParam = lParam;
    info.bWait = 1;
    return g_callback(&info);
}

size_t wlen(const WCHAR16 *s)
{
    size_t n = 0;
    if (s == NULL) {
        return 0;
    }
    while (s[n] != 0) {
        n++;
    }
    return n;
}

void wcopy(WCHAR16 *dst, size_t cap, const WCHAR16 *src)
{
    size_t n = 0;
    if (dst == NULL || cap == 0) {
        return;
    }
    if (src != NULL) {
        while (src[n] != 0 && n + 1 < cap) {
            dst[n] = src[n];
            n++;
        }
    }
    dst[n] = 0;
}

void wfromc(WCHAR16 *dst, size_t cap, const char *src)
{
    size_t n = 0;
    if (dst == NULL || cap == 0) {
        return;
    }
    if (src != NULL) {
        while (src[n] != 0 && n + 1 < cap) {
            dst[n] = (unsigned char)src[n];
            n++;
        }
    }
    dst[n] = 0;
}

int wcmp(const WCHAR16 *a, const WCHAR16 *b)
{
    size_t i = 0;
    if (a == NULL || b == NULL) {
        return a == b ? 0 : 1;
    }
    while (a[i] != 0 && a[i] == b[i]) {
        i++;
    }
    return (int)a[i] - (int)b[i];
}

/* MppApi.SELECT_LANGUAGE */
typedef struct {
    WCHAR16 strSelectLanguage[BUFF_SIZE_STRING];
    BOOL32 bRtlFlg;
} SELECT_LANGUAGE;

EXPORT BOOL32 CDECL MppApi_GetLanguage(WCHAR16 *sbLang, int32_t nTextSize);
EXPORT BOOL32 CDECL MppApi_GetRTLFlg(void);

/*
 * Registers the callback, then starts as the engine does, each message through the callback:
 * the language notice (first, so that every window after it is in that language), the waiting
 * dialog around the initialisation, and the start-up questions that are still open.
 */
EXPORT BOOL32 CDECL MppApi_Initialize(PFUNC_CALLBACK_DLL callback, WCHAR16 **args, int32_t argsLength)
{
    SELECT_LANGUAGE lang;
    int32_t i;
    g_callback = callback;

    memset(&lang, 0, sizeof lang);
    MppApi_GetLanguage(lang.strSelectLanguage, BUFF_SIZE_STRING);
    lang.bRtlFlg = MppApi_GetRTLFlg();
    stub_send(WM_NOTIFY_LANGUAGE, (intptr_t)&lang, 0);

    stub_send(WM_SHOW_MODELESS_DIALOG_INITIALIZE, 0, 0);
    g_cmdLineFile[0] = 0;
    for (i = 0; args != NULL && i < argsLength; i++) {
        if (args[i] != NULL && args[i][0] != 0 && args[i][0] != '-') {
            wcopy(g_cmdLineFile, BUFF_SIZE_STRING, args[i]);
            break;
        }
    }
    stub_send(WM_CLOSE_MODELESS_DIALOG_INITIALIZE, 0, 0);

    env_ask_consent();
    net_ask_mode_and_nic();
    return 1;
}

EXPORT void CDECL MppApi_UnInitialize(void)
{
    g_callback = NULL;
}

/* ---------------------------------------------------------------------------------------------
 * Shared helpers of this file
 * ------------------------------------------------------------------------------------------- */

/* MppApi.MESSAGE_BOX_INFO */
typedef struct {
    WCHAR16 strTitle[BUFF_SIZE_STRING];
    WCHAR16 strText[BUFF_SIZE_STRING];
    int32_t nButton;
    int32_t nIcon;
    BOOL32 bRTL;
    BOOL32 bEnd;
} MESSAGE_BOX_INFO;

#define APP_NAME "PELNETO"
/* The screen the position functions place windows on. */
#define SCREEN_WIDTH 1920
#define SCREEN_HEIGHT 1080
/* Longest share profile folder path: a folder path must leave room for an 8.3 file name in MAX_PATH. */
#define SHARE_PROFILE_PATH_MAX 247

/* Appends src to the UTF-16 string in dst (cap code units including the terminator). */
static void wappend(WCHAR16 *dst, size_t cap, const WCHAR16 *src)
{
    size_t n = wlen(dst);
    if (n + 1 < cap) {
        wcopy(dst + n, cap - n, src);
    }
}

static int is_digit16(WCHAR16 c)
{
    return c >= '0' && c <= '9';
}

#ifndef _WIN32
/* UTF-8 to UTF-16, for file names on Linux. */
static void w_from_utf8(WCHAR16 *dst, size_t cap, const char *src)
{
    const unsigned char *s = (const unsigned char *)src;
    size_t n = 0;
    if (cap == 0) {
        return;
    }
    while (s != NULL && *s != 0) {
        uint32_t c = *s++;
        int k = 0;
        if (c >= 0xF0) {
            c &= 0x07;
            k = 3;
        } else if (c >= 0xE0) {
            c &= 0x0F;
            k = 2;
        } else if (c >= 0xC0) {
            c &= 0x1F;
            k = 1;
        }
        while (k-- > 0 && (*s & 0xC0) == 0x80) {
            c = (c << 6) | (*s++ & 0x3F);
        }
        if (c >= 0x10000) {
            if (n + 2 >= cap) {
                break;
            }
            dst[n++] = (WCHAR16)(0xD800 + ((c - 0x10000) >> 10));
            dst[n++] = (WCHAR16)(0xDC00 + ((c - 0x10000) & 0x3FF));
        } else {
            if (n + 1 >= cap) {
                break;
            }
            dst[n++] = (WCHAR16)c;
        }
    }
    dst[n] = 0;
}
#endif

/* Any object of this library: its address tells the loader which module is ours. */
static const char s_moduleAnchor = 0;

/* ---------------------------------------------------------------------------------------------
 * MppApi.cs
 * ------------------------------------------------------------------------------------------- */

EXPORT int32_t CDECL MppApi_GetOSVersion(void)
{
    return 604; /* Windows 10 */
}

EXPORT void CDECL MppApi_GetCmdLineFileName(WCHAR16 *sbFileName, int32_t nTextSize)
{
    if (nTextSize > 0) {
        wcopy(sbFileName, (size_t)nTextSize, g_cmdLineFile);
    }
}

/* Title and RTL flag common to every message box; the caller's nButton, nIcon and bEnd stay. */
static void msgbox_begin(MESSAGE_BOX_INFO *stInfo, const char *text)
{
    wfromc(stInfo->strTitle, BUFF_SIZE_STRING, APP_NAME);
    wfromc(stInfo->strText, BUFF_SIZE_STRING, text);
    stInfo->bRTL = 0;
}

EXPORT int32_t CDECL MppApi_GetShowMessage(MESSAGE_BOX_INFO *stInfo, int32_t nMsgCode, BOOL32 bMutexCheckTitle, int32_t nDetailError)
{
    char text[64];
    (void)bMutexCheckTitle;
    if (stInfo == NULL) {
        return 0;
    }
    if (nDetailError != 0) {
        snprintf(text, sizeof text, "Message %d (%d)", (int)nMsgCode, (int)nDetailError);
    } else {
        snprintf(text, sizeof text, "Message %d", (int)nMsgCode);
    }
    msgbox_begin(stInfo, text);
    return 0;
}

EXPORT int32_t CDECL MppApi_GetShowEngineErrorMessage(MESSAGE_BOX_INFO *stInfo, int32_t nErrCode, BOOL32 *pbEnd, int32_t nDetailError, BOOL32 *pbIsNonShow)
{
    char text[64];
    (void)pbEnd;
    if (stInfo != NULL) {
        /* The error code is the last bracketed number: GetEngineErrorCode reads it from there. */
        if (nDetailError != 0) {
            snprintf(text, sizeof text, "Engine error, detail %d (%d)", (int)nDetailError, (int)nErrCode);
        } else {
            snprintf(text, sizeof text, "Engine error (%d)", (int)nErrCode);
        }
        msgbox_begin(stInfo, text);
    }
    if (pbIsNonShow != NULL) {
        *pbIsNonShow = 0;
    }
    return 0;
}

EXPORT int32_t CDECL MppApi_GetShowFormatMessageNumber(MESSAGE_BOX_INFO *stInfo, int32_t nMsgFormatCode, int32_t nNum, BOOL32 bMutexCheckTitle)
{
    char text[64];
    (void)bMutexCheckTitle;
    if (stInfo == NULL) {
        return 0;
    }
    snprintf(text, sizeof text, "Message %d: %d", (int)nMsgFormatCode, (int)nNum);
    msgbox_begin(stInfo, text);
    return 0;
}

EXPORT int32_t CDECL MppApi_GetShowFormatMessage(MESSAGE_BOX_INFO *stInfo, int32_t nMsgFormatCode, const WCHAR16 *lpszStr1, BOOL32 bMutexCheckTitle)
{
    char text[64];
    (void)bMutexCheckTitle;
    if (stInfo == NULL) {
        return 0;
    }
    snprintf(text, sizeof text, "Message %d: ", (int)nMsgFormatCode);
    msgbox_begin(stInfo, text);
    wappend(stInfo->strText, BUFF_SIZE_STRING, lpszStr1);
    return 0;
}

EXPORT BOOL32 CDECL MppApi_IsDebugUI(void)
{
    return 0;
}

EXPORT void CDECL MppApi_GetWindowTitle(WCHAR16 *sbTitle)
{
    wfromc(sbTitle, BUFF_SIZE_STRING, APP_NAME);
}

/* Whether the pass phrase dialog is shown without "save"; nothing sets it in this stand-in. */
static BOOL32 g_showDlgPassPhrase = 0;

EXPORT BOOL32 CDECL MppApi_GetShowDlgPassPhraseFlg(void)
{
    return g_showDlgPassPhrase;
}

EXPORT BOOL32 CDECL MppApi_EditWlanPwSettingFile(void)
{
    return 0;
}

EXPORT BOOL32 CDECL MppApi_ChkWLANPower(void)
{
    return 0;
}

EXPORT void CDECL MppApi_ExitViewer(void)
{
}

EXPORT int32_t CDECL MppApi_CloseMessageBox(intptr_t handle)
{
    (void)handle;
    return 0;
}

EXPORT void CDECL MppApi_GetDefNameFolder(WCHAR16 *sbName, int32_t nTextSize)
{
    if (nTextSize > 0) {
        wfromc(sbName, (size_t)nTextSize, "New Folder");
    }
}

EXPORT void CDECL MppApi_GetDefNameProjector(WCHAR16 *sbName, int32_t nTextSize)
{
    if (nTextSize > 0) {
        wfromc(sbName, (size_t)nTextSize, "New Projector");
    }
}

/* MppApi.eShowFileDialogKind */
#define FILE_DIALOG_KIND_ADDRBOOK 0
#define FILE_DIALOG_KIND_SHORTCUT 1

/*
 * On Windows the common open or save dialog (nFlags: its OFN_* flags), starting at the default
 * name; true with the chosen path in sbOutput. Elsewhere there is no UI: the dialog counts as
 * cancelled.
 */
EXPORT BOOL32 CDECL MppApi_ShowFileDialog(int32_t eShowKind, BOOL32 bOpenFile, int32_t nFlags, const WCHAR16 *strDefault, WCHAR16 *sbOutput, int32_t nTextSize)
{
#ifdef _WIN32
    OPENFILENAMEW ofn;
    BOOL ok;
    if (sbOutput == NULL || nTextSize <= 0) {
        return 0;
    }
    wcopy(sbOutput, (size_t)nTextSize, strDefault);
    memset(&ofn, 0, sizeof ofn);
    ofn.lStructSize = sizeof ofn;
    ofn.hwndOwner = GetActiveWindow();
    /* Address books as .mplist, shortcuts as .pme, as the engine names them. */
    if (eShowKind == FILE_DIALOG_KIND_ADDRBOOK) {
        ofn.lpstrFilter = L"Address book (*.mplist)\0*.mplist\0All files (*.*)\0*.*\0";
        ofn.lpstrDefExt = L"mplist";
    } else if (eShowKind == FILE_DIALOG_KIND_SHORTCUT) {
        ofn.lpstrFilter = L"Shortcut (*.pme)\0*.pme\0All files (*.*)\0*.*\0";
        ofn.lpstrDefExt = L"pme";
    } else {
        ofn.lpstrFilter = L"All files (*.*)\0*.*\0";
    }
    ofn.lpstrFile = (wchar_t *)sbOutput;
    ofn.nMaxFile = (DWORD)nTextSize;
    /* The working folder stays where it was. */
    ofn.Flags = (DWORD)nFlags | OFN_NOCHANGEDIR;
    ok = bOpenFile ? GetOpenFileNameW(&ofn) : GetSaveFileNameW(&ofn);
    if (!ok) {
        sbOutput[0] = 0;
        return 0;
    }
    return 1;
#else
    (void)eShowKind;
    (void)bOpenFile;
    (void)nFlags;
    (void)strDefault;
    if (nTextSize > 0) {
        wcopy(sbOutput, (size_t)nTextSize, NULL);
    }
    return 0;
#endif
}

EXPORT void CDECL MppApi_UI_TRACE(const WCHAR16 *log)
{
    (void)log;
}

/* Drops spaces and the leading zeros of each dotted number ("192.168.001.010 " -> "192.168.1.10"). */
EXPORT void CDECL MppApiTool_IPAddrCorrect(const WCHAR16 *input, WCHAR16 *sbOutput, int32_t nTextSize)
{
    size_t n = 0;
    size_t cap;
    const WCHAR16 *p = input;
    if (sbOutput == NULL || nTextSize <= 0) {
        return;
    }
    cap = (size_t)nTextSize;
    while (p != NULL && *p != 0 && n + 1 < cap) {
        if (*p == ' ' || *p == 0x3000) {
            p++;
            continue;
        }
        /* At the start of a part, a '0' followed by another digit is a leading zero. */
        if (*p == '0' && (n == 0 || sbOutput[n - 1] == '.')) {
            const WCHAR16 *q = p + 1;
            while (*q == ' ' || *q == 0x3000) {
                q++;
            }
            if (is_digit16(*q)) {
                p = q;
                continue;
            }
        }
        sbOutput[n++] = *p++;
    }
    sbOutput[n] = 0;
}

/* The length of the share profile path that can be kept: the path itself, cut to the limit. */
EXPORT int32_t CDECL MppApiTool_CorrectionShareProfile(const WCHAR16 *strPath)
{
    size_t n = wlen(strPath);
    return (int32_t)(n > SHARE_PROFILE_PATH_MAX ? SHARE_PROFILE_PATH_MAX : n);
}

/* Characters not allowed in a node name (the same set as WindowSaveAddrBook's check). */
static int is_forbidden_node_char(WCHAR16 c)
{
    return c == '/' || c == ':' || c == '*' || c == '?' || c == '"' || c == '\\' || c == '<' || c == '>' || c == '|';
}

/* Removes forbidden characters; the selection [nStart, nEnd) moves with the text left before it. */
EXPORT void CDECL MppApiTool_NormalizationNodeName(const WCHAR16 *strNowText, WCHAR16 *sbOutput, int32_t nTextSize, int32_t *nStart, int32_t *nEnd)
{
    int32_t start = nStart != NULL ? *nStart : 0;
    int32_t end = nEnd != NULL ? *nEnd : 0;
    int32_t i;
    int32_t n = 0;
    if (sbOutput == NULL || nTextSize <= 0) {
        return;
    }
    for (i = 0; strNowText != NULL && strNowText[i] != 0; i++) {
        if (is_forbidden_node_char(strNowText[i]) || n + 1 >= nTextSize) {
            /* Each character dropped before a selection edge moves that edge one to the left. */
            if (i < (nStart != NULL ? *nStart : 0)) {
                start--;
            }
            if (i < (nEnd != NULL ? *nEnd : 0)) {
                end--;
            }
            continue;
        }
        sbOutput[n++] = strNowText[i];
    }
    sbOutput[n] = 0;
    if (nStart != NULL) {
        *nStart = start < 0 ? 0 : (start > n ? n : start);
    }
    if (nEnd != NULL) {
        *nEnd = end < 0 ? 0 : (end > n ? n : end);
    }
}

/* Keeps v within [lo, hi]; lo wins when the window is larger than the screen. */
static int32_t clamp_pos(int32_t v, int32_t lo, int32_t hi)
{
    if (v > hi) {
        v = hi;
    }
    return v < lo ? lo : v;
}

/* Moves the window so that all of it is on the screen. */
static void fit_on_screen(int32_t *x, int32_t *y, int32_t width, int32_t height)
{
    if (x != NULL) {
        *x = clamp_pos(*x, 0, SCREEN_WIDTH - width);
    }
    if (y != NULL) {
        *y = clamp_pos(*y, 0, SCREEN_HEIGHT - height);
    }
}

/* Where the tool bar was last put (MppApiTool_SetToolBarPosition). */
static BOOL32 g_toolBarSet = 0;
static int32_t g_toolBarX = 0;
static int32_t g_toolBarY = 0;

EXPORT void CDECL MppApiTool_CorretionPosition(int32_t *x, int32_t *y, int32_t width, int32_t height)
{
    fit_on_screen(x, y, width, height);
}

/* The tool bar goes where it was last put, or else to the top centre of the screen. */
EXPORT void CDECL MppApiTool_GetInitializeToolBarPosition(int32_t *x, int32_t *y, int32_t width, int32_t height)
{
    if (x == NULL || y == NULL) {
        return;
    }
    if (g_toolBarSet) {
        *x = g_toolBarX;
        *y = g_toolBarY;
    } else {
        *x = (SCREEN_WIDTH - width) / 2;
        *y = 0;
    }
    fit_on_screen(x, y, width, height);
}

EXPORT void CDECL MppApiTool_GetInitializeCenterPosition(int32_t *x, int32_t *y, int32_t width, int32_t height)
{
    if (x == NULL || y == NULL) {
        return;
    }
    *x = (SCREEN_WIDTH - width) / 2;
    *y = (SCREEN_HEIGHT - height) / 2;
    fit_on_screen(x, y, width, height);
}

EXPORT void CDECL MppApiTool_CorretionPositionForChangeToolBarMode(int32_t *x, int32_t *y, int32_t width, int32_t height)
{
    fit_on_screen(x, y, width, height);
}

EXPORT void CDECL MppApiTool_GetInitializeRightBottomPosition(int32_t *x, int32_t *y, int32_t width, int32_t height)
{
    if (x == NULL || y == NULL) {
        return;
    }
    *x = SCREEN_WIDTH - width;
    *y = SCREEN_HEIGHT - height;
    fit_on_screen(x, y, width, height);
}

EXPORT void CDECL MppApiTool_SetToolBarPosition(int32_t x, int32_t y, int32_t width, int32_t height)
{
    g_toolBarX = x;
    g_toolBarY = y;
    fit_on_screen(&g_toolBarX, &g_toolBarY, width, height);
    g_toolBarSet = 1;
}

EXPORT BOOL32 CDECL MppApi_OpenDeliverySavefolder(void)
{
    return 0; /* no file browser to open here */
}

/* The folder of this library with a trailing separator, or "" when unknown. */
EXPORT void CDECL MppApi_GetModulePath(WCHAR16 *sbPath)
{
#ifdef _WIN32
    HMODULE h = NULL;
    wchar_t path[BUFF_SIZE_STRING];
    DWORD n = 0;
    wcopy(sbPath, BUFF_SIZE_STRING, NULL);
    if (GetModuleHandleExW(GET_MODULE_HANDLE_EX_FLAG_FROM_ADDRESS | GET_MODULE_HANDLE_EX_FLAG_UNCHANGED_REFCOUNT,
                           (LPCWSTR)(const void *)&s_moduleAnchor, &h)) {
        n = GetModuleFileNameW(h, path, BUFF_SIZE_STRING);
    }
    if (n == 0 || n >= BUFF_SIZE_STRING) {
        return;
    }
    while (n > 0 && path[n - 1] != L'\\' && path[n - 1] != L'/') {
        n--;
    }
    path[n] = 0;
    wcopy(sbPath, BUFF_SIZE_STRING, (const WCHAR16 *)path);
#else
    Dl_info info;
    char *full;
    char *slash;
    wcopy(sbPath, BUFF_SIZE_STRING, NULL);
    if (dladdr((const void *)&s_moduleAnchor, &info) == 0 || info.dli_fname == NULL) {
        return;
    }
    full = realpath(info.dli_fname, NULL);
    if (full == NULL) {
        return;
    }
    slash = strrchr(full, '/');
    if (slash != NULL) {
        slash[1] = 0;
        w_from_utf8(sbPath, BUFF_SIZE_STRING, full);
    }
    free(full);
#endif
}

/* No proxy and no test server are configured in this stand-in. */
EXPORT BOOL32 CDECL MppApi_GetUseTestServerFlg(void)
{
    return 0;
}

EXPORT BOOL32 CDECL MppApi_IsProxySetting(void)
{
    return 0;
}

EXPORT void CDECL MppApi_GetProxy(WCHAR16 *sbProxy)
{
    wcopy(sbProxy, BUFF_SIZE_STRING, NULL);
}

EXPORT int32_t CDECL MppApi_GetProxyPort(void)
{
    return 0;
}

EXPORT void CDECL MppApi_GetProxyUserName(WCHAR16 *sbUserName)
{
    wcopy(sbUserName, BUFF_SIZE_STRING, NULL);
}

EXPORT void CDECL MppApi_GetProxyPassword(WCHAR16 *sbPassword)
{
    wcopy(sbPassword, BUFF_SIZE_STRING, NULL);
}

EXPORT BOOL32 CDECL MppApi_GetShowWebRTCSettingFlg(void)
{
    return 0;
}

/* ---------------------------------------------------------------------------------------------
 * MppApiStringTable.cs
 * ------------------------------------------------------------------------------------------- */

EXPORT BOOL32 CDECL MppApi_GetLocalizedString(int32_t nID, WCHAR16 *sbText, int32_t nTextSize)
{
    char text[32];
    if (sbText == NULL || nTextSize <= 0) {
        return 0;
    }
    snprintf(text, sizeof text, "String %d", (int)nID);
    wfromc(sbText, (size_t)nTextSize, text);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetFormatLocalizedString(int32_t nFormatID, int32_t nID, WCHAR16 *sbText, int32_t nTextSize)
{
    char text[64];
    if (sbText == NULL || nTextSize <= 0) {
        return 0;
    }
    snprintf(text, sizeof text, "String %d: String %d", (int)nFormatID, (int)nID);
    wfromc(sbText, (size_t)nTextSize, text);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetRTLFlg(void)
{
    return 0;
}

EXPORT BOOL32 CDECL MppApi_GetLanguage(WCHAR16 *sbLang, int32_t nTextSize)
{
    if (sbLang == NULL || nTextSize <= 0) {
        return 0;
    }
    wfromc(sbLang, (size_t)nTextSize, "en");
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetVersionInfoString(WCHAR16 *sbText, int32_t nTextSize)
{
    if (sbText == NULL || nTextSize <= 0) {
        return 0;
    }
    wfromc(sbText, (size_t)nTextSize, APP_NAME " Version 1.0");
    return 1;
}
