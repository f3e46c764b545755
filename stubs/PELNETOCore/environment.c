/*
 * PELNETOCore stand-in: a plain stand-in for the native engine PELNETOCore.dll, which can't be had.
 * Environment part (MppApiEnvironment.cs): the option settings, held in memory only.
 *
 * Three copies of the settings: the defaults, the current values (what every Get* answers) and
 * the registered values (what the real engine keeps in the registry). A Set* with a true
 * bRegEngine/bRegistry flag writes both current and registered; MppApi_RegEnvironment copies
 * current to registered, and MppApi_ResetEnvironment puts the defaults back (the usage consent
 * and the log upload flag excepted).
 *
 * The application mode (MppApi_GetMode) is the number in the environment variable
 * PELNETO_APP_MODE: 0 standalone (also when unset), 1 project mode with the shared address book,
 * 2 AP mode.
 */
#include "stub.h"

#include <stdlib.h>
#include <string.h>

#define SEARCH_PRJ_INPUT_MAX 32
#define SEARCH_PRJ_HISTORY_MAX 10
#define PERFORMANCE_MAX 4     /* ENV_PERFORMANCE_MAX */
#define PROJECTION_BAND_MAX 5 /* eBandWidthControl_256K */

/* MppApiEnvironment.MPP_APP_MODE, and MppCmdDefines.MODE_AP after it */
#define APP_MODE_STANDALONE 0
#define APP_MODE_AP         2

/* VERIFICATION_INFO.type of the usage consent question (_e_VerificationType.ResearchUsageSituation). */
#define VERIFICATION_RESEARCH_USAGE_SITUATION 1
/* The callback's answers to it. */
#define CONSENT_AGREE  0
#define CONSENT_REFUSE 1

/* MppApi.VERIFICATION_INFO */
typedef struct {
    int32_t type;
} VERIFICATION_INFO;

typedef struct {
    WCHAR16 userName[BUFF_SIZE_STRING];
    WCHAR16 shareProfilePath[BUFF_SIZE_STRING];
    WCHAR16 deliveryOutputPath[BUFF_SIZE_STRING];
    BOOL32 encrypt;
    BOOL32 cliresoMultihight;
    uint32_t performance;
    BOOL32 useWebRTC;
    BOOL32 audioTransfer;
    uint32_t enableSearchButton;
    BOOL32 showOptionPage;
    BOOL32 freezeCtrlUI;
    BOOL32 researchUsageSituation;
    BOOL32 uploadProjectorLog;
    uint32_t connectTypeFlag;
    int32_t modeRegistry;
    uint32_t hideShowConnectionModeItem;
    BOOL32 useInteractivePen;
    BOOL32 showImageViewer;
    BOOL32 enableMonitoring;
    uint32_t projectionBand;
    BOOL32 showBandConfirm;
    BOOL32 checkRemoveUSBKey;
    BOOL32 useIDD;
    int32_t historyCount;
    WCHAR16 history[SEARCH_PRJ_HISTORY_MAX][SEARCH_PRJ_INPUT_MAX + 1]; /* newest first */
} ENV_SETTINGS;

/* Strings and history start empty. */
#define ENV_DEFAULTS {                                                                  \
    .encrypt = 0,                                                                       \
    .cliresoMultihight = 0,                                                             \
    .performance = 4,                /* ENV_PERFORMANCE_DEFAULT: quality priority */    \
    .useWebRTC = 0,                                                                     \
    .audioTransfer = 1,                                                                 \
    .enableSearchButton = 0,         /* ENV_ENABLE_SEARCHBUTTON_DEFAULT: all */         \
    .showOptionPage = 0,                                                                \
    .freezeCtrlUI = 0,                                                                  \
    .researchUsageSituation = 0,                                                        \
    .uploadProjectorLog = 0,                                                            \
    .connectTypeFlag = 0,                                                               \
    .modeRegistry = APP_MODE_STANDALONE,                                                \
    .hideShowConnectionModeItem = 0, /* ENV_HIDE_SHOW_CONNECTIONMODE_ITEM_DEFAULT */    \
    .useInteractivePen = 0,                                                             \
    .showImageViewer = 0,                                                               \
    .enableMonitoring = 0,                                                              \
    .projectionBand = 0,             /* eBandWidthControl_NoControl */                  \
    .showBandConfirm = 1,                                                               \
    .checkRemoveUSBKey = 1,                                                             \
    .useIDD = 1,                                                                        \
}

