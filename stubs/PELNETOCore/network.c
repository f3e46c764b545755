/*
 * PELNETOCore stand-in: a plain stand-in for the native engine PELNETOCore.dll, which can't be had.
 * Network part (MppApiNetwork.cs, MppApiProjectorInfo.cs, MppApiUserInfo.cs): projector list,
 * selection and connection, connection mode, network adapter, users, projection areas and
 * thumbnails. Everything is held in memory; there is no network or device work. A search finds
 * the projectors of a plain fixed list (loopback addresses, never contacted); a connection lists
 * myself (the user name of the settings) and a fixed list of other presenters. Commands answer
 * synchronously through the registered callback.
 */
#include <stdio.h>
#include <string.h>
#include "stub.h"

#define STR_MAX 1024

/* ErrorCode.cs */
#define ERR_SUCCESS              0
#define ERR_PARAMETER            (-5)
#define ERR_CONNECTING           (-205)
#define ERR_NOTCONNECT_PROJECTOR (-401)

/* MppApiNetwork._e_connect_status */
enum { CONNECT_NON, CONNECT_CONNECTING, CONNECT_CONNECTED, CONNECT_DISCONNECTING };

#define DETECT_MODE_AUTO     1
#define DETECT_MODE_FIXED    2
#define DETECT_MODE_ADDR_BOOK 4
#define DETECT_MODE_SHORTCUT 16

#define PRJ_SEARCH_NETWORK_ENV_UNINIT 0
#define PRJ_SEARCH_NETWORK_ENV_USB_KEY_EASY_INIT 3

/* MppApi.CONNECT_MODE_* (MODE_SELECT_INFO.nMode) */
#define CONNECT_MODE_WLAN_EASY 0
#define CONNECT_MODE_STANDARD  1

/* MppApi.ePassPhraseDlgMode.e_dlg_mode_user_input */
#define PASSPHRASE_DLG_USER_INPUT 1
/* MppApi.OK: the answer of an accepted dialog */
#define RESULT_OK 0

/* MppApiProjectorInfo._e_proj_status */
enum { PROJ_STATUS_STANDBY, PROJ_STATUS_USING, PROJ_STATUS_MIRROR, PROJ_STATUS_APPUSING,
       PROJ_STATUS_NOT_SUPPORT, PROJ_STATUS_SEARCH, PROJ_STATUS_NOTHING, PROJ_STATUS_UN_ACQUISITION };

#define SUPPORT_CFG_ALL        0x7 /* presentation | collaboration | moderation */

#define PRJ_PJ_MODE_STOP 0x2
#define NUM_SCREEN_MAX   4

#define MAX_PROJ   32
#define MAX_USER   64
#define NIC_COUNT  1

/* ---- the stand-in's projectors and other presenters ---- */

/* Projector n (1..PROJ_COUNT) is entry n - 1. ssid: in AP mode the projector is its own access
   point, and connecting asks for its passphrase. */
static const struct {
    const char *name;
    const char *ipAddr;
    const char *uniqueID;
    const char *ssid;
    int32_t mirrors;
} g_projList[] = {
    { "Projector 1", "127.0.0.1", "DUMMY0001", NULL, 2 },
    { "Projector 2", "127.0.0.2", "DUMMY0002", NULL, 0 },
    { "Projector 3", "127.0.0.3", "DUMMY0003", NULL, 0 },
    { "Projector 4", "127.0.0.4", "DUMMY0004", "PELNETO-AP-4", 0 },
};
#define PROJ_COUNT ((int)(sizeof g_projList / sizeof g_projList[0]))

static const char *const g_otherPresenters[] = { "Presenter A", "Presenter B", "Presenter C" };
#define OTHER_PRESENTER_COUNT ((int)(sizeof g_otherPresenters / sizeof g_otherPresenters[0]))

/* ---- C# structs (sequential layout, field order as declared in C#) ---- */

