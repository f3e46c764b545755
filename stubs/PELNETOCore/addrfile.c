/*
 * PELNETOCore stand-in: a plain stand-in for the native engine PELNETOCore.dll, which can't be had.
 * Address book part (Model/Core/MppApiAddrFile.cs).
 *
 * The address book is a tree held in memory: the local root, the shared root, a temporary root
 * and the roots of the last file read. ADDR_FILE_INFO values are snapshots of nodes. Their
 * m_pThis holds the node's id (a number starting at 1, never reused) and m_pParent the parent's
 * id (0 for a root); a snapshot whose node is gone is refused, never dereferenced.
 *
 * Files are UTF-8 text, one line each, fields split by TAB (\\, \t, \n and \r escaped in text):
 *     PELNETO-ADDRBOOK<TAB>1<TAB>BOOK|EXPORT|SHORTCUT
 *     SECTION<TAB>MAIN|EASY|ANY
 *     FOLDER<TAB>level<TAB>name
 *     PROJECTOR<TAB>level<TAB>name<TAB>projector name<TAB>IP<TAB>unique id<TAB>comment<TAB>SSID
 * A section holds one book; level 1 entries are its top entries, level n+1 entries belong to the
 * folder at level n above them. MAIN is the address book, EASY the easy-mode book, and ANY a single
 * exported subtree that reads into both.
 *
 * No network: the shared book is "downloaded" from a local path only.
 */
#include "stub.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#ifdef _WIN32
#include <wchar.h>
#define PATH_SEP '\\'
#else
#define PATH_SEP '/'
#endif

/* MppApiAddrFile constants */
#define ADDR_FILE_TYPE_FILE   1
#define ADDR_FILE_TYPE_FOLDER 2
#define ADDR_FILE_TYPE_ROOT   3

#define READ_FILE_ERROR_SUCCESS     0
#define READ_FILE_ERROR_NON_FILE    (-1)
#define READ_FILE_ERROR_FORMAT      (-2)
#define READ_FILE_ERROR_NON_DATA    (-3)
#define READ_FILE_ERROR_OVER_FOLDER (-4)

#define HTTP_FILE_ACCESS_RET_SUCCESS        0
#define HTTP_FILE_ACCESS_RET_ERR_FILEOPEN   (-1)
#define HTTP_FILE_ACCESS_RET_ERR_URL        (-2)
#define HTTP_FILE_ACCESS_RET_ERR_HTTPCONNECT (-3)
#define HTTP_FILE_ACCESS_RET_ERR_GETFILE    (-6)
#define HTTP_FILE_ACCESS_RET_ERR_FILE_EMPTY (-7)
#define HTTP_FILE_ACCESS_RET_ERR_FILEPATH_EMPTY (-8)

/* MppApiDefine.MppApi_Result */
#define MPPAPI_OK                0
#define MPPAPI_ERR_NO_FILE       (-1)
#define MPPAPI_ERR_INVALID_PARAM (-4)

/* Kinds of file by their header (no C# constants exist for them). */
#define FILE_KIND_ADDRBOOK 1
#define FILE_KIND_SHORTCUT 2

/* "8レイヤ以上": at most 8 folder layers below a root. */
#define MAX_LAYER 8
#define MAX_FILE_LEVEL 256

#define FIELD BUFF_SIZE_STRING
#define PATH_CAP 4096

static const char FILE_MAGIC[] = "PELNETO-ADDRBOOK";
static const char SHARE_FILE[] = "PELNETOAddrBookShare.def";
static const char SHARE_TEMP_FILE[] = "PELNETOAddrBookShare.tmp";
static const char DRAG_ADDR_FILE[] = "PELNETODragDropAddr.mplist";
static const char DRAG_PROJ_FILE[] = "PELNETODragDropProj.mplist";

/* MppApiAddrFile.ADDR_FILE_INFO, sequential layout. */
typedef struct {
    int32_t m_nType;
    BOOL32 m_bShare;
    BOOL32 m_bReadFlg;
    WCHAR16 m_strName[FIELD];
    intptr_t m_pParent;
    intptr_t m_pThis;
    WCHAR16 m_strSSID[FIELD];
    WCHAR16 m_strPrjName[FIELD];
    WCHAR16 m_strIPAddr[FIELD];
    WCHAR16 m_strUniqueID[FIELD];
    WCHAR16 m_strComment[FIELD];
    uint32_t m_nIP;
} ADDR_FILE_INFO;

typedef struct Node Node;
struct Node {
    intptr_t id;
    int32_t type;
    BOOL32 share;
    BOOL32 readflg;
    WCHAR16 name[FIELD];
    WCHAR16 ssid[FIELD];
    WCHAR16 prjname[FIELD];
    WCHAR16 ip[FIELD];
    WCHAR16 uniqueid[FIELD];
    WCHAR16 comment[FIELD];
    Node *parent;
    Node **kids;
    int nkids;
    int capkids;
};

/* ---------------------------------------------------------------- nodes */

static Node **g_reg;         /* id -> live node, NULL once freed */
static intptr_t g_reg_cap;
static intptr_t g_next_id = 1;

static Node *g_root;
static Node *g_share;
static Node *g_tmp;
static Node *g_read_main;    /* books of the last file read */
static Node *g_read_easy;

/* Projector entries below g_prj_owner, as built by MPP_ADDRFILE_GetChildPrjFileCount. */
static intptr_t *g_prj;
static int g_prj_count;
static int g_prj_cap;
static intptr_t g_prj_owner;

static Node *node_new(int32_t type, const WCHAR16 *name)
{
    Node *n;
    if (g_next_id >= g_reg_cap) {
        intptr_t cap = g_reg_cap ? g_reg_cap * 2 : 256;
        Node **reg = (Node **)realloc(g_reg, (size_t)cap * sizeof(Node *));
        if (reg == NULL) {
            return NULL;
        }
        memset(reg + g_reg_cap, 0, (size_t)(cap - g_reg_cap) * sizeof(Node *));
        g_reg = reg;
        g_reg_cap = cap;
    }
    n = (Node *)calloc(1, sizeof(Node));
    if (n == NULL) {
        return NULL;
    }
    n->id = g_next_id++;
    n->type = type;
    wcopy(n->name, FIELD, name);
    g_reg[n->id] = n;
    return n;
}

static void node_free(Node *n)
{
    int i;
    if (n == NULL) {
        return;
    }
    for (i = 0; i < n->nkids; i++) {
        node_free(n->kids[i]);
    }
    g_reg[n->id] = NULL;
    free(n->kids);
    free(n);
}

static void node_clear(Node *n)
{
    int i;
    for (i = 0; i < n->nkids; i++) {
        node_free(n->kids[i]);
    }
    n->nkids = 0;
}

