/*
 * PELNETOCore stand-in: a plain stand-in for the native engine PELNETOCore.dll, which can't be had.
 * Environment part (MppApiEnvironment.cs): the option settings, held in memory only.
 *
 * Three copies of the settings: the defaults, the current values (what every Get* answers) and
 * the registered values (what the real engine keeps in the registry). A Set* with a true
 * bRegEngine/bRegistry flag writes both current and registered; MppApi_RegEnvironment copies
 * current to registered, MppApi_LoadEnvironment registered to current, and
 * MppApi_ResetEnvironment puts the defaults back.
 */
#include "stub.h"

#include <string.h>

#define SEARCH_PRJ_INPUT_MAX 32
#define SEARCH_PRJ_HISTORY_MAX 10
#define PERFORMANCE_MAX 4     /* ENV_PERFORMANCE_MAX */
#define SEARCHBUTTON_MAX 2    /* ENV_SEARCHBUTTON_PROFILEONLY */
#define PROJECTION_BAND_MAX 5 /* eBandWidthControl_256K */

/* Columns of the projector list (MppApi_SetPjListColumn*). */
enum {
    COL_STATUS, COL_PJNAME, COL_IPADDR, COL_COMMENT,
    COL_STATUS_EASY, COL_PJNAME_EASY, COL_SSID_EASY, COL_SIGNAL_EASY, COL_COMMENT_EASY,
    COL_COUNT
};

typedef struct {
    WCHAR16 userName[BUFF_SIZE_STRING];
    WCHAR16 shareProfilePath[BUFF_SIZE_STRING];
    WCHAR16 deliveryOutputPath[BUFF_SIZE_STRING];
    BOOL32 encrypt;
    BOOL32 cliresoMultihight;
    uint32_t performance;
    BOOL32 useWebRTC;
    BOOL32 audioTransfer;
    BOOL32 showUserNameCtrl;
    uint32_t enableSearchButton;
    BOOL32 showOptionPage;
    BOOL32 freezeCtrlUI;
    BOOL32 researchUsageSituation;
    BOOL32 uploadProjectorLog;
    uint32_t connectTypeFlag;
    BOOL32 showDeliveryConfirm;
    int32_t modeRegistry;
    uint32_t hideShowConnectionModeItem;
    BOOL32 useInteractivePen;
    BOOL32 showImageViewer;
    BOOL32 enableMonitering;
    uint32_t projectionBand;
    BOOL32 showBandConfirm;
    BOOL32 checkRemoveUSBKey;
    BOOL32 useIDD;
    uint32_t pjListColumn[COL_COUNT]; /* 0: never stored */
    int32_t splitter;
    int32_t historyCount;
    WCHAR16 history[SEARCH_PRJ_HISTORY_MAX][SEARCH_PRJ_INPUT_MAX + 1]; /* newest first */
} ENV_SETTINGS;

/* Strings, column widths, splitter and history start empty / 0. */
#define ENV_DEFAULTS {                                                                  \
    .encrypt = 0,                                                                       \
    .cliresoMultihight = 0,                                                             \
    .performance = 4,                /* ENV_PERFORMANCE_DEFAULT: quality priority */    \
    .useWebRTC = 0,                                                                     \
    .audioTransfer = 1,                                                                 \
    .showUserNameCtrl = 1,                                                              \
    .enableSearchButton = 0,         /* ENV_ENABLE_SEARCHBUTTON_DEFAULT: all */         \
    .showOptionPage = 0,                                                                \
    .freezeCtrlUI = 0,                                                                  \
    .researchUsageSituation = 0,                                                        \
    .uploadProjectorLog = 0,                                                            \
    .connectTypeFlag = 0,                                                               \
    .showDeliveryConfirm = 1,                                                           \
    .modeRegistry = 0,               /* MPP_APP_MODE_STANDALONE */                      \
    .hideShowConnectionModeItem = 0, /* ENV_HIDE_SHOW_CONNECTIONMODE_ITEM_DEFAULT */    \
    .useInteractivePen = 0,                                                             \
    .showImageViewer = 0,                                                               \
    .enableMonitering = 0,                                                              \
    .projectionBand = 0,             /* eBandWidthControl_NoControl */                  \
    .showBandConfirm = 1,                                                               \
    .checkRemoveUSBKey = 1,                                                             \
    .useIDD = 1,                                                                        \
}