typedef struct {
    int32_t m_nDetectMode;
    int32_t m_nProjectorID;
    WCHAR16 m_strSSID[STR_MAX];
    int32_t m_nSignal;
    WCHAR16 m_strProjectorName[STR_MAX];
    WCHAR16 m_strIPAddr[STR_MAX];
    WCHAR16 m_strUniqueID[STR_MAX];
    WCHAR16 m_strProjectorFileName[STR_MAX];
    WCHAR16 m_strComment[STR_MAX];
    WCHAR16 m_strKeyword[STR_MAX];
    int32_t m_nStatus;
    BOOL32 m_bKeyword;
    int32_t m_nEconUniTCPFlg;
    BOOL32 m_bIsData;
    int32_t m_nSupportProjectionConfiguration;
    BOOL32 m_bUseMPPModeratorPasswordFlg;
    uint32_t m_nIP;
    intptr_t pThis;
    BOOL32 m_bSPRemote;
    BOOL32 m_bSignageMode;
} PROJECTOR_INFO;

typedef struct {
    WCHAR16 m_strProjectorName[STR_MAX];
    WCHAR16 m_strIPAddr[STR_MAX];
    WCHAR16 m_strUniqueID[STR_MAX];
    WCHAR16 m_strProjectorFileName[STR_MAX];
    WCHAR16 m_strComment[STR_MAX];
    int32_t m_nProjIndex;
} MIRROR_PROJECTOR_INFO;

typedef struct {
    WCHAR16 m_strUserName[STR_MAX];
    intptr_t m_pThis; /* the stand-in keeps the user's unique id here */
} USER_INFO;

typedef struct {
    int32_t nNICID;
    WCHAR16 wszDisplayName[STR_MAX];
    BOOL32 bWireless;
} MPP_API_NICINFO;

/* MppApi.MODE_SELECT_INFO */
typedef struct {
    int32_t nMode;
    BOOL32 bCheck;
} MODE_SELECT_INFO;

/* MppApi.DLG_PASSPHRASE_INFO (wParam of WM_INPUT_PASSPHRASE) */
typedef struct {
    int32_t eDlgMode;
    WCHAR16 strSSID[STR_MAX];
} DLG_PASSPHRASE_INFO;

/* MppApi.PASSPHRASE_INFO (lParam of WM_INPUT_PASSPHRASE) */
typedef struct {
    WCHAR16 strPassPhrase[STR_MAX];
    BOOL32 bRegPassPhrase;
} PASSPHRASE_INFO;

/* ---- state ---- */

typedef struct {
    PROJECTOR_INFO info;
    BOOL32 selected;
    BOOL32 connecting;
    int32_t mirrors;
} PROJ;

typedef struct {
    int32_t id;
    WCHAR16 name[STR_MAX];
    int32_t prjStatus;
    BOOL32 myself;
} USER;

static PROJ g_proj[MAX_PROJ];
static int g_projCount;
static int32_t g_status = CONNECT_NON;
static BOOL32 g_end;              /* an end request was made (disconnect for end) */
static BOOL32 g_easy;             /* connection mode: quick (easy) rather than standard */
static int32_t g_selectNic = -1;
/* A passphrase was saved for projector n (entry n - 1); it is not checked: there is no projector. */
static BOOL32 g_passphraseSaved[PROJ_COUNT];

static USER g_user[MAX_USER];
static int g_userCount;
static int32_t g_nextUserId = 1;
static int32_t g_areaUser[NUM_SCREEN_MAX]; /* user id, 0 = empty */
static BOOL32 g_areaActive[NUM_SCREEN_MAX];

static int32_t g_thumbType = -1;
static int32_t g_thumbW, g_thumbH;
static int32_t g_thumbIds[MAX_USER];
static int g_thumbIdCount;

static intptr_t g_mainWnd;

/* ---- helpers ---- */

static void wcat_c(WCHAR16 *dst, size_t cap, const char *src)
{
    size_t n = wlen(dst);
    if (n < cap) {
        wfromc(dst + n, cap - n, src);
    }
}

/* Numeric form of a dotted IPv4 string, bytes in address order (as inet_addr gives it). */
static uint32_t ip_value(const WCHAR16 *s)
{
    uint8_t b[4] = { 0, 0, 0, 0 };
    uint32_t v = 0;
    int part = 0;
    unsigned acc = 0;
    for (; s != NULL && part < 4; s++) {
        if (*s >= '0' && *s <= '9') {
            acc = acc * 10 + (unsigned)(*s - '0');
        } else {
            b[part++] = (uint8_t)acc;
            acc = 0;
            if (*s != '.') {
                break;
            }
        }
    }
    memcpy(&v, b, sizeof v);
    return v;
}

