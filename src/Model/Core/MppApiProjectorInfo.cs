/*
 * Binds the native projector-list API of PELNETOCore.dll and declares the structs and enums that
 * cross that boundary. Callers read a count first, then pass indices from 0 up to that count minus
 * one. The connecting, selected and shown lists each have their own count, plus a function that
 * maps a position in that list back to an index in the full projector list. PROJECTOR_INFO is
 * passed by ref so the native side can fill it. A projector's mirror entries are read the same
 * way: a count first, then one MIRROR_PROJECTOR_INFO per index.
 */
using System;
using System.Runtime.InteropServices;

namespace PELNETO.Model.Core
{
    /// <summary>
    /// Managed declarations of the projector-list entry points in PELNETOCore.dll; every import
    /// uses Cdecl and Unicode, so the native side must export matching signatures or the stack and
    /// strings are corrupted.
    /// </summary>
    public class MppApiProjectorInfo
    {
        /// <summary>
        /// The bool result uses the default return marshaling, a 4-byte Win32 BOOL, so the native
        /// export must return an int-sized value. Because PROJECTOR_INFO holds strings, ref makes
        /// the marshaler copy the struct out to native memory and back into the caller's variable
        /// after the call.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_GetProjectorInfo(int nIndex, ref PROJECTOR_INFO stProjectorInfo);


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_GetProjectorInfoCount();


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_IsSelectProjectorFlg(int nIndex);


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_GetConnectingProjectorCount();


        /// <summary>
        /// The argument is a position in the connecting list, not a projector index; the returned
        /// int is the matching index in the full projector list.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_GetProjectorIndexFromConnectingProjectorIndex(int nICPIndex);


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_GetSelectProjectorCount();


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_GetProjectorIndexFromSelectProjListIndex(int nIndex);


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_GetShowProjListCount();


        /// <summary>
        /// Same mapping as the connecting-list lookup, but from a position in the shown list, whose
        /// size comes from MppApi_GetShowProjListCount.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_GetProjectorIndexFromShowProjListIndex(int nICPIndex);


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_ChangeSelectProjectorFlg(int nIndex);


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_IsEnableStatus(int nProjectorIndex);


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_IsEnableChkBox(int nProjectorIndex);


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_IsSelectPrjOtherAppUsing();


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern void MppApi_ClearAllProjectorList();


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern void MppApi_DeleteProjector();


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern void MppApi_SetDummyData();


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MPP_PROJECTOR_GetOtherMirrorCount(ref PROJECTOR_INFO pstInfo);


        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MPP_PROJECTOR_GetOtherMirrorInfo(ref PROJECTOR_INFO pstInfo, int nIndex, ref MIRROR_PROJECTOR_INFO stInfo);


        /// <summary>
        /// The bTrueStatus argument is also marshaled as a 4-byte BOOL by default, so the native
        /// parameter must be int-sized.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MPP_PROJECTOR_GetStatus(ref PROJECTOR_INFO pstInfo, bool bTrueStatus);

        /// <summary>
        /// Members take the values 0 to 8 in declaration order, so PROJ_STATUS_MAX equals 8, the
        /// number of members before it. Inserting or reordering members shifts every later value,
        /// so the order must mirror the native enumeration.
        /// </summary>
        public enum _e_proj_status
        {
            PROJ_STATUS_STANDBY,
            PROJ_STATUS_USING,
            PROJ_STATUS_MIRROR,
            PROJ_STATUS_APPUSING,
            PROJ_STATUS_NOT_SUPPORT,
            PROJ_STATUS_SEARCH,
            PROJ_STATUS_NOTHING,
            PROJ_STATUS_UN_ACQUISITION,
            PROJ_STATUS_MAX
        }


        /// <summary>
        /// Field order and sizes must match the native struct byte for byte. Each ByValTStr field
        /// is an inline array of 1024 UTF-16 characters (2048 bytes). It holds at most 1023
        /// characters plus the terminator, and longer managed strings are cut short when sent to
        /// native code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct PROJECTOR_INFO
        {
            public int m_nDetectMode;
            public int m_nProjectorID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strSSID;
            public int m_nSignal;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strProjectorName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strIPAddr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strUniqueID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strProjectorFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strComment;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strKeyword;
            public int m_nStatus;
            /// <summary>
            /// UnmanagedType.Bool makes each bool a 4-byte field, so these fields match a Win32
            /// BOOL, not a 1-byte C++ bool.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool m_bKeyword;
            public int m_nEconUniTCPFlg;
            [MarshalAs(UnmanagedType.Bool)]
            public bool m_bIsData;
            public int m_nSupportProjectionConfiguration;
            [MarshalAs(UnmanagedType.Bool)]
            public bool m_bUseMPPModeratorPasswordFlg;
            /// unsigned long
            public uint m_nIP;
            /// <summary>
            /// IntPtr is 4 bytes in a 32-bit process and 8 bytes in a 64-bit one. The offsets of
            /// the later fields and the total struct size therefore depend on process bitness, and
            /// the loaded DLL must have the same bitness.
            /// </summary>
            public IntPtr pThis; // this pointer
            [MarshalAs(UnmanagedType.Bool)]
            public bool m_bSPRemote;
            [MarshalAs(UnmanagedType.Bool)]
            public bool m_bSignageMode;
        }

        /// <summary>
        /// The values are separate bits, so several can be OR-ed into one int and tested with a
        /// bitwise AND, e.g. Presentation | Moderation = 0x5. Without a [Flags] attribute, ToString
        /// on such a combination prints the number.
        /// </summary>
        public enum _e_SupportProjectionConfiguration
        {
            _e_SupportProjectionConfiguration_Presentation = 0x1,
            _e_SupportProjectionConfiguration_Collaboration = 0x2,
            _e_SupportProjectionConfiguration_Moderation = 0x4
        }


        /// <summary>
        /// Same layout rules as PROJECTOR_INFO: five inline 1024-character strings (10240 bytes)
        /// come first, so m_nProjIndex sits at that offset and moves if any string size changes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MIRROR_PROJECTOR_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strProjectorName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strIPAddr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strUniqueID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strProjectorFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strComment;
            public int m_nProjIndex;
        }
    }
}