static int node_index(const Node *parent, const Node *kid)
{
    int i;
    for (i = 0; i < parent->nkids; i++) {
        if (parent->kids[i] == kid) {
            return i;
        }
    }
    return -1;
}

static void node_detach(Node *n)
{
    Node *p = n->parent;
    int i;
    if (p == NULL) {
        return;
    }
    i = node_index(p, n);
    if (i >= 0) {
        memmove(p->kids + i, p->kids + i + 1, (size_t)(p->nkids - i - 1) * sizeof(Node *));
        p->nkids--;
    }
    n->parent = NULL;
}

/* Puts kid at position pos of parent (pos < 0: at the end). Returns 0 when out of memory. */
static int node_insert(Node *parent, int pos, Node *kid)
{
    if (parent->nkids == parent->capkids) {
        int cap = parent->capkids ? parent->capkids * 2 : 8;
        Node **kids = (Node **)realloc(parent->kids, (size_t)cap * sizeof(Node *));
        if (kids == NULL) {
            return 0;
        }
        parent->kids = kids;
        parent->capkids = cap;
    }
    if (pos < 0 || pos > parent->nkids) {
        pos = parent->nkids;
    }
    memmove(parent->kids + pos + 1, parent->kids + pos, (size_t)(parent->nkids - pos) * sizeof(Node *));
    parent->kids[pos] = kid;
    parent->nkids++;
    kid->parent = parent;
    return 1;
}

static void set_share(Node *n, BOOL32 share)
{
    int i;
    n->share = share;
    for (i = 0; i < n->nkids; i++) {
        set_share(n->kids[i], share);
    }
}

/* Deep copy, detached, with the share flag given. NULL when out of memory. */
static Node *node_clone(const Node *src, BOOL32 share)
{
    int i;
    Node *n = node_new(src->type, src->name);
    if (n == NULL) {
        return NULL;
    }
    n->share = share;
    n->readflg = src->readflg;
    wcopy(n->ssid, FIELD, src->ssid);
    wcopy(n->prjname, FIELD, src->prjname);
    wcopy(n->ip, FIELD, src->ip);
    wcopy(n->uniqueid, FIELD, src->uniqueid);
    wcopy(n->comment, FIELD, src->comment);
    for (i = 0; i < src->nkids; i++) {
        Node *k = node_clone(src->kids[i], share);
        if (k == NULL || !node_insert(n, -1, k)) {
            node_free(k);
            node_free(n);
            return NULL;
        }
    }
    return n;
}

/* Moves all children of src to dst (dst's own children are freed first), then frees src. */
static void node_adopt(Node *dst, Node *src)
{
    int i;
    node_clear(dst);
    free(dst->kids);
    dst->kids = src->kids;
    dst->nkids = src->nkids;
    dst->capkids = src->capkids;
    for (i = 0; i < dst->nkids; i++) {
        dst->kids[i]->parent = dst;
        set_share(dst->kids[i], dst->share);
    }
    src->kids = NULL;
    src->nkids = 0;
    src->capkids = 0;
    node_free(src);
}

static void ensure_roots(void)
{
    static const WCHAR16 root[] = { 'R', 'o', 'o', 't', 0 };
    static const WCHAR16 share[] = { 'S', 'h', 'a', 'r', 'e', 0 };
    static const WCHAR16 tmp[] = { 'T', 'm', 'p', 0 };
    if (g_root == NULL) {
        g_root = node_new(ADDR_FILE_TYPE_ROOT, root);
    }
    if (g_share == NULL) {
        g_share = node_new(ADDR_FILE_TYPE_ROOT, share);
        if (g_share != NULL) {
            g_share->share = 1;
        }
    }
    if (g_tmp == NULL) {
        g_tmp = node_new(ADDR_FILE_TYPE_ROOT, tmp);
    }
}

static Node *node_of(const ADDR_FILE_INFO *info)
{
    if (info == NULL || info->m_pThis <= 0 || info->m_pThis >= g_next_id) {
        return NULL;
    }
    return g_reg[info->m_pThis];
}

static int is_container(const Node *n)
{
    return n != NULL && (n->type == ADDR_FILE_TYPE_ROOT || n->type == ADDR_FILE_TYPE_FOLDER);
}

/* "a.b.c.d" -> a in the high byte; 0 when the text is no dotted quad. */
static uint32_t ip_value(const WCHAR16 *s)
{
    uint32_t v = 0;
    int part;
    for (part = 0; part < 4; part++) {
        uint32_t x = 0;
        int digits = 0;
        while (*s >= '0' && *s <= '9' && digits < 3) {
            x = x * 10 + (uint32_t)(*s - '0');
            s++;
            digits++;
        }
        if (digits == 0 || x > 255) {
            return 0;
        }
        v = (v << 8) | x;
        if (part < 3) {
            if (*s != '.') {
                return 0;
            }
            s++;
        }
    }
    return *s == 0 ? v : 0;
}

static void fill_info(ADDR_FILE_INFO *o, const Node *n)
{
    if (o == NULL || n == NULL) {
        return;
    }
    o->m_nType = n->type;
    o->m_bShare = n->share;
    o->m_bReadFlg = n->readflg;
    wcopy(o->m_strName, FIELD, n->name);
    o->m_pParent = n->parent ? n->parent->id : 0;
    o->m_pThis = n->id;
    wcopy(o->m_strSSID, FIELD, n->ssid);
    wcopy(o->m_strPrjName, FIELD, n->prjname);
    wcopy(o->m_strIPAddr, FIELD, n->ip);
    wcopy(o->m_strUniqueID, FIELD, n->uniqueid);
    wcopy(o->m_strComment, FIELD, n->comment);
    o->m_nIP = ip_value(n->ip);
}

/* ---------------------------------------------------------------- names and layers */

static const Node *kid_named(const Node *parent, int32_t type, const WCHAR16 *name, const Node *except)
{
    int i;
    for (i = 0; i < parent->nkids; i++) {
        const Node *k = parent->kids[i];
        if (k != except && k->type == type && wcmp(k->name, name) == 0) {
            return k;
        }
    }
    return NULL;
}

/* base, "base (2)", "base (3)", ...: the first not used by a child of parent of that type. */
static void next_name(const Node *parent, int32_t type, const WCHAR16 *base, WCHAR16 *out, size_t cap)
{
    WCHAR16 cand[FIELD];
    long k;
    if (kid_named(parent, type, base, NULL) == NULL) {
        wcopy(out, cap, base);
        return;
    }
    for (k = 2;; k++) {
        char suffix[32];
        size_t blen = wlen(base);
        size_t slen;
        snprintf(suffix, sizeof suffix, " (%ld)", k);
        slen = strlen(suffix);
        if (blen + slen + 1 > FIELD) {
            blen = FIELD - slen - 1;
        }
        memcpy(cand, base, blen * sizeof(WCHAR16));
        wfromc(cand + blen, FIELD - blen, suffix);
        if (kid_named(parent, type, cand, NULL) == NULL) {
            wcopy(out, cap, cand);
            return;
        }
    }
}