/* Projector n (1..PROJ_COUNT) of g_projList as a search finds it. */
static void make_projector(int n, int32_t detectMode, PROJECTOR_INFO *p)
{
    memset(p, 0, sizeof *p);
    p->m_nDetectMode = detectMode;
    p->m_nProjectorID = n;
    wfromc(p->m_strSSID, STR_MAX, g_projList[n - 1].ssid);
    wfromc(p->m_strProjectorName, STR_MAX, g_projList[n - 1].name);
    wfromc(p->m_strIPAddr, STR_MAX, g_projList[n - 1].ipAddr);
    wfromc(p->m_strUniqueID, STR_MAX, g_projList[n - 1].uniqueID);
    p->m_nStatus = PROJ_STATUS_STANDBY;
    p->m_bIsData = 1;
    p->m_nSupportProjectionConfiguration = SUPPORT_CFG_ALL;
    p->m_nIP = ip_value(p->m_strIPAddr);
    p->pThis = n;
}

static int proj_index_by_id(int32_t id)
{
    int i;
    for (i = 0; i < g_projCount; i++) {
        if (g_proj[i].info.m_nProjectorID == id) {
            return i;
        }
    }
    return -1;
}

static PROJ *proj_of(const PROJECTOR_INFO *info)
{
    int i = info != NULL ? proj_index_by_id(info->m_nProjectorID) : -1;
    return i >= 0 ? &g_proj[i] : NULL;
}

static PROJ *proj_at(int32_t index)
{
    return (index >= 0 && index < g_projCount) ? &g_proj[index] : NULL;
}

/* Removes entries for which keep() is false. */
static void proj_filter(int (*keep)(const PROJ *))
{
    int i, n = 0;
    for (i = 0; i < g_projCount; i++) {
        if (keep(&g_proj[i])) {
            if (n != i) {
                g_proj[n] = g_proj[i];
            }
            n++;
        }
    }
    g_projCount = n;
}

static int keep_connecting(const PROJ *p) { return p->connecting; }

/* nth entry with flag set (selected when sel, else connecting); -1 when none. */
static int32_t proj_nth(int32_t nth, int sel)
{
    int i;
    for (i = 0; i < g_projCount && nth >= 0; i++) {
        if ((sel ? g_proj[i].selected : g_proj[i].connecting) && nth-- == 0) {
            return i;
        }
    }
    return -1;
}

static int32_t proj_count_flag(int sel)
{
    int i, n = 0;
    for (i = 0; i < g_projCount; i++) {
        n += (sel ? g_proj[i].selected : g_proj[i].connecting) ? 1 : 0;
    }
    return n;
}

typedef int (*MATCH_FN)(PROJECTOR_INFO *cand, const void *arg);

/* Replaces the found list (connected entries stay) with the projectors that match (all when match is NULL). */
static void find_projectors(int32_t detectMode, MATCH_FN match, const void *arg)
{
    int n;
    proj_filter(keep_connecting);
    for (n = 1; n <= PROJ_COUNT && g_projCount < MAX_PROJ; n++) {
        PROJ *p = &g_proj[g_projCount];
        PROJECTOR_INFO cand;
        make_projector(n, detectMode, &cand);
        if (proj_index_by_id(n) >= 0 || (match != NULL && !match(&cand, arg))) {
            continue;
        }
        memset(p, 0, sizeof *p);
        p->info = cand;
        p->mirrors = g_projList[n - 1].mirrors;
        g_projCount++;
    }
}

static int32_t search(int32_t detectMode, MATCH_FN match, const void *arg)
{
    find_projectors(detectMode, match, arg);
    stub_send(WM_UPDATE_LIST, 0, 0);
    stub_send(WM_MGR_SEARCH_END, ERR_SUCCESS, g_projCount);
    return ERR_SUCCESS;
}

static int is_sep(WCHAR16 c)
{
    return c == ',' || c == ';' || c == ' ' || c == '\t' || c == '\r' || c == '\n';
}

