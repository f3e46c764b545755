/*
 * PELNETOCore stand-in: a plain stand-in for the native engine PELNETOCore.dll, which can't be had.
 * Network part (MppApiNetwork.cs, MppApiProjectorInfo.cs, MppApiUserInfo.cs): projector list,
 * selection and connection, network adapter, users, projection areas and thumbnails.
 * Everything is held in memory; there is no network or device work. The lists stay empty until
 * the debug entry points MppApi_SetDummyData / MppApi_SetDummyDataUserInfo / MppApi_SetDummyUsbKeyInfo
 * fill them (loopback addresses only). Commands answer synchronously through the registered callback.
 */
#include <stdio.h>
#include <string.h>
#include "stub.h"

#define STR_MAX 1024

/* ErrorCode.cs */
#define ERR_SUCCESS              0
#define ERR_OUTOF_INDEX          (-4)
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

/* MppApiProjectorInfo._e_proj_status */
enum { PROJ_STATUS_STANDBY, PROJ_STATUS_USING, PROJ_STATUS_MIRROR, PROJ_STATUS_APPUSING,
       PROJ_STATUS_NOT_SUPPORT, PROJ_STATUS_SEARCH, PROJ_STATUS_NOTHING, PROJ_STATUS_UN_ACQUISITION };

#define SUPPORT_CFG_ALL        0x7 /* presentation | collaboration | moderation */
#define SUPPORT_CFG_MODERATION 0x4

#define USER_MODE_PARTICIPANT 0
#define USER_MODE_MODERATOR   1
#define CFG_MODERATION_PARTICIPANT 3
#define CFG_MODERATION_MODERATOR   4
#define CFG_COUNT                  5

#define PRJ_PJ_MODE_STOP 0x2
#define NUM_SCREEN_MAX   4
#define USER_COLORS      8

#define USB_KEY_TYPE_EASY 1

#define MAX_PROJ   32
#define MAX_USER   64
#define MAX_PARAM  32
#define DUMMY_PROJ 3
#define DUMMY_USER 4
#define DUMMY_MIRRORS 2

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

typedef struct {
    WCHAR16 wszSSID[STR_MAX];
    BOOL32 bChkRet;
} MPP_API_CHK_NETWORK_SETTING_INFO;

typedef struct {
    WCHAR16 wszSSID[STR_MAX];
} MPP_API_DEL_NETWORK_SETTING_INFO;

typedef struct {
    int32_t nSize;
    int32_t nID;
    int32_t nType;
    WCHAR16 wszPrjName[STR_MAX];
    WCHAR16 wszSSID[STR_MAX];
    BOOL32 bRapidStartSSID;
    int32_t nNetworkType;
    int32_t nSecurityInfo;
    int32_t nProjectorID;
} USB_KEY_INFO;

/* Leading fields of MppApiAddrFile.ADDR_FILE_INFO (only these are read). */
typedef struct {
    int32_t m_nType;
    BOOL32 m_bShare;
    BOOL32 m_bReadFlg;
    WCHAR16 m_strName[STR_MAX];
    intptr_t m_pParent;
    intptr_t m_pThis;
    WCHAR16 m_strSSID[STR_MAX];
    WCHAR16 m_strPrjName[STR_MAX];
    WCHAR16 m_strIPAddr[STR_MAX];
    WCHAR16 m_strUniqueID[STR_MAX];
    WCHAR16 m_strComment[STR_MAX];
} ADDR_FILE_HEAD;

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
    BOOL32 disconnect;
    BOOL32 selectThumb;
    BOOL32 myself;
    BOOL32 relation;
} USER;

static PROJ g_proj[MAX_PROJ];
static int g_projCount;
static BOOL32 g_dummy;            /* MppApi_SetDummyData was called */
static int32_t g_status = CONNECT_NON;
static BOOL32 g_end;              /* an end request was made (exit command / disconnect for end) */
static BOOL32 g_easy;             /* last search was the SSID-switching auto search */
static BOOL32 g_showOption;       /* option dialog command in progress */
static int32_t g_selectNic = -1;