/* Folder layers from the root down to n (a root is layer 0, a file sits on its folder's layer). */
static int layer_of(const Node *n)
{
    int c = 0;
    for (; n != NULL; n = n->parent) {
        if (n->type == ADDR_FILE_TYPE_FOLDER) {
            c++;
        }
    }
    return c;
}

/* Folder layers that n brings along: n itself when a folder, plus its deepest folder chain. */
static int layers_below(const Node *n)
{
    int best = 0;
    int i;
    for (i = 0; i < n->nkids; i++) {
        int v = layers_below(n->kids[i]);
        if (v > best) {
            best = v;
        }
    }
    return best + (n->type == ADDR_FILE_TYPE_FOLDER ? 1 : 0);
}

/* ---------------------------------------------------------------- text and paths */

/* One code point from UTF-16 at *s (advancing it); lone surrogates give U+FFFD. */
static uint32_t w_next(const WCHAR16 **s)
{
    uint32_t c = **s;
    (*s)++;
    if (c >= 0xD800 && c <= 0xDBFF && **s >= 0xDC00 && **s <= 0xDFFF) {
        c = 0x10000 + ((c - 0xD800) << 10) + (uint32_t)(**s - 0xDC00);
        (*s)++;
    } else if (c >= 0xD800 && c <= 0xDFFF) {
        c = 0xFFFD;
    }
    return c;
}

static size_t utf8_put(char *out, uint32_t c)
{
    if (c < 0x80) {
        out[0] = (char)c;
        return 1;
    }
    if (c < 0x800) {
        out[0] = (char)(0xC0 | (c >> 6));
        out[1] = (char)(0x80 | (c & 0x3F));
        return 2;
    }
    if (c < 0x10000) {
        out[0] = (char)(0xE0 | (c >> 12));
        out[1] = (char)(0x80 | ((c >> 6) & 0x3F));
        out[2] = (char)(0x80 | (c & 0x3F));
        return 3;
    }
    out[0] = (char)(0xF0 | (c >> 18));
    out[1] = (char)(0x80 | ((c >> 12) & 0x3F));
    out[2] = (char)(0x80 | ((c >> 6) & 0x3F));
    out[3] = (char)(0x80 | (c & 0x3F));
    return 4;
}

/* One code point from UTF-8 in [*p, end) (advancing *p); bad bytes give U+FFFD. */
static uint32_t utf8_next(const char **p, const char *end)
{
    const unsigned char *s = (const unsigned char *)*p;
    uint32_t c = s[0];
    int more = 0;
    int i;
    if (c < 0x80) {
        *p += 1;
        return c;
    } else if ((c & 0xE0) == 0xC0) {
        c &= 0x1F;
        more = 1;
    } else if ((c & 0xF0) == 0xE0) {
        c &= 0x0F;
        more = 2;
    } else if ((c & 0xF8) == 0xF0) {
        c &= 0x07;
        more = 3;
    } else {
        *p += 1;
        return 0xFFFD;
    }
    if ((const char *)s + more >= end) {
        *p = end;
        return 0xFFFD;
    }
    for (i = 1; i <= more; i++) {
        if ((s[i] & 0xC0) != 0x80) {
            *p += i;
            return 0xFFFD;
        }
        c = (c << 6) | (s[i] & 0x3F);
    }
    *p += more + 1;
    return c > 0x10FFFF ? 0xFFFD : c;
}

/* Decodes UTF-8 [p, end) into out (cap units); unescape turns \\ \t \n \r back into characters. */
static void utf8_to_w(const char *p, const char *end, WCHAR16 *out, size_t cap, int unescape)
{
    size_t n = 0;
    if (cap == 0) {
        return;
    }
    while (p < end) {
        uint32_t c;
        if (unescape && *p == '\\' && p + 1 < end &&
            (p[1] == '\\' || p[1] == 't' || p[1] == 'n' || p[1] == 'r')) {
            c = p[1] == 't' ? '\t' : p[1] == 'n' ? '\n' : p[1] == 'r' ? '\r' : '\\';
            p += 2;
        } else {
            c = utf8_next(&p, end);
        }
        if (c >= 0x10000) {
            if (n + 2 >= cap) {
                break;
            }
            out[n++] = (WCHAR16)(0xD800 + ((c - 0x10000) >> 10));
            out[n++] = (WCHAR16)(0xDC00 + ((c - 0x10000) & 0x3FF));
        } else {
            if (n + 1 >= cap) {
                break;
            }
            out[n++] = (WCHAR16)c;
        }
    }
    out[n] = 0;
}

#ifndef _WIN32
static void w_to_utf8(const WCHAR16 *s, char *out, size_t cap)
{
    size_t n = 0;
    while (s != NULL && *s != 0) {
        char b[4];
        size_t k = utf8_put(b, w_next(&s));
        if (n + k + 1 > cap) {
            break;
        }
        memcpy(out + n, b, k);
        n += k;
    }
    out[n] = 0;
}
#endif

/* Writes s as UTF-8 with TAB, newlines and backslash escaped. */
static void put_text(FILE *f, const WCHAR16 *s)
{
    while (*s != 0) {
        uint32_t c = w_next(&s);
        if (c == '\\') {
            fputs("\\\\", f);
        } else if (c == '\t') {
            fputs("\\t", f);
        } else if (c == '\n') {
            fputs("\\n", f);
        } else if (c == '\r') {
            fputs("\\r", f);
        } else {
            char b[4];
            fwrite(b, 1, utf8_put(b, c), f);
        }
    }
}

static FILE *wopen(const WCHAR16 *path, int write)
{
#ifdef _WIN32
    return _wfopen((const wchar_t *)path, write ? L"wb" : L"rb");
#else
    char p[PATH_CAP];
    w_to_utf8(path, p, sizeof p);
    return fopen(p, write ? "wb" : "rb");
#endif
}

/* The folder named by environment variable var, "" when unset. */
static void env_dir(WCHAR16 *out, size_t cap, const char *var)
{
#ifdef _WIN32
    wchar_t wvar[64];
    const wchar_t *v;
    size_t i;
    for (i = 0; var[i] != 0 && i + 1 < 64; i++) {
        wvar[i] = (wchar_t)var[i];
    }
    wvar[i] = 0;
    v = _wgetenv(wvar);
    wcopy(out, cap, (const WCHAR16 *)v);
#else
    const char *v = getenv(var);
    out[0] = 0;
    if (v != NULL) {
        utf8_to_w(v, v + strlen(v), out, cap, 0);
    }
#endif
}