/* Fixed search: strParam lists addresses or names separated by , ; or blanks. */
static int match_fixed(PROJECTOR_INFO *cand, const void *arg)
{
    const WCHAR16 *s = (const WCHAR16 *)arg;
    WCHAR16 tok[STR_MAX];
    while (s != NULL && *s != 0) {
        size_t n = 0;
        while (is_sep(*s)) {
            s++;
        }
        while (*s != 0 && !is_sep(*s)) {
            if (n + 1 < STR_MAX) {
                tok[n++] = *s;
            }
            s++;
        }
        tok[n] = 0;
        if (n > 0 && (wcmp(tok, cand->m_strIPAddr) == 0 || wcmp(tok, cand->m_strProjectorName) == 0)) {
            return 1;
        }
    }
    return 0;
}

/* Profile search: the address-book node (an entry, or the entries below a folder or root) names the projector. */
static int match_profile(PROJECTOR_INFO *cand, const void *arg)
{
    return addr_names_projector(arg, cand->m_strUniqueID, cand->m_strIPAddr,
                                cand->m_strProjectorFileName, cand->m_strComment, STR_MAX);
}

/* An AP-mode projector needs its passphrase: saved, or asked for (first input) through the
   callback. False when the dialog was cancelled or there is no callback to ask. */
static int passphrase_given(const PROJ *p)
{
    int n = p->info.m_nProjectorID;
    DLG_PASSPHRASE_INFO dlg;
    PASSPHRASE_INFO pass;
    if (p->info.m_strSSID[0] == 0 || g_passphraseSaved[n - 1]) {
        return 1;
    }
    if (g_callback == NULL) {
        return 0;
    }
    memset(&dlg, 0, sizeof dlg);
    dlg.eDlgMode = PASSPHRASE_DLG_USER_INPUT;
    wcopy(dlg.strSSID, STR_MAX, p->info.m_strSSID);
    memset(&pass, 0, sizeof pass);
    if (stub_send(WM_INPUT_PASSPHRASE, (intptr_t)&dlg, (intptr_t)&pass) != RESULT_OK) {
        return 0;
    }
    if (pass.bRegPassPhrase) {
        g_passphraseSaved[n - 1] = 1;
    }
    return 1;
}

/* The options' "delete all": every saved passphrase is forgotten. */
EXPORT void CDECL MppApi_DeleteAllWlanPwSettingFile(void)
{
    memset(g_passphraseSaved, 0, sizeof g_passphraseSaved);
}

static USER *user_by_id(int32_t id)
{
    int i;
    for (i = 0; i < g_userCount && id != 0; i++) {
        if (g_user[i].id == id) {
            return &g_user[i];
        }
    }
    return NULL;
}

static USER *user_of(const USER_INFO *info)
{
    return info != NULL ? user_by_id((int32_t)info->m_pThis) : NULL;
}

static void user_out(const USER *u, USER_INFO *info)
{
    wcopy(info->m_strUserName, STR_MAX, u->name);
    info->m_pThis = u->id;
}

static void user_add(const WCHAR16 *name, BOOL32 myself)
{
    USER *u;
    if (g_userCount >= MAX_USER) {
        return;
    }
    u = &g_user[g_userCount++];
    memset(u, 0, sizeof *u);
    u->id = g_nextUserId++;
    wcopy(u->name, STR_MAX, name);
    u->prjStatus = PRJ_PJ_MODE_STOP;
    u->myself = myself;
}

/* No users; the areas they held are empty. */
static void users_clear(void)
{
    g_userCount = 0;
    memset(g_areaUser, 0, sizeof g_areaUser);
}

/* The users of a connection: myself under the user name of the settings, then the other presenters. */
static void users_fill(void)
{
    WCHAR16 name[STR_MAX];
    int i;
    users_clear();
    user_add(env_user_name(), 1);
    for (i = 0; i < OTHER_PRESENTER_COUNT; i++) {
        wfromc(name, STR_MAX, g_otherPresenters[i]);
        user_add(name, 0);
    }
}

static void do_disconnect(void)
{
    int i;
    if (g_status != CONNECT_NON) {
        g_status = CONNECT_DISCONNECTING;
        for (i = 0; i < g_projCount; i++) {
            g_proj[i].connecting = 0;
        }
        users_clear();
        g_status = CONNECT_NON;
    }
    stub_send(WM_DISCONNECT_END, ERR_SUCCESS, 0);
}