static USER g_user[MAX_USER];
static int g_userCount;
static int32_t g_nextUserId = 1;
static int32_t g_areaUser[NUM_SCREEN_MAX]; /* user id, 0 = empty */
static BOOL32 g_areaActive[NUM_SCREEN_MAX];
static int32_t g_userMode = USER_MODE_PARTICIPANT;
static int32_t g_cfg;             /* _e_UseProjectionConfiguration */
static WCHAR16 g_modPassword[STR_MAX];

static int32_t g_thumbType = -1;
static int32_t g_thumbW, g_thumbH;
static int32_t g_thumbIds[MAX_USER];
static int g_thumbIdCount;

static USB_KEY_INFO g_usb[DUMMY_PROJ];
static int g_usbCount;
static int g_usbEasyIndex = -1;
static BOOL32 g_usbKeyMode;
static int32_t g_usbErrMsgID, g_usbErrDetail;
static int32_t g_usbKeyDrive;
static BOOL32 g_usbHybrid, g_usbArrival;

static int32_t g_paramAction[MAX_PARAM], g_paramValue[MAX_PARAM];
static int g_paramCount;

static intptr_t g_mainWnd;
static BOOL32 g_screenLock, g_screenDivision, g_fixedReconnect;
static int32_t g_delivery[6];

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