/* The system temp folder. */
static void temp_dir(WCHAR16 *out, size_t cap)
{
#ifdef _WIN32
    env_dir(out, cap, "TEMP");
    if (out[0] == 0) {
        env_dir(out, cap, "TMP");
    }
    if (out[0] == 0) {
        wfromc(out, cap, ".");
    }
#else
    env_dir(out, cap, "TMPDIR");
    if (out[0] == 0) {
        wfromc(out, cap, "/tmp");
    }
#endif
}

/* dir + separator + name, in out. */
static void join_path(WCHAR16 *out, size_t cap, const WCHAR16 *dir, const char *name)
{
    size_t n;
    wcopy(out, cap, dir);
    n = wlen(out);
    while (n > 1 && (out[n - 1] == '/' || out[n - 1] == '\\')) {
        out[--n] = 0;
    }
    if (n + 1 < cap) {
        out[n++] = PATH_SEP;
        out[n] = 0;
    }
    wfromc(out + n, cap - n, name);
}

/* A file of the folder PELNETO_DATA_DIR, or of the system temp folder when that is unset. */
static void data_path(WCHAR16 *out, size_t cap, const char *name)
{
    WCHAR16 dir[PATH_CAP];
    env_dir(dir, PATH_CAP, "PELNETO_DATA_DIR");
    if (dir[0] == 0) {
        temp_dir(dir, PATH_CAP);
    }
    join_path(out, cap, dir, name);
}

/* Whole file in a malloc'd, NUL-terminated buffer; NULL when it can't be opened. */
static char *read_all(const WCHAR16 *path, size_t *size)
{
    FILE *f = wopen(path, 0);
    char *buf = NULL;
    size_t n = 0;
    size_t cap = 0;
    if (f == NULL) {
        return NULL;
    }
    for (;;) {
        size_t got;
        if (n + 4096 + 1 > cap) {
            char *b;
            cap = cap ? cap * 2 : 8192;
            b = (char *)realloc(buf, cap);
            if (b == NULL) {
                free(buf);
                fclose(f);
                return NULL;
            }
            buf = b;
        }
        got = fread(buf + n, 1, 4096, f);
        n += got;
        if (got < 4096) {
            break;
        }
    }
    fclose(f);
    buf[n] = 0;
    *size = n;
    return buf;
}

static int write_all(const WCHAR16 *path, const char *data, size_t size)
{
    FILE *f = wopen(path, 1);
    int ok;
    if (f == NULL) {
        return 0;
    }
    ok = fwrite(data, 1, size, f) == size;
    ok = (fclose(f) == 0) && ok;
    return ok;
}

/* ---------------------------------------------------------------- file format */

static void write_entry(FILE *f, const Node *n, int level)
{
    int i;
    if (n->type == ADDR_FILE_TYPE_FOLDER) {
        fprintf(f, "FOLDER\t%d\t", level);
        put_text(f, n->name);
        fputc('\n', f);
        for (i = 0; i < n->nkids; i++) {
            write_entry(f, n->kids[i], level + 1);
        }
    } else if (n->type == ADDR_FILE_TYPE_FILE) {
        fprintf(f, "PROJECTOR\t%d\t", level);
        put_text(f, n->name);
        fputc('\t', f);
        put_text(f, n->prjname);
        fputc('\t', f);
        put_text(f, n->ip);
        fputc('\t', f);
        put_text(f, n->uniqueid);
        fputc('\t', f);
        put_text(f, n->comment);
        fputc('\t', f);
        put_text(f, n->ssid);
        fputc('\n', f);
    }
}

/* A root writes its children; a folder or a projector writes itself (with what is below it). */
static void write_section(FILE *f, const char *slot, const Node *n)
{
    int i;
    fprintf(f, "SECTION\t%s\n", slot);
    if (n->type == ADDR_FILE_TYPE_ROOT) {
        for (i = 0; i < n->nkids; i++) {
            write_entry(f, n->kids[i], 1);
        }
    } else {
        write_entry(f, n, 1);
    }
}

static BOOL32 write_book(const WCHAR16 *path, const char *kind,
                         const char *slot1, const Node *n1, const char *slot2, const Node *n2)
{
    FILE *f;
    int ok;
    if (path == NULL || path[0] == 0 || (n1 == NULL && n2 == NULL)) {
        return 0;
    }
    f = wopen(path, 1);
    if (f == NULL) {
        return 0;
    }
    fprintf(f, "%s\t1\t%s\n", FILE_MAGIC, kind);
    if (n1 != NULL) {
        write_section(f, slot1, n1);
    }
    if (n2 != NULL) {
        write_section(f, slot2, n2);
    }
    ok = !ferror(f);
    ok = (fclose(f) == 0) && ok;
    return ok ? 1 : 0;
}

/* Splits line in place at TABs; returns the field count (at most max). */
static int split_tabs(char *line, char **fields, int max)
{
    int n = 0;
    char *p = line;
    while (n < max) {
        char *t = strchr(p, '\t');
        fields[n++] = p;
        if (t == NULL) {
            break;
        }
        *t = 0;
        p = t + 1;
    }
    return n;
}

static void field_to_w(const char *field, WCHAR16 *out)
{
    utf8_to_w(field, field + strlen(field), out, FIELD, 1);
}

/* Which of the known headers the text starts with: FILE_KIND_*, or -1 for none. */
static int header_kind(const char *buf)
{
    size_t m = strlen(FILE_MAGIC);
    const char *p = buf;
    if ((unsigned char)p[0] == 0xEF && (unsigned char)p[1] == 0xBB && (unsigned char)p[2] == 0xBF) {
        p += 3;
    }
    if (strncmp(p, FILE_MAGIC, m) != 0 || strncmp(p + m, "\t1\t", 3) != 0) {
        return -1;
    }
    p += m + 3;
    if (strncmp(p, "BOOK", 4) == 0 && (p[4] == '\n' || p[4] == '\r' || p[4] == 0)) {
        return FILE_KIND_ADDRBOOK;
    }
    if (strncmp(p, "EXPORT", 6) == 0 && (p[6] == '\n' || p[6] == '\r' || p[6] == 0)) {
        return FILE_KIND_ADDRBOOK;
    }
    if (strncmp(p, "SHORTCUT", 8) == 0 && (p[8] == '\n' || p[8] == '\r' || p[8] == 0)) {
        return FILE_KIND_SHORTCUT;
    }
    return -1;
}