/* nth user that is not myself. */
static USER *other_at(int32_t nth)
{
    int i;
    for (i = 0; i < g_userCount && nth >= 0; i++) {
        if (!g_user[i].myself && nth-- == 0) {
            return &g_user[i];
        }
    }
    return NULL;
}

static USER *myself(void)
{
    int i;
    for (i = 0; i < g_userCount; i++) {
        if (g_user[i].myself) {
            return &g_user[i];
        }
    }
    return NULL;
}

/* At start: the connection mode while the "ask at start" setting holds (nMode and bCheck kept
   when the callback answers 0), then the adapter while none is chosen (the index answered; -1 or
   any index out of the list chooses none). */
void net_ask_mode_and_nic(void)
{
    MODE_SELECT_INFO mode;
    int32_t nic;
    if (g_callback == NULL) {
        return;
    }
    if (env_connect_type_flag() != 0) {
        mode.nMode = g_easy ? CONNECT_MODE_WLAN_EASY : CONNECT_MODE_STANDARD;
        mode.bCheck = 1;
        if (stub_send(WM_SHOW_DIALOG_MODE_SELECT, (intptr_t)&mode, 0) == RESULT_OK) {
            g_easy = mode.nMode == CONNECT_MODE_WLAN_EASY;
            env_set_connect_type_flag(mode.bCheck ? 1 : 0);
        }
    }
    if (g_selectNic < 0) {
        nic = stub_send(WM_SHOW_DIALOG_NIC_SELECT, 0, 0);
        if (nic >= 0 && nic < NIC_COUNT) {
            g_selectNic = nic;
        }
    }
}

/* ======================= MppApiProjectorInfo ======================= */

EXPORT BOOL32 CDECL MppApi_GetProjectorInfo(int32_t nIndex, PROJECTOR_INFO *stProjectorInfo)
{
    PROJ *p = proj_at(nIndex);
    if (p == NULL || stProjectorInfo == NULL) {
        return 0;
    }
    *stProjectorInfo = p->info;
    return 1;
}

EXPORT int32_t CDECL MppApi_GetProjectorInfoCount(void)
{
    return g_projCount;
}

EXPORT BOOL32 CDECL MppApi_IsSelectProjectorFlg(int32_t nIndex)
{
    PROJ *p = proj_at(nIndex);
    return p != NULL && p->selected;
}

EXPORT int32_t CDECL MppApi_GetConnectingProjectorCount(void)
{
    return proj_count_flag(0);
}

EXPORT int32_t CDECL MppApi_GetProjectorIndexFromConnectingProjectorIndex(int32_t nICPIndex)
{
    return proj_nth(nICPIndex, 0);
}

EXPORT int32_t CDECL MppApi_GetSelectProjectorCount(void)
{
    return proj_count_flag(1);
}

EXPORT int32_t CDECL MppApi_GetProjectorIndexFromSelectProjListIndex(int32_t nIndex)
{
    return proj_nth(nIndex, 1);
}

/* The shown list is the whole found list. */
EXPORT int32_t CDECL MppApi_GetShowProjListCount(void)
{
    return g_projCount;
}

EXPORT int32_t CDECL MppApi_GetProjectorIndexFromShowProjListIndex(int32_t nICPIndex)
{
    return proj_at(nICPIndex) != NULL ? nICPIndex : -1;
}

EXPORT BOOL32 CDECL MppApi_ChangeSelectProjectorFlg(int32_t nIndex)
{
    PROJ *p = proj_at(nIndex);
    if (p == NULL) {
        return 0;
    }
    p->selected = !p->selected;
    return 1;
}

/* Connected projectors stay in the list. */
EXPORT void CDECL MppApi_ClearAllProjectorList(void)
{
    proj_filter(keep_connecting);
}

EXPORT int32_t CDECL MPP_PROJECTOR_GetOtherMirrorCount(PROJECTOR_INFO *pstInfo)
{
    PROJ *p = proj_of(pstInfo);
    return p != NULL ? p->mirrors : 0;
}

