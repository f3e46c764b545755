/*
 * PELNETOCore stand-in: a plain stand-in for the native engine PELNETOCore.dll, which can't be had.
 * It keeps the engine's state in memory and does no network or device work.
 *
 * Shared declarations of the stand-in's source files.
 */
#ifndef PELNETOCORE_STUB_H
#define PELNETOCORE_STUB_H

#include <stdint.h>
#include <stddef.h>

#ifdef _WIN32
#define EXPORT __declspec(dllexport)
#define CDECL __cdecl
/* Only what EXPORT marks leaves a DLL. */
#define INTERNAL
#else
#define EXPORT __attribute__((visibility("default")))
#define CDECL
/* Shared between the source files, not exported. */
#define INTERNAL __attribute__((visibility("hidden")))
#endif

/* UTF-16 code unit, as the C# side marshals strings (CharSet.Unicode). */
typedef uint16_t WCHAR16;
/* C# bool is marshalled as a 4-byte Win32 BOOL. */
typedef int32_t BOOL32;

#define BUFF_SIZE_STRING 1024

/* MppApi.CALLBACK_DLL_INFO */
typedef struct {
    int32_t nMsg;
    intptr_t wParam;
    intptr_t lParam;
    BOOL32 bWait;
} CALLBACK_DLL_INFO;

typedef int32_t (CDECL *PFUNC_CALLBACK_DLL)(CALLBACK_DLL_INFO *info);

/* Message numbers of MppApi._e_CallbackMsg (0x8001 up, in declaration order). */
#define WM_SPLITTER_CTRL                                 0x8001
#define WM_CHANGE_CONNECT_FLG                            0x8002
#define WM_UPDATE_LIST                                   0x8003
#define WM_CLEAR_LIST                                    0x8004
#define WM_ADD_TREE_DATA                                 0x8005
#define WM_INPUT_KEYWORD                                 0x8006
#define WM_INPUT_KEYWORD_ERROR                           0x8007
#define WM_CONNECT_END                                    0x8008
#define WM_DISCONNECT_END                                0x8009
#define WM_SHOW_OPTION_DIALOG                            0x800A
#define WM_EXIT_APP                                      0x800B
#define WM_EXIT_APP2                                     0x800C
#define WM_SEARCH_ERROR                                  0x800D
#define WM_MODERATOR_SUPPORT_PJ_ERROR                    0x800E
#define WM_INPUT_PASSPHRASE                              0x800F
#define WM_CHECK_OCCUPIED                                0x8010
#define WM_KEYWORD_ERROR                                 0x8011
#define WM_SHOW_ERRORMSG                                 0x8012
#define WM_SHOW_MSG_SOFTAP_NON_SUPPORT_OS                0x8013
#define WM_NOTIFY_USB_KEY_STATUS                         0x8014
#define WM_DISCONNECT_USB_KEY                            0x8015
#define WM_CANCEL_USB_KEY                                0x8016
#define WM_USB_KEY_CONNECT                               0x8017
#define WM_USB_KEY_MODE_EASY_INIT                        0x8018
#define WM_SHOW_MSG                                      0x8019
#define WM_CONNECT_ERROR                                 0x801A
#define WM_RESOLUTION_CHANGE                             0x801B
#define WM_UPDATE_MULTI_LAYOUT                           0x801C
#define WM_UPDATE_LAYOUT                                 0x801D
#define WM_UPDATE_USER_LIST                              0x801E
#define WM_CHANGE_AUDIO_DRIVER                           0x801F
#define WM_CONTROLPAD_END                                0x8020
#define WM_RETRY_CONNECT                                 0x8021
#define WM_CHECK_MODERATION_MODE                         0x8022
#define WM_UPDATE_PROJECTION_CONFIGURATION               0x8023
#define WM_NOTIFY_DISCONNECT_MYSELFONLY                  0x8024
#define WM_UPDATE_THUMBNAIL                              0x8025
#define WM_RESIZE_THUMBNAIL_WINDOW                       0x8026
#define WM_NOTIFY_THUMBNAIL_STATUS_ERR                   0x8027
#define WM_UPDATE_DELIVERY                               0x8028
#define WM_NOTIFY_DELIVERY_STATUS_START                  0x8029
#define WM_NOTIFY_DELIVERY_STATUS_END                    0x802A
#define WM_NOTIFY_DELIVERY_STATUS_ERR                    0x802B
#define WM_SHOW_ERROR_MSG                                0x802C
#define WM_UPDATE_DELIVERY_SAVE_ERR                      0x802D
#define WM_UPDATE_DELIVERY_IMAGE                         0x802E
#define WM_SCREEN_LOCK_STATUS                            0x802F
#define WM_FORWARD_CONNECTING_WND                        0x8030
#define WM_MGR_SEARCH_UPDATE                             0x8031
#define WM_MGR_SEARCH_END                                0x8032
#define WM_MGR_CONNECT_END                                0x8033
#define WM_MGR_CONNECTING_END                             0x8034
#define WM_MGR_CONNECTING_END2                            0x8035
#define WM_MGR_SHOW_OPTION_DIALOG_END                    0x8036
#define WM_MGR_ENGINE_ERT_INFO                           0x8037
#define WM_MGR_EXIT_APP                                  0x8038
#define WM_MGR_DISCONNECT_END1                           0x8039
#define WM_MGR_DISCONNECT_END2                           0x803A
#define WM_MGR_CONNECT_END2                               0x803B
#define WM_MGR_CONNECTING_END1                            0x803C
#define WM_MSG_HTTP_FILE_ACCESS_NOTFY                    0x803D
#define WM_MGR_CANCEL_USB_KEY                            0x803E
#define WM_MGR_WAIT_USB_KEY                              0x803F
#define WM_CHANGE_APP_BAR                                0x8040
#define WM_SHOW_MESSAGE                                  0x8041
#define WM_SHOW_ENGINE_ERROR_MESSAGE                      0x8042
#define WM_SHOW_FORMAT_MESSAGE_NUMBER                    0x8043
#define WM_SHOW_DIALOG_MODE_SELECT                       0x8044
#define WM_SHOW_DIALOG_NIC_SELECT                        0x8045
#define WM_SHOW_MODELESS_DIALOG_INITIALIZE               0x8046
#define WM_CLOSE_MODELESS_DIALOG_INITIALIZE              0x8047
#define WM_SHOW_DIALOG_VERIFICATION                      0x8048
#define WM_COPY_DATA_SHORTCUT_FILE                       0x8049
#define WM_COPY_DATA_USBKEY                              0x804A
#define WM_NOTIFY_LANGUAGE                               0x804B
#define WM_QUERY_END_SESSION                             0x804C
#define WM_DM_USER_ADD                                   0x804D
#define WM_DM_USER_DISCON                                0x804E
#define WM_DM_USER_DEL                                   0x804F
#define WM_SHOW_DIALOG_DRM_READ_USAGE_RIGHTS             0x8050
#define WM_SHOW_DIALOG_DRM_PRINT_USAGE_RIGHTS            0x8051
#define WM_CONNECT_DISCONNECT_REQUEST                    0x8052
#define WM_CONNECT_CONNECT_START                         0x8053
#define WM_CONNECT_AUTHENTICATION_START                  0x8054
#define WM_CONNECT_AUTHENTICATION_OK                     0x8055
#define WM_CONNECT_AUTHENTICATION_ERROR                  0x8056
#define WM_CONNECT_AUTHENTICATION_PASSPHRASE_INPUT       0x8057
#define WM_CONNECT_AUTHENTICATION_PASSPHRASE_RE_INPUT    0x8058
#define WM_CONNECT_AUTHENTICATION_PASSPHRASE_SETUP       0x8059
#define WM_CONNECT_RECOVER_REQUEST                       0x805A
#define WM_CONNECT_RECOVER_REQUEST_SETUP                 0x805B
#define WM_CONNECT_HOLE_PUNCHING_USED_PORT_CHANGE        0x805C
#define WM_PMP_FATAL_EVENT                               0x805D
#define WM_PMP_ERROR_EVENT                               0x805E
#define WM_PMP_WARNING_EVENT                             0x805F
#define WM_CONNECT_ERROR_RETRY                           0x8060
#define WM_DISCONNECT_COMMAND                            0x8061
#define WM_INITED                                        0x8062
#define WM_ACCEPT_OK                                     0x8063
#define WM_ACCEPT_NG                                     0x8064
#define WM_INIT_OK                                       0x8065
#define WM_INIT_NG                                       0x8066
#define WM_PJ_CONNECT_REQUEST                            0x8067
#define WM_RELEASE_DMA                                    0x8068
#define WM_RELEASE_PROJECTION                             0x8069
#define WM_RESET_PRJ_SIZE                                0x806A
#define WM_MODERATOR_PLAY_REQUEST                        0x806B
#define WM_MODERATOR_START_FILE                          0x806C
#define WM_MODERATOR_END_FILE                            0x806D
#define WM_MODERATOR_RELEASE_REQUEST                     0x806E
#define WM_SEARCH_DEVICE_OK                              0x806F
#define WM_SEARCH_DEVICE_NG                              0x8070
#define WM_MODERATOR_OPEN_FILE_END                       0x8071
#define WM_MODERATOR_EVENTLOG_WRITE_END                  0x8072
#define WM_CONNECT_ERROR_END                             0x8073