static const ENV_SETTINGS g_envDefault = ENV_DEFAULTS;
static ENV_SETTINGS g_env = ENV_DEFAULTS;
static ENV_SETTINGS g_envReg = ENV_DEFAULTS;

/* Run-time state, not settings: ResetEnvironment leaves it alone. */
static uint32_t g_applicationRunningStatus = 0;
static BOOL32 g_clientMode = 0;
static int32_t g_mode = 0; /* MPP_APP_MODE_STANDALONE */
static int32_t g_searchType = 0;
static BOOL32 g_moderator = 0;
static BOOL32 g_nonUserList = 0;

/* Stores a value in the current settings, and in the registered ones when reg is true. */
#define ENV_SET(field, value, reg) do {         \
        g_env.field = (value);                  \
        if (reg) {                              \
            g_envReg.field = g_env.field;       \
        }                                       \
    } while (0)

/* Fills a caller's buffer of nTextSize code units from a stored string. */
static BOOL32 env_get_string(const WCHAR16 *value, WCHAR16 *sb, int32_t nTextSize)
{
    if (sb == NULL || nTextSize <= 0) {
        return 0;
    }
    wcopy(sb, (size_t)nTextSize, value);
    return 1;
}

EXPORT void CDECL MppApi_LoadEnvironment(void)
{
    g_env = g_envReg;
}

/* bConnect: while connected, the user name and the share profile path are kept, as the options
   dialog does not change them during a connection. */
EXPORT void CDECL MppApi_ResetEnvironment(BOOL32 bConnect, BOOL32 bRegEngine)
{
    ENV_SETTINGS keep = g_env;
    g_env = g_envDefault;
    if (bConnect) {
        memcpy(g_env.userName, keep.userName, sizeof g_env.userName);
        memcpy(g_env.shareProfilePath, keep.shareProfilePath, sizeof g_env.shareProfilePath);
    }
    if (bRegEngine) {
        g_envReg = g_env;
    }
}

EXPORT void CDECL MppApi_RegEnvironment(BOOL32 bConnect)
{
    (void)bConnect;
    g_envReg = g_env;
}

/* ---- strings ---- */