/* Mirror n of projector id k: "<name> Mirror n" at 127.0.0.(10k+n). */
EXPORT BOOL32 CDECL MPP_PROJECTOR_GetOtherMirrorInfo(PROJECTOR_INFO *pstInfo, int32_t nIndex, MIRROR_PROJECTOR_INFO *stInfo)
{
    PROJ *p = proj_of(pstInfo);
    char buf[64];
    if (p == NULL || stInfo == NULL || nIndex < 0 || nIndex >= p->mirrors) {
        return 0;
    }
    memset(stInfo, 0, sizeof *stInfo);
    wcopy(stInfo->m_strProjectorName, STR_MAX, p->info.m_strProjectorName);
    snprintf(buf, sizeof buf, " Mirror %d", (int)nIndex + 1);
    wcat_c(stInfo->m_strProjectorName, STR_MAX, buf);
    snprintf(buf, sizeof buf, "127.0.0.%d", (int)(p->info.m_nProjectorID * 10 + nIndex + 1) % 255);
    wfromc(stInfo->m_strIPAddr, STR_MAX, buf);
    wcopy(stInfo->m_strUniqueID, STR_MAX, p->info.m_strUniqueID);
    snprintf(buf, sizeof buf, "-M%d", (int)nIndex + 1);
    wcat_c(stInfo->m_strUniqueID, STR_MAX, buf);
    wcopy(stInfo->m_strProjectorFileName, STR_MAX, p->info.m_strProjectorFileName);
    wcopy(stInfo->m_strComment, STR_MAX, p->info.m_strComment);
    stInfo->m_nProjIndex = nIndex;
    return 1;
}

/* ======================= MppApiNetwork: commands ======================= */

EXPORT int32_t CDECL MppApi_AddCommuCmdAutoSearch(BOOL32 bProjectionAfter)
{
    (void)bProjectionAfter;
    return search(DETECT_MODE_AUTO, NULL, NULL);
}

EXPORT int32_t CDECL MppApi_AddCommuCmdFixedSearch(const WCHAR16 *strParam)
{
    return search(DETECT_MODE_FIXED, match_fixed, strParam);
}

EXPORT int32_t CDECL MppApi_AddCommuCmdProfileSearch(void *pstInfoFile, BOOL32 bShortcut)
{
    if (pstInfoFile == NULL) {
        return ERR_PARAMETER;
    }
    return search(bShortcut ? DETECT_MODE_SHORTCUT : DETECT_MODE_ADDR_BOOK, match_profile, pstInfoFile);
}

EXPORT int32_t CDECL MppApi_AddCommuCmdShowDialogOption(void)
{
    stub_send(WM_SHOW_OPTION_DIALOG, 0, 0);
    stub_send(WM_MGR_SHOW_OPTION_DIALOG_END, ERR_SUCCESS, 0);
    return ERR_SUCCESS;
}

/*
 * Connects to the selected projectors; an AP-mode one stays unconnected when its passphrase is not
 * given. Once connected the users are listed (WM_UPDATE_USER_LIST after the connect end); with no
 * projector left the status goes back to unconnected.
 */
EXPORT int32_t CDECL MppApi_AddCommuCmdConnect(void)
{
    int i;
    if (g_status != CONNECT_NON) {
        return ERR_CONNECTING;
    }
    if (proj_count_flag(1) == 0) {
        return ERR_NOTCONNECT_PROJECTOR;
    }
    g_status = CONNECT_CONNECTING;
    for (i = 0; i < g_projCount; i++) {
        g_proj[i].connecting = g_proj[i].selected;
    }
    stub_send(WM_CONNECT_CONNECT_START, 0, 0);
    for (i = 0; i < g_projCount && g_status == CONNECT_CONNECTING; i++) {
        if (g_proj[i].connecting && !passphrase_given(&g_proj[i])) {
            g_proj[i].connecting = 0;
        }
    }
    if (g_status != CONNECT_CONNECTING) { /* disconnected meanwhile */
        return ERR_SUCCESS;
    }
    if (proj_count_flag(0) == 0) {
        g_status = CONNECT_NON;
        stub_send(WM_MGR_CONNECT_END, ERR_SUCCESS, 0);
        return ERR_SUCCESS;
    }
    g_status = CONNECT_CONNECTED;
    users_fill();
    stub_send(WM_MGR_CONNECT_END, ERR_SUCCESS, proj_count_flag(0));
    stub_send(WM_UPDATE_USER_LIST, 0, 0);
    return ERR_SUCCESS;
}