/* The callback that MppApi_Initialize registered (NULL before). core.c owns it. */
extern INTERNAL PFUNC_CALLBACK_DLL g_callback;
/* Sends one message through the registered callback; 0 when none is registered. */
INTERNAL int32_t stub_send(int32_t msg, intptr_t wParam, intptr_t lParam);

/* UTF-16 helpers (core.c). */
INTERNAL size_t wlen(const WCHAR16 *s);
/* Copies src into dst, cut to fit cap code units including the terminator. NULL src copies "". */
INTERNAL void wcopy(WCHAR16 *dst, size_t cap, const WCHAR16 *src);
/* Copies an ASCII/UTF-8 C string into a UTF-16 buffer of cap code units. */
INTERNAL void wfromc(WCHAR16 *dst, size_t cap, const char *src);
/* Compares two UTF-16 strings; 0 when equal. */
INTERNAL int wcmp(const WCHAR16 *a, const WCHAR16 *b);

/* Start-up questions that MppApi_Initialize asks through the callback, each part its own. */
/* Usage consent while it was never answered (environment.c). */
INTERNAL void env_ask_consent(void);
/* Connection mode while the "ask at start" setting holds, then the adapter while none is chosen (network.c). */
INTERNAL void net_ask_mode_and_nic(void);

/* Settings read by the other parts (environment.c). */
INTERNAL const WCHAR16 *env_user_name(void);
INTERNAL uint32_t env_connect_type_flag(void);
INTERNAL void env_set_connect_type_flag(uint32_t nFlag);

/*
 * Whether the address-book node that info (an ADDR_FILE_INFO) names holds the projector with
 * this unique id or address: the node itself when it is a projector entry, or any projector entry
 * below a folder or root. The entry's name and comment go to name and comment (cap code units).
 * (addrfile.c)
 */
INTERNAL int addr_names_projector(const void *info, const WCHAR16 *uniqueID, const WCHAR16 *ipAddr,
                                  WCHAR16 *name, WCHAR16 *comment, size_t cap);

#endif