static const ENV_SETTINGS g_envDefault = ENV_DEFAULTS;
static ENV_SETTINGS g_env = ENV_DEFAULTS;
static ENV_SETTINGS g_envReg = ENV_DEFAULTS;

/* Whether the usage consent question was answered (the real engine keeps this in the registry). */
static BOOL32 g_consentAnswered = 0;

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

/* Asked at start while unanswered; 0 (agree) or 1 (refuse) from the callback is kept and
   registered, any other answer leaves the question open. */
void env_ask_consent(void)
{
    VERIFICATION_INFO info;
    int32_t answer;
    if (g_callback == NULL || g_consentAnswered) {
        return;
    }
    info.type = VERIFICATION_RESEARCH_USAGE_SITUATION;
    answer = stub_send(WM_SHOW_DIALOG_VERIFICATION, (intptr_t)&info, 0);
    if (answer == CONSENT_AGREE || answer == CONSENT_REFUSE) {
        ENV_SET(researchUsageSituation, answer == CONSENT_AGREE, 1);
        g_consentAnswered = 1;
    }
}

const WCHAR16 *env_user_name(void)
{
    return g_env.userName;
}

uint32_t env_connect_type_flag(void)
{
    return g_env.connectTypeFlag;
}

void env_set_connect_type_flag(uint32_t nFlag)
{
    ENV_SET(connectTypeFlag, nFlag, 1);
}

/* bConnect: while connected, the user name and the share profile path are kept, as the options
   dialog does not change them during a connection. The usage consent and the log upload flag are
   answers of the user, not option values: they are kept too (the options dialog keeps showing
   them). */
EXPORT void CDECL MppApi_ResetEnvironment(BOOL32 bConnect, BOOL32 bRegEngine)
{
    ENV_SETTINGS keep = g_env;
    ENV_SETTINGS keepReg = g_envReg;
    g_env = g_envDefault;
    if (bConnect) {
        memcpy(g_env.userName, keep.userName, sizeof g_env.userName);
        memcpy(g_env.shareProfilePath, keep.shareProfilePath, sizeof g_env.shareProfilePath);
    }
    g_env.researchUsageSituation = keep.researchUsageSituation;
    g_env.uploadProjectorLog = keep.uploadProjectorLog;
    if (bRegEngine) {
        g_envReg = g_env;
        g_envReg.researchUsageSituation = keepReg.researchUsageSituation;
        g_envReg.uploadProjectorLog = keepReg.uploadProjectorLog;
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

EXPORT BOOL32 CDECL MppApi_SetShareProfilePath(const WCHAR16 *sbPath)
{
    wcopy(g_env.shareProfilePath, BUFF_SIZE_STRING, sbPath);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetShareProfilePath(WCHAR16 *sbProfpath, int32_t nTextSize)
{
    return env_get_string(g_env.shareProfilePath, sbProfpath, nTextSize);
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
    ENV_SET(enableMonitoring, bVal != 0, bRegEngine);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetEnableMonitering(void)
{
    return g_env.enableMonitoring;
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

/* PELNETO_APP_MODE; standalone when unset or not one of the modes. */
EXPORT int32_t CDECL MppApi_GetMode(void)
{
    const char *v = getenv("PELNETO_APP_MODE");
    char *end;
    long mode;
    if (v == NULL || v[0] == 0) {
        return APP_MODE_STANDALONE;
    }
    mode = strtol(v, &end, 10);
    return (*end == 0 && mode >= APP_MODE_STANDALONE && mode <= APP_MODE_AP) ? (int32_t)mode : APP_MODE_STANDALONE;
}

/* ---- flags and values without a registry flag ---- */

EXPORT uint32_t CDECL MppApi_GetEnableSearchButton(void)
{
    return g_env.enableSearchButton;
}

EXPORT BOOL32 CDECL MppApi_GetShowOptionPage(void)
{
    return g_env.showOptionPage;
}

EXPORT int32_t CDECL MppApi_GetModeRegistry(void)
{
    return g_env.modeRegistry;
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

/* ---- run-time state ---- */

/* The stand-in never runs as a client. */
EXPORT BOOL32 CDECL MppApi_IsClientMode(void)
{
    return 0;
}

/* Desktop composition is always on from Windows 8 (MppApi_GetOSVersion answers Windows 10). */
EXPORT BOOL32 CDECL MppApi_DwmIsCompositionEnabled(void)
{
    return 1;
}

/* No search type is ever set. */
EXPORT int32_t CDECL MppApi_GetSearchType(void)
{
    return 0;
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