/* Myself leaves: the user list goes with the connection, whether or not all are disconnected. */
EXPORT int32_t CDECL MppApi_AddCommuCmdDisConnect(BOOL32 bEndApp, BOOL32 bAll)
{
    (void)bAll;
    if (bEndApp) {
        g_end = 1;
    }
    do_disconnect();
    return ERR_SUCCESS;
}

/* ======================= MppApiNetwork: state ======================= */

EXPORT int32_t CDECL MppApi_GetConnectStatus(void)
{
    return g_status;
}

EXPORT BOOL32 CDECL MppApi_IsEnd(void)
{
    return g_end;
}

/* The connection mode (quick rather than standard), as the mode selection at start left it. */
EXPORT BOOL32 CDECL MppApi_IsEasy(void)
{
    return g_easy;
}

EXPORT void CDECL MppApi_SetMainWnd(intptr_t handle)
{
    g_mainWnd = handle;
}

EXPORT BOOL32 CDECL MppApi_SetProjectionModeOtherUser(USER_INFO *info, int32_t nProjectorID, int32_t nMode)
{
    int i = proj_index_by_id(nProjectorID);
    USER *u = user_of(info);
    if (u == NULL || i < 0 || !g_proj[i].connecting) {
        return 0;
    }
    u->prjStatus = nMode;
    return 1;
}

/* No moderator password is ever set. */
EXPORT void CDECL MppApi_GetModeratorPassword(WCHAR16 *sbPassword, int32_t nTextSize)
{
    if (nTextSize > 0) {
        wcopy(sbPassword, (size_t)nTextSize, NULL);
    }
}

/* Stores the size and the user ids, then answers WM_UPDATE_THUMBNAIL (wParam = id) per known user. */
EXPORT BOOL32 CDECL MppApi_SetThumbnailSetting(intptr_t arr, int32_t length, int32_t unWidth, int32_t unHeight)
{
    int32_t ids[MAX_USER];
    int i, n;
    if (length < 0 || (length > 0 && arr == 0)) {
        return 0;
    }
    n = length < MAX_USER ? length : MAX_USER;
    if (n > 0) {
        memcpy(ids, (const void *)arr, (size_t)n * sizeof ids[0]);
    }
    memcpy(g_thumbIds, ids, (size_t)n * sizeof ids[0]);
    g_thumbIdCount = n;
    g_thumbW = unWidth;
    g_thumbH = unHeight;
    for (i = 0; i < n; i++) {
        if (user_by_id(ids[i]) != NULL) {
            stub_send(WM_UPDATE_THUMBNAIL, ids[i], 0);
        }
    }
    return 1;
}

/* ---- network adapter: one loopback adapter ---- */

EXPORT int32_t CDECL MppApi_CreateNICList(void)
{
    return NIC_COUNT;
}