/* Dummy projector n (1..DUMMY_PROJ): "Projector n" at 127.0.0.n. */
static void make_dummy_projector(int n, int32_t detectMode, PROJECTOR_INFO *p)
{
    char buf[64];
    memset(p, 0, sizeof *p);
    p->m_nDetectMode = detectMode;
    p->m_nProjectorID = n;
    snprintf(buf, sizeof buf, "Projector %d", n);
    wfromc(p->m_strProjectorName, STR_MAX, buf);
    snprintf(buf, sizeof buf, "127.0.0.%d", n);
    wfromc(p->m_strIPAddr, STR_MAX, buf);
    snprintf(buf, sizeof buf, "DUMMY%04d", n);
    wfromc(p->m_strUniqueID, STR_MAX, buf);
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
static int keep_unselected_or_connecting(const PROJ *p) { return !p->selected || p->connecting; }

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

/*
 * Replaces the found list (connected entries stay) with the dummy projectors that match;
 * nothing is found unless MppApi_SetDummyData was called.
 */
static void fill_from_dummy(int32_t detectMode, MATCH_FN match, const void *arg)
{
    int n;
    proj_filter(keep_connecting);
    if (!g_dummy) {
        return;
    }
    for (n = 1; n <= DUMMY_PROJ && g_projCount < MAX_PROJ; n++) {
        PROJ *p = &g_proj[g_projCount];
        PROJECTOR_INFO cand;
        make_dummy_projector(n, detectMode, &cand);
        if (proj_index_by_id(n) >= 0 || (match != NULL && !match(&cand, arg))) {
            continue;
        }
        memset(p, 0, sizeof *p);
        p->info = cand;
        p->mirrors = (n == 1) ? DUMMY_MIRRORS : 0;
        g_projCount++;
    }
}

static int32_t search(int32_t detectMode, MATCH_FN match, const void *arg)
{
    fill_from_dummy(detectMode, match, arg);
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

/* Profile search: the address-book entry names the projector by unique id or address. */
static int match_profile(PROJECTOR_INFO *cand, const void *arg)
{
    const ADDR_FILE_HEAD *a = (const ADDR_FILE_HEAD *)arg;
    if ((a->m_strUniqueID[0] != 0 && wcmp(a->m_strUniqueID, cand->m_strUniqueID) == 0) ||
        (a->m_strIPAddr[0] != 0 && wcmp(a->m_strIPAddr, cand->m_strIPAddr) == 0)) {
        wcopy(cand->m_strProjectorFileName, STR_MAX, a->m_strName);
        wcopy(cand->m_strComment, STR_MAX, a->m_strComment);
        return 1;
    }
    return 0;
}

/* USB key search: the projectors on the key; in easy mode only the current easy entry. */
static int match_usb(PROJECTOR_INFO *cand, const void *arg)
{
    int i;
    (void)arg;
    for (i = 0; i < g_usbCount; i++) {
        if ((g_usbEasyIndex < 0 || g_usbEasyIndex == i) && g_usb[i].nProjectorID == cand->m_nProjectorID) {
            return 1;
        }
    }
    return 0;
}

static int first_easy_usb(int from)
{
    int i;
    for (i = from; i < g_usbCount; i++) {
        if (g_usb[i].nType == USB_KEY_TYPE_EASY) {
            return i;
        }
    }
    return -1;
}

static int32_t usb_search(void)
{
    g_usbKeyMode = 1;
    g_easy = 0;
    return search(DETECT_MODE_FIXED, match_usb, NULL);
}

static void do_disconnect(BOOL32 bAll)
{
    int i;
    if (g_status != CONNECT_NON) {
        g_status = CONNECT_DISCONNECTING;
        for (i = 0; i < g_projCount; i++) {
            g_proj[i].connecting = 0;
        }
        if (bAll) {
            for (i = 0; i < g_userCount; i++) {
                g_user[i].disconnect = 1;
            }
        }
        g_status = CONNECT_NON;
    }
    stub_send(WM_DISCONNECT_END, ERR_SUCCESS, 0);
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

static USER *user_add(const WCHAR16 *name, BOOL32 myself)
{
    USER *u;
    if (g_userCount >= MAX_USER) {
        return NULL;
    }
    u = &g_user[g_userCount++];
    memset(u, 0, sizeof *u);
    u->id = g_nextUserId++;
    wcopy(u->name, STR_MAX, name);
    u->prjStatus = PRJ_PJ_MODE_STOP;
    u->myself = myself;
    return u;
}

/* Removes users for which drop() is true and empties the areas they held. */
static void user_filter(int (*drop)(const USER *, int), int arg)
{
    int i, a, n = 0;
    for (i = 0; i < g_userCount; i++) {
        if (drop(&g_user[i], arg)) {
            for (a = 0; a < NUM_SCREEN_MAX; a++) {
                if (g_areaUser[a] == g_user[i].id) {
                    g_areaUser[a] = 0;
                }
            }
        } else {
            if (n != i) {
                g_user[n] = g_user[i];
            }
            n++;
        }
    }
    g_userCount = n;
}

static int drop_all(const USER *u, int arg) { (void)u; (void)arg; return 1; }
static int drop_myself(const USER *u, int arg) { (void)arg; return u->myself; }
static int drop_others(const USER *u, int arg) { (void)arg; return !u->myself; }
static int drop_id(const USER *u, int id) { return u->id == id; }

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

/* Connected to a projector that supports moderation (thumbnails, delivery, screen lock). */
static BOOL32 connected_moderation(void)
{
    int i;
    if (g_status != CONNECT_CONNECTED) {
        return 0;
    }
    for (i = 0; i < g_projCount; i++) {
        if (g_proj[i].connecting && (g_proj[i].info.m_nSupportProjectionConfiguration & SUPPORT_CFG_MODERATION)) {
            return 1;
        }
    }
    return 0;
}

/* ======================= MppApiProjectorInfo ======================= */

EXPORT void CDECL MppApi_SetDummyData(void)
{
    g_dummy = 1;
    fill_from_dummy(DETECT_MODE_AUTO, NULL, NULL);
}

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

EXPORT BOOL32 CDECL MppApi_IsEnableStatus(int32_t nProjectorIndex)
{
    PROJ *p = proj_at(nProjectorIndex);
    int32_t s = p != NULL ? p->info.m_nStatus : PROJ_STATUS_NOTHING;
    return s == PROJ_STATUS_STANDBY || s == PROJ_STATUS_USING || s == PROJ_STATUS_MIRROR;
}

EXPORT BOOL32 CDECL MppApi_IsEnableChkBox(int32_t nProjectorIndex)
{
    return MppApi_IsEnableStatus(nProjectorIndex) && !g_proj[nProjectorIndex].connecting;
}

EXPORT BOOL32 CDECL MppApi_IsSelectPrjOtherAppUsing(void)
{
    int i;
    for (i = 0; i < g_projCount; i++) {
        if (g_proj[i].selected && g_proj[i].info.m_nStatus == PROJ_STATUS_APPUSING) {
            return 1;
        }
    }
    return 0;
}

/* Connected projectors stay in the list. */
EXPORT void CDECL MppApi_ClearAllProjectorList(void)
{
    proj_filter(keep_connecting);
}

/* Deletes the selected projectors that are not connected. */
EXPORT void CDECL MppApi_DeleteProjector(void)
{
    proj_filter(keep_unselected_or_connecting);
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

EXPORT int32_t CDECL MPP_PROJECTOR_GetStatus(PROJECTOR_INFO *pstInfo, BOOL32 bTrueStatus)
{
    PROJ *p = proj_of(pstInfo);
    (void)bTrueStatus;
    return p != NULL ? p->info.m_nStatus : PROJ_STATUS_NOTHING;
}

/* ======================= MppApiNetwork: commands ======================= */

EXPORT int32_t CDECL MppApi_AddCommuCmdAutoSearch(BOOL32 bProjectionAfter)
{
    (void)bProjectionAfter;
    g_easy = 1;
    g_usbKeyMode = 0;
    return search(DETECT_MODE_AUTO, NULL, NULL);
}

EXPORT int32_t CDECL MppApi_AddCommuCmdFixedSearch(const WCHAR16 *strParam)
{
    g_easy = 0;
    g_usbKeyMode = 0;
    return search(DETECT_MODE_FIXED, match_fixed, strParam);
}

EXPORT int32_t CDECL MppApi_AddCommuCmdProfileSearch(void *pstInfoFile, BOOL32 bShortcut)
{
    if (pstInfoFile == NULL) {
        return ERR_PARAMETER;
    }
    g_easy = 0;
    g_usbKeyMode = 0;
    return search(bShortcut ? DETECT_MODE_SHORTCUT : DETECT_MODE_ADDR_BOOK, match_profile, pstInfoFile);
}

EXPORT int32_t CDECL MppApi_AddCommuCmdUsbKeySearch(void)
{
    g_usbEasyIndex = first_easy_usb(0);
    return usb_search();
}

EXPORT int32_t CDECL MppApi_AddCommuCmdUsbKeyNextSearch(int32_t nNowCommand, BOOL32 bNext, BOOL32 bRetry)
{
    (void)nNowCommand;
    (void)bRetry;
    if (bNext && g_usbEasyIndex >= 0) {
        g_usbEasyIndex = first_easy_usb(g_usbEasyIndex + 1);
    }
    return usb_search();
}

EXPORT BOOL32 CDECL MppApi_NextEasySearchData(void)
{
    int next = first_easy_usb(g_usbEasyIndex + 1);
    if (next < 0) {
        return 0;
    }
    g_usbEasyIndex = next;
    return 1;
}

EXPORT int32_t CDECL MppApi_AddCommuCmdUpdateManual(void)
{
    g_usbEasyIndex = -1;
    return usb_search();
}

EXPORT int32_t CDECL MppApi_AddCommuCmdUpdateEasy(void)
{
    if (g_usbEasyIndex < 0) {
        g_usbEasyIndex = first_easy_usb(0);
    }
    return usb_search();
}

EXPORT int32_t CDECL MppApi_AddCommuCmdUsbKeyCancel(void)
{
    g_usbKeyMode = 0;
    g_usbEasyIndex = -1;
    stub_send(WM_MGR_CANCEL_USB_KEY, ERR_SUCCESS, 0);
    return ERR_SUCCESS;
}

EXPORT int32_t CDECL MppApi_AddCommuCmdUsbKeyStartWait(void)
{
    stub_send(WM_MGR_WAIT_USB_KEY, ERR_SUCCESS, 0);
    return ERR_SUCCESS;
}

EXPORT int32_t CDECL MppApi_AddCommuCmdShowDialogOption(void)
{
    g_showOption = 1;
    stub_send(WM_SHOW_OPTION_DIALOG, 0, 0);
    g_showOption = 0;
    stub_send(WM_MGR_SHOW_OPTION_DIALOG_END, ERR_SUCCESS, 0);
    return ERR_SUCCESS;
}

/* Connects to the selected projectors. */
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
    if (g_status == CONNECT_CONNECTING) { /* not disconnected meanwhile */
        g_status = CONNECT_CONNECTED;
        stub_send(WM_MGR_CONNET_END, ERR_SUCCESS, proj_count_flag(0));
    }
    return ERR_SUCCESS;
}

EXPORT int32_t CDECL MppApi_AddCommuCmdDisConnect(BOOL32 bEndApp, BOOL32 bAll)
{
    if (bEndApp) {
        g_end = 1;
    }
    do_disconnect(bAll);
    return ERR_SUCCESS;
}

EXPORT int32_t CDECL MppApi_AddCommuCmdExitApp(void)
{
    g_end = 1;
    if (g_status != CONNECT_NON) {
        do_disconnect(0);
    }
    stub_send(WM_MGR_EXIT_APP, ERR_SUCCESS, 0);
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

EXPORT BOOL32 CDECL MppApi_IsEasy(void)
{
    return g_easy;
}

EXPORT BOOL32 CDECL MppApi_IsCommandShowOption(void)
{
    return g_showOption;
}

EXPORT void CDECL MppApi_ResetConnectFlg(void)
{
    /* Nothing to reset: a connection is either made or refused within the command. */
}

EXPORT void CDECL MppApi_FixedUseReconnectMode(void)
{
    g_fixedReconnect = 1;
}

EXPORT void CDECL MppApi_OutputTrace(const WCHAR16 *strLog)
{
    (void)strLog;
}

EXPORT void CDECL MppApi_SetMainWnd(intptr_t handle)
{
    g_mainWnd = handle;
}

EXPORT void CDECL MppApi_SetRequestClientScreenLokStatus(BOOL32 bStart)
{
    g_screenLock = bStart;
}

EXPORT BOOL32 CDECL MppApi_SetEngineScreenDivsion(BOOL32 bRequestChangeInputLan)
{
    g_screenDivision = bRequestChangeInputLan;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_SetParametersInfo(int32_t nAction, int32_t nParam)
{
    int i;
    for (i = 0; i < g_paramCount && g_paramAction[i] != nAction; i++) {
    }
    if (i == MAX_PARAM) {
        return 0;
    }
    if (i == g_paramCount) {
        g_paramAction[g_paramCount++] = nAction;
    }
    g_paramValue[i] = nParam;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetParametersInfo(int32_t nAction, int32_t *pnParam)
{
    int i;
    for (i = 0; i < g_paramCount; i++) {
        if (g_paramAction[i] == nAction && pnParam != NULL) {
            *pnParam = g_paramValue[i];
            return 1;
        }
    }
    return 0;
}

/* Projection mode of myself on a connected projector. */
EXPORT BOOL32 CDECL MppApi_SetProjectionMode(int32_t nProjectorID, int32_t nMode)
{
    int i = proj_index_by_id(nProjectorID);
    USER *me = myself();
    if (i < 0 || !g_proj[i].connecting) {
        return 0;
    }
    if (me != NULL) {
        me->prjStatus = nMode;
    }
    return 1;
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

EXPORT BOOL32 CDECL MppApi_DisConnectProjectorOtherUser(USER_INFO *info)
{
    USER *u = user_of(info);
    if (u == NULL) {
        return 0;
    }
    u->disconnect = 1;
    return 1;
}

/* No projector in the stand-in runs WebRTC. */
EXPORT BOOL32 CDECL MppApi_IsWebRTCMode(int32_t nProjectorID)
{
    (void)nProjectorID;
    return 0;
}

EXPORT int32_t CDECL MppApi_GetWebRTCEncodeMethod(int32_t nProjectorID)
{
    (void)nProjectorID;
    return 0;
}

EXPORT BOOL32 CDECL MppApi_RequestDisplayKeyword(int32_t nProjectorID)
{
    return proj_index_by_id(nProjectorID) >= 0;
}

EXPORT int32_t CDECL MppApi_SetUserMode(int32_t nUserMode, const WCHAR16 *strPassword)
{
    if (nUserMode != USER_MODE_PARTICIPANT && nUserMode != USER_MODE_MODERATOR) {
        return ERR_PARAMETER;
    }
    g_userMode = nUserMode;
    wcopy(g_modPassword, STR_MAX, strPassword);
    if (g_cfg == CFG_MODERATION_PARTICIPANT || g_cfg == CFG_MODERATION_MODERATOR) {
        g_cfg = nUserMode == USER_MODE_MODERATOR ? CFG_MODERATION_MODERATOR : CFG_MODERATION_PARTICIPANT;
    }
    return ERR_SUCCESS;
}

EXPORT void CDECL MppApi_GetModeratorPassword(WCHAR16 *sbLang, int32_t nTextSize)
{
    if (nTextSize > 0) {
        wcopy(sbLang, (size_t)nTextSize, g_modPassword);
    }
}

/* Debug: steps the projection configuration 0..4 (bInit goes back to 0). */
EXPORT BOOL32 CDECL MppApi_DbgFunctionChangeNextProjectionMode(BOOL32 bInit)
{
    g_cfg = bInit ? 0 : (g_cfg + 1) % CFG_COUNT;
    return 1;
}

EXPORT int32_t CDECL MppApi_SetDeliverySetting(int32_t nCommand, BOOL32 bEnableWirte, BOOL32 bEnableSave,
                                               BOOL32 bEnableChangeUI, uint32_t usWhitePaperWidth, uint32_t usWhitePaperHeight)
{
    g_delivery[0] = nCommand;
    g_delivery[1] = bEnableWirte;
    g_delivery[2] = bEnableSave;
    g_delivery[3] = bEnableChangeUI;
    g_delivery[4] = (int32_t)usWhitePaperWidth;
    g_delivery[5] = (int32_t)usWhitePaperHeight;
    return ERR_SUCCESS;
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

EXPORT BOOL32 CDECL MppApi_IsSupportThumbnailTransfer(void)
{
    return connected_moderation();
}

EXPORT BOOL32 CDECL MppApi_IsSupportDeliveryImage(void)
{
    return connected_moderation();
}

EXPORT BOOL32 CDECL MppApi_IsSupportScreenLock(void)
{
    return connected_moderation();
}

/* No network setting is ever registered in the stand-in. */
EXPORT BOOL32 CDECL MppApi_IsRegisterNetworkSetting(MPP_API_CHK_NETWORK_SETTING_INFO *stInfo)
{
    if (stInfo != NULL) {
        stInfo->bChkRet = 0;
    }
    return 0;
}

EXPORT BOOL32 CDECL MppApi_DeleteNetworkSetting(MPP_API_DEL_NETWORK_SETTING_INFO *stInfo)
{
    (void)stInfo;
    return 0;
}

/* ---- network adapter: one loopback adapter ---- */

EXPORT int32_t CDECL MppApi_CreateNICList(void)
{
    return 1;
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

/* ---- USB key ---- */

/* Debug: the key holds one easy-connection entry per dummy projector. */
EXPORT void CDECL MppApi_SetDummyUsbKeyInfo(void)
{
    int n;
    PROJECTOR_INFO p;
    for (n = 1; n <= DUMMY_PROJ; n++) {
        USB_KEY_INFO *u = &g_usb[n - 1];
        make_dummy_projector(n, DETECT_MODE_FIXED, &p);
        memset(u, 0, sizeof *u);
        u->nSize = (int32_t)sizeof *u;
        u->nID = n;
        u->nType = USB_KEY_TYPE_EASY;
        wcopy(u->wszPrjName, STR_MAX, p.m_strProjectorName);
        wcopy(u->wszSSID, STR_MAX, p.m_strSSID);
        u->nProjectorID = n;
    }
    g_usbCount = DUMMY_PROJ;
}

EXPORT int32_t CDECL MppApi_GetUsbKeyInfoCount(void)
{
    return g_usbCount;
}

EXPORT int32_t CDECL MppApi_GetUsbKeyInfoData(int32_t nIndex, USB_KEY_INFO *stUsbInfo)
{
    if (stUsbInfo == NULL || stUsbInfo->nSize < (int32_t)sizeof *stUsbInfo) {
        return ERR_PARAMETER;
    }
    if (nIndex < 0 || nIndex >= g_usbCount) {
        return ERR_OUTOF_INDEX;
    }
    *stUsbInfo = g_usb[nIndex];
    return ERR_SUCCESS;
}

EXPORT int32_t CDECL MppApi_GetUsbKeyEasySearchIndex(void)
{
    return g_usbEasyIndex;
}

EXPORT BOOL32 CDECL MppApi_IsUsbKeyEasyMode(void)
{
    return g_usbKeyMode && g_usbEasyIndex >= 0;
}

EXPORT BOOL32 CDECL MppApi_IsUseUsbKey(void)
{
    return g_usbKeyMode;
}

EXPORT BOOL32 CDECL MppApi_IsUsbKeyAlreadyConnect(void)
{
    return g_usbKeyMode && g_status == CONNECT_CONNECTED;
}

EXPORT void CDECL MppApi_SetUsbKeyShowErrMessageID(int32_t nErrorMessageID, int32_t nDetailError)
{
    g_usbErrMsgID = nErrorMessageID;
    g_usbErrDetail = nDetailError;
}

EXPORT int32_t CDECL MppApi_GetUsbKeyShowErrMessageID(int32_t *pnDetailError)
{
    if (pnDetailError != NULL) {
        *pnDetailError = g_usbErrDetail;
    }
    return g_usbErrMsgID;
}

/* The reconnect-error list stays empty: no reconnection ever fails in the stand-in. */
EXPORT int32_t CDECL MppApi_GetUsbKeyReconnectTargetErrorListCount(void)
{
    return 0;
}

EXPORT int32_t CDECL MppApi_GetUsbKeyReconnectTargetErrorMsgID(int32_t nIndex)
{
    (void)nIndex;
    return -1;
}

EXPORT int32_t CDECL MppApi_GetUsbKeyReconnectTargetErrorType(int32_t nIndex)
{
    (void)nIndex;
    return -1;
}

EXPORT void CDECL MppApi_SetUsbKeyDevArrval(void)
{
    g_usbArrival = 1;
}

EXPORT void CDECL MppApi_SetUsbKeyDrive(int32_t nUsbKeyDrive)
{
    g_usbKeyDrive = nUsbKeyDrive;
}

EXPORT void CDECL MppApi_SetHybridUsbKeyMode(BOOL32 bHybridUsbKeyMode)
{
    g_usbHybrid = bHybridUsbKeyMode;
}

/* ======================= MppApiUserInfo ======================= */

/* Debug: "User 1" (myself) and "User 2".."User 4"; replaces the users held before. */
EXPORT BOOL32 CDECL MppApi_SetDummyDataUserInfo(void)
{
    int n;
    char buf[32];
    WCHAR16 name[32];
    user_filter(drop_all, 0);
    for (n = 1; n <= DUMMY_USER; n++) {
        snprintf(buf, sizeof buf, "User %d", n);
        wfromc(name, 32, buf);
        if (user_add(name, n == 1) == NULL) {
            return 0;
        }
    }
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

/* Number of active areas (1, 2 or 4 for the split modes). */
EXPORT int32_t CDECL MppApi_GetActiveCount(void)
{
    int i, n = 0;
    for (i = 0; i < NUM_SCREEN_MAX; i++) {
        n += g_areaActive[i] ? 1 : 0;
    }
    return n;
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

/* Adds a user named after stInfo and writes its handle back into stInfo. */
EXPORT BOOL32 CDECL MppApi_AddOtherUserInfo(USER_INFO *stInfo)
{
    USER *u = stInfo != NULL ? user_add(stInfo->m_strUserName, 0) : NULL;
    if (u == NULL) {
        return 0;
    }
    stInfo->m_pThis = u->id;
    return 1;
}

EXPORT BOOL32 CDECL MppApi_DelOtherUserInfo(int32_t nIndex)
{
    USER *u = other_at(nIndex);
    if (u == NULL) {
        return 0;
    }
    user_filter(drop_id, u->id);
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

EXPORT int32_t CDECL MppApi_GetOtherUserInfoIndexByUniqID(int32_t ulUniqID)
{
    int i, n = 0;
    for (i = 0; i < g_userCount; i++) {
        if (!g_user[i].myself) {
            if (g_user[i].id == ulUniqID) {
                return n;
            }
            n++;
        }
    }
    return -1;
}

EXPORT BOOL32 CDECL MppApi_GetOtherUserInfoByUniqID(int32_t ulUniqID, USER_INFO *stInfo)
{
    return MppApi_GetOtherUserInfo(MppApi_GetOtherUserInfoIndexByUniqID(ulUniqID), stInfo);
}

EXPORT int32_t CDECL MppApi_GetOtherUserInfoCount(void)
{
    int i, n = 0;
    for (i = 0; i < g_userCount; i++) {
        n += g_user[i].myself ? 0 : 1;
    }
    return n;
}

/* The moderator is myself once MppApi_SetUserMode chose the moderator mode. */
EXPORT BOOL32 CDECL MppApi_GetModeratorInfo(USER_INFO *stInfo)
{
    if (g_userMode != USER_MODE_MODERATOR) {
        return 0;
    }
    return MppApi_GetMyselfInfo(stInfo);
}

EXPORT int32_t CDECL MppApi_GetProjectionConfiguration(void)
{
    return g_cfg;
}

EXPORT void CDECL MppApi_ResetMgrUserInf(void)
{
    user_filter(drop_all, 0);
    memset(g_areaUser, 0, sizeof g_areaUser);
    memset(g_areaActive, 0, sizeof g_areaActive);
}

EXPORT void CDECL MppApi_RemoveMyself(void)
{
    user_filter(drop_myself, 0);
}

EXPORT void CDECL MppApi_RemoveOtherAll(void)
{
    user_filter(drop_others, 0);
}

EXPORT void CDECL MppApi_RefreshThumbnail(int32_t e_type)
{
    g_thumbType = e_type;
}

EXPORT int32_t CDECL MppApi_GetSelectThumbnailCount(void)
{
    int i, n = 0;
    for (i = 0; i < g_userCount; i++) {
        n += g_user[i].selectThumb ? 1 : 0;
    }
    return n;
}

EXPORT void CDECL MppApi_ResetSelectThumbnailFlg(void)
{
    int i;
    for (i = 0; i < g_userCount; i++) {
        g_user[i].selectThumb = 0;
    }
}

/* Clears the caller's copy (name and handle). */
EXPORT void CDECL MPP_USER_ResetInfo(USER_INFO *stInfo)
{
    if (stInfo != NULL) {
        memset(stInfo, 0, sizeof *stInfo);
    }
}

EXPORT int32_t CDECL MPP_USER_GetUniqID(USER_INFO *stInfo)
{
    USER *u = user_of(stInfo);
    return u != NULL ? u->id : 0;
}

EXPORT int32_t CDECL MPP_USER_GetColorIndex(USER_INFO *stInfo)
{
    USER *u = user_of(stInfo);
    return u != NULL ? (u->id - 1) % USER_COLORS : -1;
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
    USER *u = user_of(stInfo);
    return u == NULL || u->disconnect;
}

EXPORT int32_t CDECL MPP_USER_GetProjectionStatus(USER_INFO *stInfo)
{
    USER *u = user_of(stInfo);
    return u != NULL ? u->prjStatus : PRJ_PJ_MODE_STOP;
}

EXPORT void CDECL MPP_USER_SetProjectionStatus(USER_INFO *stInfo, int32_t nStatus)
{
    USER *u = user_of(stInfo);
    if (u != NULL) {
        u->prjStatus = nStatus;
    }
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

EXPORT void CDECL MPP_USER_ReverseSelectThumbnailFlg(USER_INFO *stInfo)
{
    USER *u = user_of(stInfo);
    if (u != NULL) {
        u->selectThumb = !u->selectThumb;
    }
}

EXPORT void CDECL MPP_USER_SetSelectThumbnailFlg(USER_INFO *stInfo, BOOL32 bFlg)
{
    USER *u = user_of(stInfo);
    if (u != NULL) {
        u->selectThumb = bFlg ? 1 : 0;
    }
}

/* Declared void on the C# side, so the flag cannot be returned. */
EXPORT void CDECL MPP_USER_IsSelectThumbnailFlg(USER_INFO *stInfo)
{
    (void)stInfo;
}

EXPORT void CDECL MPP_USER_SetMyselfFlg(USER_INFO *stInfo, BOOL32 bFlg)
{
    USER *u = user_of(stInfo);
    if (u != NULL) {
        u->myself = bFlg ? 1 : 0;
    }
}

EXPORT void CDECL MPP_USER_SetRelationFlg(USER_INFO *stInfo, BOOL32 bSelect)
{
    USER *u = user_of(stInfo);
    if (u != NULL) {
        u->relation = bSelect ? 1 : 0;
    }
}