EXPORT BOOL32 CDECL MppApi_SetUserName(const WCHAR16 *sbName)
{
    wcopy(g_env.userName, BUFF_SIZE_STRING, sbName);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetUserName(WCHAR16 *sb, int32_t nTextSize)
{
    return env_get_string(g_env.userName, sb, nTextSize);
}

/* The current user's option user name: set and registered at once. */
EXPORT BOOL32 CDECL MppApi_SetOptionUserNameCurrUser(const WCHAR16 *strUserName)
{
    wcopy(g_env.userName, BUFF_SIZE_STRING, strUserName);
    wcopy(g_envReg.userName, BUFF_SIZE_STRING, strUserName);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_SetShareProfilePath(const WCHAR16 *sbPath)
{
    wcopy(g_env.shareProfilePath, BUFF_SIZE_STRING, sbPath);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetShareProfilePath(WCHAR16 *sbProfpath, int32_t nTextSize)
{
    return env_get_string(g_env.shareProfilePath, sbProfpath, nTextSize);
}

EXPORT void CDECL MppApi_SetDeliveryOutputPath(const WCHAR16 *strOutputPath)
{
    wcopy(g_env.deliveryOutputPath, BUFF_SIZE_STRING, strOutputPath);
}

EXPORT BOOL32 CDECL MppApi_GetDeliveryOutputPath(WCHAR16 *sbPath, int32_t nTextSize)
{
    return env_get_string(g_env.deliveryOutputPath, sbPath, nTextSize);
}

/* ---- flags and values with a bRegEngine / bRegistry flag ---- */

EXPORT BOOL32 CDECL MppApi_SetEncrypt(BOOL32 bVal, BOOL32 bRegEngine)
{
    ENV_SET(encrypt, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetEncrypt(void)
{
    return g_env.encrypt;
}

EXPORT BOOL32 CDECL MppApi_SetCliresoMultihight(BOOL32 bVal, BOOL32 bRegEngine)
{
    ENV_SET(cliresoMultihight, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetCliresoMultihight(void)
{
    return g_env.cliresoMultihight;
}

/* 0..4 (ENV_PERFORMANCE_MIN..MAX); anything else is refused. */
EXPORT BOOL32 CDECL MppApi_SetPerformance(uint32_t bVal, BOOL32 bRegEngine)
{
    if (bVal > PERFORMANCE_MAX) {
        return 0;
    }
    ENV_SET(performance, bVal, bRegEngine);
    return 1;
}

EXPORT uint32_t CDECL MppApi_GetPerformance(void)
{
    return g_env.performance;
}

EXPORT BOOL32 CDECL MppApi_SetUseWebRTC(BOOL32 bVal, BOOL32 bRegEngine)
{
    ENV_SET(useWebRTC, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetUseWebRTC(void)
{
    return g_env.useWebRTC;
}

EXPORT BOOL32 CDECL MppApi_SetAudioTransfer(BOOL32 bVal, BOOL32 bRegEngine)
{
    ENV_SET(audioTransfer, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetAudioTransfer(void)
{
    return g_env.audioTransfer;
}

EXPORT BOOL32 CDECL MppApi_SetFreezeCtrlUI(BOOL32 bVal, BOOL32 bRegEngine)
{
    ENV_SET(freezeCtrlUI, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetFreezeCtrlUI(void)
{
    return g_env.freezeCtrlUI;
}

EXPORT BOOL32 CDECL MppApi_SetReserachUsageSituationFlg(BOOL32 bVal, BOOL32 bRegEngine)
{
    ENV_SET(researchUsageSituation, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetReserachUsageSituationFlg(void)
{
    return g_env.researchUsageSituation;
}

EXPORT BOOL32 CDECL MppApi_SetUplodProjectorLogFlg(BOOL32 bVal, BOOL32 bRegEngine)
{
    ENV_SET(uploadProjectorLog, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetUplodProjectorLogFlg(void)
{
    return g_env.uploadProjectorLog;
}

EXPORT void CDECL MppApi_SetConnectTypeFlag(uint32_t nConnectTypeFlag, BOOL32 bRegistry)
{
    ENV_SET(connectTypeFlag, nConnectTypeFlag, bRegistry);
}

EXPORT uint32_t CDECL MppApi_GetConnectTypeFlag(void)
{
    return g_env.connectTypeFlag;
}

EXPORT BOOL32 CDECL MppApi_SetUseInteractivePen(BOOL32 bVal, BOOL32 bRegEngine)
{
    ENV_SET(useInteractivePen, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetUseInteractivePen(void)
{
    return g_env.useInteractivePen;
}

EXPORT BOOL32 CDECL MppApi_SetEnableMonitering(BOOL32 bVal, BOOL32 bRegEngine)
{
    ENV_SET(enableMonitering, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetEnableMonitering(void)
{
    return g_env.enableMonitering;
}

/* 0 (no control) .. 5 (256 kbps); anything else is refused. */
EXPORT BOOL32 CDECL MppApi_SetProjectionBand(uint32_t nVal, BOOL32 bRegEngine)
{
    if (nVal > PROJECTION_BAND_MAX) {
        return 0;
    }
    ENV_SET(projectionBand, nVal, bRegEngine);
    return 1;
}

EXPORT uint32_t CDECL MppApi_GetProjectionBand(void)
{
    return g_env.projectionBand;
}

/* Audio can be sent unless the band is one of the two narrowest (512K, 256K). */
EXPORT BOOL32 CDECL MppApi_IsEnableAudioEnableChkBox(void)
{
    return g_env.projectionBand < 4;
}

/* The application mode; with bRegistry it is also the registered mode (GetModeRegistry). */
EXPORT void CDECL MppApi_SetMode(int32_t nMode, BOOL32 bRegistry)
{
    g_mode = nMode;
    if (bRegistry) {
        g_env.modeRegistry = nMode;
        g_envReg.modeRegistry = nMode;
    }
}

EXPORT int32_t CDECL MppApi_GetMode(void)
{
    return g_mode;
}

/* ---- flags and values without a registry flag ---- */

EXPORT BOOL32 CDECL MppApi_SetShowUserNameCtrl(BOOL32 bVal)
{
    g_env.showUserNameCtrl = bVal != 0;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetShowUserNameCtrl(void)
{
    return g_env.showUserNameCtrl;
}

/* 0..2 (ENV_SEARCHBUTTON_*); anything else is refused. */
EXPORT BOOL32 CDECL MppApi_SetEnableSearchButton(uint32_t nVal)
{
    if (nVal > SEARCHBUTTON_MAX) {
        return 0;
    }
    g_env.enableSearchButton = nVal;
    return 1;
}

EXPORT uint32_t CDECL MppApi_GetEnableSearchButton(void)
{
    return g_env.enableSearchButton;
}

EXPORT BOOL32 CDECL MppApi_SetShowOptionPage(BOOL32 bVal)
{
    g_env.showOptionPage = bVal != 0;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetShowOptionPage(void)
{
    return g_env.showOptionPage;
}

EXPORT BOOL32 CDECL MppApi_SetShowDeliveryConfirmFlag(BOOL32 bVal)
{
    g_env.showDeliveryConfirm = bVal != 0;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetShowDeliveryConfirmFlag(void)
{
    return g_env.showDeliveryConfirm;
}

EXPORT void CDECL MppApi_SetModeRegistry(int32_t nMode)
{
    g_env.modeRegistry = nMode;
}

EXPORT int32_t CDECL MppApi_GetModeRegistry(void)
{
    return g_env.modeRegistry;
}

EXPORT void CDECL MppApi_SetHideShowConnectionModeItem(uint32_t nFlag)
{
    g_env.hideShowConnectionModeItem = nFlag;
}

EXPORT uint32_t CDECL MppApi_GetHideShowConnectionModeItem(void)
{
    return g_env.hideShowConnectionModeItem;
}

EXPORT BOOL32 CDECL MppApi_SetShowImageViewer(BOOL32 bVal)
{
    g_env.showImageViewer = bVal != 0;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetShowImageViewer(void)
{
    return g_env.showImageViewer;
}

EXPORT BOOL32 CDECL MppApi_SetShowBandConfirmFlag(BOOL32 bVal)
{
    g_env.showBandConfirm = bVal != 0;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetShowBandConfirmFlag(void)
{
    return g_env.showBandConfirm;
}

EXPORT BOOL32 CDECL MppApi_SetCheckRemoveUSBKey(BOOL32 bVal)
{
    g_env.checkRemoveUSBKey = bVal != 0;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetCheckRemoveUSBKey(void)
{
    return g_env.checkRemoveUSBKey;
}

EXPORT BOOL32 CDECL MppApi_SetUseIDD(BOOL32 bVal)
{
    g_env.useIDD = bVal != 0;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetUseIDD(void)
{
    return g_env.useIDD;
}

/* ---- projector list columns and splitter ---- */

static BOOL32 set_column(int col, uint32_t nVal)
{
    g_env.pjListColumn[col] = nVal;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_SetPjListColumnStatus(uint32_t nVal) { return set_column(COL_STATUS, nVal); }
EXPORT BOOL32 CDECL MppApi_SetPjListColumnPjName(uint32_t nVal) { return set_column(COL_PJNAME, nVal); }
EXPORT BOOL32 CDECL MppApi_SetPjListColumnIPAddr(uint32_t nVal) { return set_column(COL_IPADDR, nVal); }
EXPORT BOOL32 CDECL MppApi_SetPjListColumnComment(uint32_t nVal) { return set_column(COL_COMMENT, nVal); }
EXPORT BOOL32 CDECL MppApi_SetPjListColumnStatusEasy(uint32_t nVal) { return set_column(COL_STATUS_EASY, nVal); }
EXPORT BOOL32 CDECL MppApi_SetPjListColumnPjNameEasy(uint32_t nVal) { return set_column(COL_PJNAME_EASY, nVal); }
EXPORT BOOL32 CDECL MppApi_SetPjListColumnSSIDEasy(uint32_t nVal) { return set_column(COL_SSID_EASY, nVal); }
EXPORT BOOL32 CDECL MppApi_SetPjListColumnSignalEasy(uint32_t nVal) { return set_column(COL_SIGNAL_EASY, nVal); }
EXPORT BOOL32 CDECL MppApi_SetPjListColumnCommentEasy(uint32_t nVal) { return set_column(COL_COMMENT_EASY, nVal); }

EXPORT uint32_t CDECL MppApi_GetPjListColumnStatus(void) { return g_env.pjListColumn[COL_STATUS]; }
EXPORT uint32_t CDECL MppApi_GetPjListColumnPjName(void) { return g_env.pjListColumn[COL_PJNAME]; }
EXPORT uint32_t CDECL MppApi_GetPjListColumnIPAddr(void) { return g_env.pjListColumn[COL_IPADDR]; }
EXPORT uint32_t CDECL MppApi_GetPjListColumnComment(void) { return g_env.pjListColumn[COL_COMMENT]; }
EXPORT uint32_t CDECL MppApi_GetPjListColumnStatusEasy(void) { return g_env.pjListColumn[COL_STATUS_EASY]; }
EXPORT uint32_t CDECL MppApi_GetPjListColumnPjNameEasy(void) { return g_env.pjListColumn[COL_PJNAME_EASY]; }
EXPORT uint32_t CDECL MppApi_GetPjListColumnSSIDEasy(void) { return g_env.pjListColumn[COL_SSID_EASY]; }
EXPORT uint32_t CDECL MppApi_GetPjListColumnSignalEasy(void) { return g_env.pjListColumn[COL_SIGNAL_EASY]; }
EXPORT uint32_t CDECL MppApi_GetPjListColumnCommentEasy(void) { return g_env.pjListColumn[COL_COMMENT_EASY]; }

/* Whether a comment column width has been stored. */
EXPORT BOOL32 CDECL MppApi_IsReadColumnComment(void)
{
    return g_env.pjListColumn[COL_COMMENT] != 0 || g_env.pjListColumn[COL_COMMENT_EASY] != 0;
}

EXPORT BOOL32 CDECL MppApi_SetSplitter(int32_t nVal)
{
    g_env.splitter = nVal;
    return 1;
}

EXPORT int32_t CDECL MppApi_GetSplitter(void)
{
    return g_env.splitter;
}

/* ---- run-time state ---- */

EXPORT void CDECL MppApi_SetApplicationRunningStatus(uint32_t nApplicationRunningStatus)
{
    g_applicationRunningStatus = nApplicationRunningStatus;
}

EXPORT uint32_t CDECL MppApi_GetApplicationRunningStatus(void)
{
    return g_applicationRunningStatus;
}

EXPORT BOOL32 CDECL MppApi_SetClientMode(BOOL32 bVal)
{
    g_clientMode = bVal != 0;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_IsClientMode(void)
{
    return g_clientMode;
}

/* Desktop composition is always on from Windows 8 (MppApi_GetOSVersion answers Windows 10). */
EXPORT BOOL32 CDECL MppApi_DwmIsCompositionEnabled(void)
{
    return 1;
}

EXPORT BOOL32 CDECL MppApi_SetModeratorFlg(BOOL32 bVal)
{
    g_moderator = bVal != 0;
    return 1;
}

EXPORT int32_t CDECL MppApi_GetModerationFlg(void)
{
    return g_moderator;
}

EXPORT BOOL32 CDECL MppApi_SetNonUserListFlg(BOOL32 bVal)
{
    g_nonUserList = bVal != 0;
    return 1;
}

EXPORT void CDECL MppApi_SetSearchType(int32_t nType)
{
    g_searchType = nType;
}

EXPORT int32_t CDECL MppApi_GetSearchType(void)
{
    return g_searchType;
}

/* ---- projector search history: newest first, no duplicates, at most 10 entries of 32 ---- */

EXPORT void CDECL MppApi_SetPrjSearchHistory(const WCHAR16 *lpszHistory, BOOL32 bClearFlg)
{
    WCHAR16 entry[SEARCH_PRJ_INPUT_MAX + 1];
    int32_t i;
    int32_t last;
    if (bClearFlg) {
        g_env.historyCount = 0;
    }
    if (lpszHistory == NULL || lpszHistory[0] == 0) {
        return;
    }
    wcopy(entry, SEARCH_PRJ_INPUT_MAX + 1, lpszHistory);
    /* The entry moves to the front: from its old place, or from past the end (dropping the oldest when full). */
    last = g_env.historyCount < SEARCH_PRJ_HISTORY_MAX ? g_env.historyCount : SEARCH_PRJ_HISTORY_MAX - 1;
    for (i = 0; i < g_env.historyCount; i++) {
        if (wcmp(g_env.history[i], entry) == 0) {
            last = i;
            break;
        }
    }
    if (last == g_env.historyCount) {
        g_env.historyCount++;
    }
    for (i = last; i > 0; i--) {
        memcpy(g_env.history[i], g_env.history[i - 1], sizeof g_env.history[i]);
    }
    memcpy(g_env.history[0], entry, sizeof entry);
}

EXPORT int32_t CDECL MppApi_GetPrjSearchHistoryCount(void)
{
    return g_env.historyCount;
}

EXPORT BOOL32 CDECL MppApi_GetPrjSearchHistory(int32_t nIndex, WCHAR16 *sbHistory, int32_t nLength)
{
    if (nIndex < 0 || nIndex >= g_env.historyCount) {
        return 0;
    }
    return env_get_string(g_env.history[nIndex], sbHistory, nLength);
}