EXPORT BOOL32 CDECL MppApi_GetNICInfo(int32_t nNICIndex, MPP_API_NICINFO *stInfo)
{
    if (nNICIndex != 0 || stInfo == NULL) {
        return 0;
    }
    stInfo->nNICID = 1;
    wfromc(stInfo->wszDisplayName, STR_MAX, "Loopback");
    stInfo->bWireless = 0;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_SetNSCNetworkEnv(int32_t nMode, int32_t nNICIndex)
{
    if (nMode == PRJ_SEARCH_NETWORK_ENV_UNINIT) {
        g_selectNic = -1;
        return 1;
    }
    if (nMode < 0 || nMode > PRJ_SEARCH_NETWORK_ENV_USB_KEY_EASY_INIT || nNICIndex != 0) {
        return 0;
    }
    g_selectNic = nNICIndex;
    return 1;
}

EXPORT int32_t CDECL MppApi_GetSelectNIC(void)
{
    return g_selectNic;
}

/* ======================= MppApiUserInfo ======================= */

/* Debug: the users a connection lists, without one; replaces the users held before. */
EXPORT BOOL32 CDECL MppApi_SetDummyDataUserInfo(void)
{
    users_fill();
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetPrjAreaUserInfo(int32_t nIndex, USER_INFO *stInfo)
{
    USER *u = (nIndex >= 0 && nIndex < NUM_SCREEN_MAX) ? user_by_id(g_areaUser[nIndex]) : NULL;
    if (u == NULL || stInfo == NULL) {
        return 0;
    }
    user_out(u, stInfo);
    return 1;
}

EXPORT void CDECL MppApi_SetPrjAreaUserInfo(int32_t nArea, USER_INFO *stInfo)
{
    USER *u = user_of(stInfo);
    if (nArea >= 0 && nArea < NUM_SCREEN_MAX) {
        g_areaUser[nArea] = u != NULL ? u->id : 0;
    }
}

EXPORT void CDECL MppApi_SetPrjAreaUserInfoEmpty(int32_t nArea)
{
    if (nArea >= 0 && nArea < NUM_SCREEN_MAX) {
        g_areaUser[nArea] = 0;
    }
}

EXPORT BOOL32 CDECL MppApi_GetPrjAreaActive(int32_t nIndex)
{
    return nIndex >= 0 && nIndex < NUM_SCREEN_MAX && g_areaActive[nIndex];
}

EXPORT BOOL32 CDECL MppApi_SetPrjAreaActive(int32_t nIndex, BOOL32 bActive)
{
    if (nIndex < 0 || nIndex >= NUM_SCREEN_MAX) {
        return 0;
    }
    g_areaActive[nIndex] = bActive ? 1 : 0;
    return 1;
}

/* First area showing the user, or -1. */
EXPORT int32_t CDECL MppApi_CheckProjectionArea(USER_INFO *stInfo)
{
    USER *u = user_of(stInfo);
    int i;
    for (i = 0; u != NULL && i < NUM_SCREEN_MAX; i++) {
        if (g_areaUser[i] == u->id) {
            return i;
        }
    }
    return -1;
}

EXPORT BOOL32 CDECL MppApi_GetMyselfInfo(USER_INFO *stInfo)
{
    USER *u = myself();
    if (u == NULL || stInfo == NULL) {
        return 0;
    }
    user_out(u, stInfo);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetOtherUserInfo(int32_t nIndex, USER_INFO *stInfo)
{
    USER *u = other_at(nIndex);
    if (u == NULL || stInfo == NULL) {
        return 0;
    }
    user_out(u, stInfo);
    return 1;
}

EXPORT int32_t CDECL MppApi_GetOtherUserInfoCount(void)
{
    int i, n = 0;
    for (i = 0; i < g_userCount; i++) {
        n += g_user[i].myself ? 0 : 1;
    }
    return n;
}

EXPORT void CDECL MppApi_RefreshThumbnail(int32_t e_type)
{
    g_thumbType = e_type;
}

EXPORT int32_t CDECL MPP_USER_GetUniqID(USER_INFO *stInfo)
{
    USER *u = user_of(stInfo);
    return u != NULL ? u->id : 0;
}

EXPORT void CDECL MPP_USER_GetUserName(USER_INFO *stInfo, WCHAR16 *lpszText)
{
    USER *u = user_of(stInfo);
    if (lpszText != NULL) {
        wcopy(lpszText, BUFF_SIZE_STRING, u != NULL ? u->name : (stInfo != NULL ? stInfo->m_strUserName : NULL));
    }
}

/* A user the engine does not hold counts as disconnected. */
EXPORT BOOL32 CDECL MPP_USER_IsDisconnect(USER_INFO *stInfo)
{
    return user_of(stInfo) == NULL;
}

EXPORT int32_t CDECL MPP_USER_GetProjectionStatus(USER_INFO *stInfo)
{
    USER *u = user_of(stInfo);
    return u != NULL ? u->prjStatus : PRJ_PJ_MODE_STOP;
}

/* Fills pBuff (nWidth * nHeight * nBpp / 8 bytes) with a plain grey derived from the user id. */
EXPORT BOOL32 CDECL MppApi_GetBitmapThumbnail(USER_INFO *stInfo, int32_t nWidth, int32_t nHeight, int32_t nBpp, intptr_t pBuff)
{
    USER *u = user_of(stInfo);
    if (u == NULL || pBuff == 0 || nWidth <= 0 || nHeight <= 0 || nWidth > 16384 || nHeight > 16384 ||
        (nBpp != 8 && nBpp != 16 && nBpp != 24 && nBpp != 32)) {
        return 0;
    }
    memset((void *)pBuff, 0x40 + (u->id * 53) % 0x80, (size_t)nWidth * (size_t)nHeight * (size_t)(nBpp / 8));
    return 1;
}