static Node *new_book(void)
{
    static const WCHAR16 root[] = { 'R', 'o', 'o', 't', 0 };
    return node_new(ADDR_FILE_TYPE_ROOT, root);
}

/*
 * Reads a file into two detached books (roots), *pmain and *peasy, every node read flagged.
 * A book missing from the file comes back empty with its read flag clear. Returns
 * READ_FILE_ERROR_*; the books are set only on success.
 */
static int read_book(const WCHAR16 *path, Node **pmain, Node **peasy)
{
    size_t size = 0;
    char *buf;
    char *line;
    char *next;
    Node *sec[2] = { NULL, NULL };   /* MAIN, EASY */
    Node *any = NULL;
    Node *cur = NULL;
    Node *stack[MAX_FILE_LEVEL + 1];
    int top = 0;
    int code = READ_FILE_ERROR_SUCCESS;
    int entries = 0;
    int i;

    if (path == NULL || path[0] == 0) {
        return READ_FILE_ERROR_NON_FILE;
    }
    buf = read_all(path, &size);
    if (buf == NULL) {
        return READ_FILE_ERROR_NON_FILE;
    }
    if (header_kind(buf) < 0) {
        free(buf);
        return READ_FILE_ERROR_FORMAT;
    }
    line = strchr(buf, '\n');
    line = line ? line + 1 : buf + size;
    for (; code == READ_FILE_ERROR_SUCCESS && *line != 0; line = next) {
        char *f[9];
        int nf;
        size_t len;
        next = strchr(line, '\n');
        if (next != NULL) {
            *next++ = 0;
        } else {
            next = line + strlen(line);
        }
        len = strlen(line);
        if (len > 0 && line[len - 1] == '\r') {
            line[--len] = 0;
        }
        if (len == 0) {
            continue;
        }
        nf = split_tabs(line, f, 9);
        if (strcmp(f[0], "SECTION") == 0 && nf == 2) {
            int slot = strcmp(f[1], "MAIN") == 0 ? 0 : strcmp(f[1], "EASY") == 0 ? 1
                     : strcmp(f[1], "ANY") == 0 ? 2 : -1;
            if (slot < 0 || (slot < 2 && sec[slot] != NULL) || (slot == 2 && any != NULL)) {
                code = READ_FILE_ERROR_FORMAT;
                break;
            }
            cur = new_book();
            if (cur == NULL) {
                code = READ_FILE_ERROR_FORMAT;
                break;
            }
            cur->readflg = 1;
            if (slot == 2) {
                any = cur;
            } else {
                sec[slot] = cur;
            }
            stack[0] = cur;
            top = 0;
        } else if ((strcmp(f[0], "FOLDER") == 0 && nf == 3) || (strcmp(f[0], "PROJECTOR") == 0 && nf == 8)) {
            char *endp;
            long level = strtol(f[1], &endp, 10);
            int folder = f[0][0] == 'F';
            Node *n;
            if (cur == NULL || *endp != 0 || level < 1 || level > top + 1) {
                code = READ_FILE_ERROR_FORMAT;
                break;
            }
            if (level > MAX_FILE_LEVEL) {
                code = READ_FILE_ERROR_OVER_FOLDER;
                break;
            }
            n = node_new(folder ? ADDR_FILE_TYPE_FOLDER : ADDR_FILE_TYPE_FILE, NULL);
            if (n == NULL || !node_insert(stack[level - 1], -1, n)) {
                node_free(n);
                code = READ_FILE_ERROR_FORMAT;
                break;
            }
            n->readflg = 1;
            field_to_w(f[2], n->name);
            if (folder) {
                stack[level] = n;
                top = (int)level;
            } else {
                field_to_w(f[3], n->prjname);
                field_to_w(f[4], n->ip);
                field_to_w(f[5], n->uniqueid);
                field_to_w(f[6], n->comment);
                field_to_w(f[7], n->ssid);
                top = (int)level - 1;
            }
            entries++;
        } else {
            code = READ_FILE_ERROR_FORMAT;
        }
    }
    free(buf);

    if (code == READ_FILE_ERROR_SUCCESS && entries == 0) {
        code = READ_FILE_ERROR_NON_DATA;
    }
    if (code == READ_FILE_ERROR_SUCCESS) {
        Node *all[3] = { sec[0], sec[1], any };
        for (i = 0; i < 3; i++) {
            if (all[i] != NULL && layers_below(all[i]) > MAX_LAYER) {
                code = READ_FILE_ERROR_OVER_FOLDER;
            }
        }
    }
    if (code == READ_FILE_ERROR_SUCCESS && any != NULL) {
        /* A single exported book reads into both slots that the file does not name. */
        if (sec[0] == NULL) {
            sec[0] = any;
            any = NULL;
        }
        if (sec[1] == NULL) {
            sec[1] = node_clone(any ? any : sec[0], 0);
            if (sec[1] == NULL) {
                code = READ_FILE_ERROR_FORMAT;
            }
        }
    }
    for (i = 0; code == READ_FILE_ERROR_SUCCESS && i < 2; i++) {
        if (sec[i] == NULL) {
            sec[i] = new_book();      /* read flag stays clear: not in the file */
            if (sec[i] == NULL) {
                code = READ_FILE_ERROR_FORMAT;
            }
        }
    }
    node_free(any);
    if (code != READ_FILE_ERROR_SUCCESS) {
        node_free(sec[0]);
        node_free(sec[1]);
        return code;
    }
    *pmain = sec[0];
    *peasy = sec[1];
    return READ_FILE_ERROR_SUCCESS;
}

/* Reads a file into the read slots and hands them out. */
static int read_to_slots(const WCHAR16 *path, ADDR_FILE_INFO *main_info, ADDR_FILE_INFO *easy_info)
{
    Node *m = NULL;
    Node *e = NULL;
    int code = read_book(path, &m, &e);
    if (code != READ_FILE_ERROR_SUCCESS) {
        return code;
    }
    node_free(g_read_main);
    node_free(g_read_easy);
    g_read_main = m;
    g_read_easy = e;
    fill_info(main_info, m);
    fill_info(easy_info, e);
    return code;
}

/* Reads the first book of a file into an existing root, replacing its children. */
static int read_into(const WCHAR16 *path, Node *root)
{
    Node *m = NULL;
    Node *e = NULL;
    int code = read_book(path, &m, &e);
    if (code != READ_FILE_ERROR_SUCCESS) {
        return code;
    }
    if (!m->readflg && e->readflg) {
        Node *t = m;
        m = e;
        e = t;
    }
    node_free(e);
    node_adopt(root, m);
    root->readflg = 1;
    return code;
}

