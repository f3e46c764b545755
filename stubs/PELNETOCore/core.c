/*
 * PELNETOCore stand-in: a plain stand-in for the native engine PELNETOCore.dll, which can't be had.
 * Common part: initialisation, the registered callback and UTF-16 helpers.
 */
#include "stub.h"

PFUNC_CALLBACK_DLL g_callback = NULL;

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

EXPORT BOOL32 CDECL MppApi_Initialize(PFUNC_CALLBACK_DLL callback, WCHAR16 **args, int32_t argsLength)
{
    (void)args;
    (void)argsLength;
    g_callback = callback;
    return 1;
}

EXPORT void CDECL MppApi_UnInitialize(void)
{
    g_callback = NULL;
}