/* ---------------------------------------------------------------- root, share and tmp */

EXPORT BOOL32 CDECL MppApi_GetInfoAddrFileTmp(ADDR_FILE_INFO *pstInfo)
{
    ensure_roots();
    if (g_tmp == NULL || pstInfo == NULL) {
        return 0;
    }
    node_clear(g_tmp);
    fill_info(pstInfo, g_tmp);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetInfoAddrFileRoot(ADDR_FILE_INFO *stInfo)
{
    ensure_roots();
    if (g_root == NULL || stInfo == NULL) {
        return 0;
    }
    fill_info(stInfo, g_root);
    return 1;
}

EXPORT BOOL32 CDECL MppApi_GetInfoAddrFileShare(ADDR_FILE_INFO *stInfo)
{
    ensure_roots();
    if (g_share == NULL || stInfo == NULL) {
        return 0;
    }
    fill_info(stInfo, g_share);
    return 1;
}

/* ---------------------------------------------------------------- files */

EXPORT int32_t CDECL MppApi_ReadImportFile(const WCHAR16 *strFileName, ADDR_FILE_INFO *stInfoAddrFile, ADDR_FILE_INFO *stInfoAddrFileEasy)
{
    return read_to_slots(strFileName, stInfoAddrFile, stInfoAddrFileEasy);
}

EXPORT BOOL32 CDECL MppApi_WriteExportFile(const WCHAR16 *strFileName, ADDR_FILE_INFO *stInfoAddrFile)
{
    return write_book(strFileName, "EXPORT", "ANY", node_of(stInfoAddrFile), NULL, NULL);
}

EXPORT BOOL32 CDECL MppApi_WriteShortCutFile(const WCHAR16 *strFileName, ADDR_FILE_INFO *stInfoAddrFile)
{
    return write_book(strFileName, "SHORTCUT", "ANY", node_of(stInfoAddrFile), NULL, NULL);
}

/* The shared book follows its file: a failed read leaves it empty and unread. */
static int read_share(const char *name)
{
    WCHAR16 path[PATH_CAP];
    int code;
    ensure_roots();
    if (g_share == NULL) {
        return READ_FILE_ERROR_NON_DATA;
    }
    data_path(path, PATH_CAP, name);
    code = read_into(path, g_share);
    if (code != READ_FILE_ERROR_SUCCESS) {
        node_clear(g_share);
        g_share->readflg = 0;
    }
    return code;
}

EXPORT int32_t CDECL MppApi_ReadDefFileShare(void)
{
    return read_share(SHARE_FILE);
}

/* Writes n to a file of the temp folder and puts its path in the buffer. */
static int32_t drag_file(WCHAR16 *out, int32_t size, const char *name, const Node *n)
{
    WCHAR16 dir[PATH_CAP];
    WCHAR16 path[PATH_CAP];
    if (out != NULL && size > 0) {
        out[0] = 0;
    }
    if (out == NULL || size <= 0 || n == NULL) {
        return MPPAPI_ERR_INVALID_PARAM;
    }
    temp_dir(dir, PATH_CAP);
    join_path(path, PATH_CAP, dir, name);
    if (wlen(path) + 1 > (size_t)size) {
        return MPPAPI_ERR_INVALID_PARAM;
    }
    if (!write_book(path, "EXPORT", "ANY", n, NULL, NULL)) {
        return MPPAPI_ERR_NO_FILE;
    }
    wcopy(out, (size_t)size, path);
    return MPPAPI_OK;
}

EXPORT int32_t CDECL MppApi_CreateDragDropAddr(WCHAR16 *sbOutput, int32_t nTextSize, ADDR_FILE_INFO *stInfoAddrFile)
{
    return drag_file(sbOutput, nTextSize, DRAG_ADDR_FILE, node_of(stInfoAddrFile));
}

/* ---------------------------------------------------------------- tree */

EXPORT int32_t CDECL MPP_ADDRFILE_GetCountAddrFileChild(ADDR_FILE_INFO *stInfo)
{
    Node *n = node_of(stInfo);
    return n ? n->nkids : 0;
}

EXPORT BOOL32 CDECL MPP_ADDRFILE_GetInfoAddrFileChild(ADDR_FILE_INFO *stInfo, int32_t nIndex, ADDR_FILE_INFO *stInfoChild)
{
    Node *n = node_of(stInfo);
    if (n == NULL || stInfoChild == NULL || nIndex < 0 || nIndex >= n->nkids) {
        return 0;
    }
    fill_info(stInfoChild, n->kids[nIndex]);
    return 1;
}

static int prj_collect(const Node *n)
{
    int i;
    for (i = 0; i < n->nkids; i++) {
        const Node *k = n->kids[i];
        if (k->type == ADDR_FILE_TYPE_FILE) {
            if (g_prj_count == g_prj_cap) {
                int cap = g_prj_cap ? g_prj_cap * 2 : 32;
                intptr_t *p = (intptr_t *)realloc(g_prj, (size_t)cap * sizeof(intptr_t));
                if (p == NULL) {
                    return 0;
                }
                g_prj = p;
                g_prj_cap = cap;
            }
            g_prj[g_prj_count++] = k->id;
        }
        if (!prj_collect(k)) {
            return 0;
        }
    }
    return 1;
}

static void prj_build(const Node *n)
{
    g_prj_count = 0;
    g_prj_owner = n->id;
    prj_collect(n);
}

/* Projector entries anywhere below the node; the list is kept for MppApi_CreateDragDropProj. */
EXPORT int32_t CDECL MPP_ADDRFILE_GetChildPrjFileCount(ADDR_FILE_INFO *stInfo, BOOL32 bUpdateChildPrjFileList)
{
    Node *n = node_of(stInfo);
    if (n == NULL) {
        return 0;
    }
    if (bUpdateChildPrjFileList || g_prj_owner != n->id) {
        prj_build(n);
    }
    return g_prj_count;
}

/* Whether a projector entry names the projector: by unique id, or else by address. */
static int entry_names(const WCHAR16 *entryID, const WCHAR16 *entryIP, const WCHAR16 *uniqueID, const WCHAR16 *ipAddr)
{
    return (entryID[0] != 0 && wcmp(entryID, uniqueID) == 0) || (entryIP[0] != 0 && wcmp(entryIP, ipAddr) == 0);
}

/* The node itself when it is a projector entry naming the projector, or the first such entry below it. */
static const Node *entry_below(const Node *n, const WCHAR16 *uniqueID, const WCHAR16 *ipAddr)
{
    int i;
    if (n->type == ADDR_FILE_TYPE_FILE) {
        return entry_names(n->uniqueid, n->ip, uniqueID, ipAddr) ? n : NULL;
    }
    for (i = 0; i < n->nkids; i++) {
        const Node *k = entry_below(n->kids[i], uniqueID, ipAddr);
        if (k != NULL) {
            return k;
        }
    }
    return NULL;
}

/* For the profile search (stub.h). A snapshot whose node is gone is judged by its own fields. */
int addr_names_projector(const void *info, const WCHAR16 *uniqueID, const WCHAR16 *ipAddr,
                         WCHAR16 *name, WCHAR16 *comment, size_t cap)
{
    const ADDR_FILE_INFO *a = (const ADDR_FILE_INFO *)info;
    const Node *n = node_of(a);
    const Node *k;
    if (n == NULL) {
        if (a == NULL || !entry_names(a->m_strUniqueID, a->m_strIPAddr, uniqueID, ipAddr)) {
            return 0;
        }
        wcopy(name, cap, a->m_strName);
        wcopy(comment, cap, a->m_strComment);
        return 1;
    }
    k = entry_below(n, uniqueID, ipAddr);
    if (k == NULL) {
        return 0;
    }
    wcopy(name, cap, k->name);
    wcopy(comment, cap, k->comment);
    return 1;
}

/* The nProjListIndex-th entry of the list MPP_ADDRFILE_GetChildPrjFileCount built last. */
EXPORT int32_t CDECL MppApi_CreateDragDropProj(WCHAR16 *sbOutput, int32_t nTextSize, int32_t nProjListIndex)
{
    Node *k = NULL;
    if (nProjListIndex >= 0 && nProjListIndex < g_prj_count) {
        k = g_reg[g_prj[nProjListIndex]];
    }
    return drag_file(sbOutput, nTextSize, DRAG_PROJ_FILE, k);
}

EXPORT void CDECL MPP_ADDRFILE_RemoveAll(ADDR_FILE_INFO *stInfo)
{
    Node *n = node_of(stInfo);
    if (n != NULL) {
        node_clear(n);
    }
}

EXPORT void CDECL MPP_ADDRFILE_RemoveChild(ADDR_FILE_INFO *stInfoParent, ADDR_FILE_INFO *stInfo)
{
    Node *p = node_of(stInfoParent);
    Node *n = node_of(stInfo);
    if (p == NULL || n == NULL || n->parent != p) {
        return;
    }
    node_detach(n);
    node_free(n);
}

/*
 * Copies src under dst: a root's children, or else src itself, with all below. A copy that meets
 * a child of the same type and name is renamed to the next free name when bRename, and otherwise
 * replaces that child. stInfoNextFocusL gets the first node added.
 */
EXPORT BOOL32 CDECL MPP_ADDRFILE_AddData(ADDR_FILE_INFO *stInfo, ADDR_FILE_INFO *stInfoSrc, const WCHAR16 *strDefNameFolder, const WCHAR16 *strDefNameProjector, BOOL32 bRename, BOOL32 bProfile, ADDR_FILE_INFO *stInfoNextFocusL, BOOL32 bShare)
{
    Node *dst = node_of(stInfo);
    Node *src = node_of(stInfoSrc);
    Node **copies;
    Node *first = NULL;
    int count;
    int i;
    BOOL32 share;
    (void)bProfile;
    if (!is_container(dst) || src == NULL) {
        return 0;
    }
    share = (bShare || dst->share) ? 1 : 0;
    count = src->type == ADDR_FILE_TYPE_ROOT ? src->nkids : 1;
    /* Copy everything first: src may lie inside dst or be dst itself. */
    copies = (Node **)calloc((size_t)(count ? count : 1), sizeof(Node *));
    if (copies == NULL) {
        return 0;
    }
    for (i = 0; i < count; i++) {
        copies[i] = node_clone(src->type == ADDR_FILE_TYPE_ROOT ? src->kids[i] : src, share);
        if (copies[i] == NULL) {
            while (i-- > 0) {
                node_free(copies[i]);
            }
            free(copies);
            return 0;
        }
    }
    for (i = 0; i < count; i++) {
        Node *c = copies[i];
        Node *same;
        int pos = -1;
        if (c->name[0] == 0) {
            WCHAR16 tmp[FIELD];
            wcopy(tmp, FIELD, c->type == ADDR_FILE_TYPE_FILE ? strDefNameProjector : strDefNameFolder);
            next_name(dst, c->type, tmp, c->name, FIELD);
        }
        same = (Node *)kid_named(dst, c->type, c->name, NULL);
        if (same != NULL) {
            if (bRename) {
                WCHAR16 tmp[FIELD];
                wcopy(tmp, FIELD, c->name);
                next_name(dst, c->type, tmp, c->name, FIELD);
            } else {
                pos = node_index(dst, same);
                node_detach(same);
                node_free(same);
            }
        }
        if (!node_insert(dst, pos, c)) {
            node_free(c);
            continue;
        }
        if (first == NULL) {
            first = c;
        }
    }
    free(copies);
    fill_info(stInfoNextFocusL, first ? first : dst);
    return 1;
}

EXPORT BOOL32 CDECL MPP_ADDRFILE_AddFolder(ADDR_FILE_INFO *pstInfo, const WCHAR16 *strName)
{
    Node *p = node_of(pstInfo);
    Node *n;
    if (!is_container(p) || strName == NULL || strName[0] == 0) {
        return 0;
    }
    n = node_new(ADDR_FILE_TYPE_FOLDER, strName);
    if (n == NULL || !node_insert(p, -1, n)) {
        node_free(n);
        return 0;
    }
    n->share = p->share;
    fill_info(pstInfo, p);
    return 1;
}

EXPORT BOOL32 CDECL MPP_ADDRFILE_AddProjectorFile(ADDR_FILE_INFO *pstInfo, const WCHAR16 *strName, const WCHAR16 *strPrjName, const WCHAR16 *strIPAddr, const WCHAR16 *strUniqueID, const WCHAR16 *strComment, const WCHAR16 *strSSID)
{
    Node *p = node_of(pstInfo);
    Node *n;
    if (!is_container(p) || strName == NULL || strName[0] == 0) {
        return 0;
    }
    n = node_new(ADDR_FILE_TYPE_FILE, strName);
    if (n == NULL || !node_insert(p, -1, n)) {
        node_free(n);
        return 0;
    }
    n->share = p->share;
    wcopy(n->prjname, FIELD, strPrjName);
    wcopy(n->ip, FIELD, strIPAddr);
    wcopy(n->uniqueid, FIELD, strUniqueID);
    wcopy(n->comment, FIELD, strComment);
    wcopy(n->ssid, FIELD, strSSID);
    fill_info(pstInfo, p);
    return 1;
}

EXPORT int32_t CDECL MPP_ADDRFILE_GetChildLayeredDirectoryCount(ADDR_FILE_INFO *stInfo)
{
    Node *n = node_of(stInfo);
    return n ? layers_below(n) : 0;
}

EXPORT void CDECL MPP_ADDRFILE_GetNextNewFileName(ADDR_FILE_INFO *pstInfo, int32_t nFileType, const WCHAR16 *strBaseName, const WCHAR16 *strDefNameFolder, const WCHAR16 *strDefNameProjector, WCHAR16 *sbFileName, int32_t nTextSize)
{
    Node *p = node_of(pstInfo);
    WCHAR16 base[FIELD];
    if (sbFileName == NULL || nTextSize <= 0) {
        return;
    }
    sbFileName[0] = 0;
    if (p == NULL) {
        return;
    }
    if (strBaseName != NULL && strBaseName[0] != 0) {
        wcopy(base, FIELD, strBaseName);
    } else {
        wcopy(base, FIELD, nFileType == ADDR_FILE_TYPE_FILE ? strDefNameProjector : strDefNameFolder);
    }
    if (base[0] == 0) {
        return;
    }
    next_name(p, nFileType, base, sbFileName, (size_t)nTextSize);
}

/*
 * Whether stInfo has another child of stInfoChk's type and name. For a root (a book being added)
 * each of its children is checked in turn.
 */
EXPORT BOOL32 CDECL MPP_ADDRFILE_IsAlreadySameData(ADDR_FILE_INFO *stInfo, ADDR_FILE_INFO *stInfoChk)
{
    Node *p = node_of(stInfo);
    Node *c = node_of(stInfoChk);
    int i;
    if (!is_container(p) || stInfoChk == NULL) {
        return 0;
    }
    if (c == NULL) {
        return kid_named(p, stInfoChk->m_nType, stInfoChk->m_strName, NULL) != NULL;
    }
    if (c->type == ADDR_FILE_TYPE_ROOT) {
        for (i = 0; i < c->nkids; i++) {
            if (kid_named(p, c->kids[i]->type, c->kids[i]->name, c->kids[i]) != NULL) {
                return 1;
            }
        }
        return 0;
    }
    return kid_named(p, c->type, c->name, c) != NULL;
}

/* Whether nAddLayeredCount more folder layers still fit below the node. */
EXPORT BOOL32 CDECL MPP_ADDRFILE_IsEnableAddNewFolder(ADDR_FILE_INFO *pstInfo, int32_t nAddLayeredCount)
{
    Node *n = node_of(pstInfo);
    if (n == NULL) {
        return 0;
    }
    return layer_of(n) + (nAddLayeredCount > 0 ? nAddLayeredCount : 0) <= MAX_LAYER;
}

EXPORT void CDECL MPP_ADDRFILE_SetName(ADDR_FILE_INFO *pstInfo, const WCHAR16 *strName)
{
    Node *n = node_of(pstInfo);
    if (n == NULL || strName == NULL) {
        return;
    }
    wcopy(n->name, FIELD, strName);
    fill_info(pstInfo, n);
}

EXPORT void CDECL MPP_ADDRFILE_SetComment(ADDR_FILE_INFO *pstInfo, const WCHAR16 *strComment)
{
    Node *n = node_of(pstInfo);
    if (n == NULL) {
        return;
    }
    wcopy(n->comment, FIELD, strComment);
    fill_info(pstInfo, n);
}

/* ---------------------------------------------------------------- shared book download */

/* MppApi_GetFile runs to its end inside the call: there is nothing to prepare. */
EXPORT int32_t CDECL MppApi_InitProcess(void)
{
    return HTTP_FILE_ACCESS_RET_SUCCESS;
}

static int starts_with_ci(const WCHAR16 *w, const char *a)
{
    for (; *a != 0; w++, a++) {
        WCHAR16 c = *w;
        if (c >= 'A' && c <= 'Z') {
            c = (WCHAR16)(c - 'A' + 'a');
        }
        if (c != (WCHAR16)(unsigned char)*a) {
            return 0;
        }
    }
    return 1;
}

/* Whether the text is a shared book that can be installed (entries, or none). */
static int share_file_ok(const WCHAR16 *path)
{
    Node *m = NULL;
    Node *e = NULL;
    int code = read_book(path, &m, &e);
    if (code == READ_FILE_ERROR_SUCCESS) {
        node_free(m);
        node_free(e);
    }
    return code == READ_FILE_ERROR_SUCCESS || code == READ_FILE_ERROR_NON_DATA;
}

static int32_t get_file(const WCHAR16 *url)
{
    const WCHAR16 *p;
    WCHAR16 tmp[PATH_CAP];
    WCHAR16 def[PATH_CAP];
    char *data;
    size_t size = 0;
    int ok;

    if (url == NULL || url[0] == 0) {
        return HTTP_FILE_ACCESS_RET_ERR_FILEPATH_EMPTY;
    }
    if (starts_with_ci(url, "http://") || starts_with_ci(url, "https://")) {
        return HTTP_FILE_ACCESS_RET_ERR_HTTPCONNECT;   /* no network in the stand-in */
    }
    p = url;
    if (starts_with_ci(url, "file://")) {
        p = url + 7;
#ifdef _WIN32
        if (p[0] == '/' && p[1] != 0 && p[2] == ':') {
            p++;
        }
#endif
    } else {
        const WCHAR16 *q;
        for (q = url; *q != 0 && *q != '/' && *q != '\\'; q++) {
            if (q[0] == ':' && q[1] == '/' && q[2] == '/') {
                return HTTP_FILE_ACCESS_RET_ERR_URL;
            }
        }
    }
    data = read_all(p, &size);
    if (data == NULL) {
        return HTTP_FILE_ACCESS_RET_ERR_FILEOPEN;
    }
    if (size == 0) {
        free(data);
        return HTTP_FILE_ACCESS_RET_ERR_FILE_EMPTY;
    }
    data_path(tmp, PATH_CAP, SHARE_TEMP_FILE);
    ok = write_all(tmp, data, size);
    if (ok && share_file_ok(tmp)) {
        data_path(def, PATH_CAP, SHARE_FILE);
        ok = write_all(def, data, size);
    } else {
        ok = 0;
    }
    free(data);
    return ok ? HTTP_FILE_ACCESS_RET_SUCCESS : HTTP_FILE_ACCESS_RET_ERR_GETFILE;
}

/*
 * Copies the shared book from a local path (or file:// URL) to the temp file of the data folder
 * and, when it is a valid book, over the shared book file. http(s) gives a connection error.
 */
EXPORT int32_t CDECL MppApi_GetFile(const WCHAR16 *strURL)
{
    return get_file(strURL);
}

