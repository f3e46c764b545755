/*
 * Declares the address-book constants (node type codes, name-check results, read errors, share
 * statuses, HTTP return codes and timer settings), the PELNETOCore.dll entry points, and the
 * ADDR_FILE_INFO struct passed by reference to most of them. A caller fills a struct from the
 * temporary, root or share node, then walks the tree through paired count and indexed-getter
 * calls, edits nodes with the add, remove and set calls, and reads or writes files with the
 * read/write calls. Three static wrappers turn native text output into managed strings through the
 * shared MppApi.stringBuilder, so their results must be copied before another wrapper runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace PELNETO.Model.Core
{
    /// <summary>
    /// Static bindings to PELNETOCore.dll for the projector address book. The native side owns the
    /// folder tree, and ADDR_FILE_INFO values are snapshots of its nodes.
    /// </summary>
    public class MppApiAddrFile
    {
        /// <summary>
        /// Values for ADDR_FILE_INFO.m_nType, where 0 means the node's kind is unknown and 3 marks
        /// the top of a tree.
        /// </summary>
        public const int ADDR_FILE_TYPE_UNKNOWN    = 0;
        public const int ADDR_FILE_TYPE_FILE       = 1;
        public const int ADDR_FILE_TYPE_FOLDER     = 2;
        public const int ADDR_FILE_TYPE_ROOT       = 3;

        // ツリー項目の種別 (m_nType と比較する)
        public static class ADDR_FILE_ITEM_TYPE
        {
            /// <summary>
            /// Aliases for the type codes above, so a project item compares equal to a file (1) and
            /// a directory equal to a folder (2).
            /// </summary>
            public const int ADDR_FILE_ITEM_TYPE_PROJECT = ADDR_FILE_TYPE_FILE;
            public const int ADDR_FILE_ITEM_TYPE_DIR = ADDR_FILE_TYPE_FOLDER;
            public const int ADDR_FILE_ITEM_TYPE_ROOT = ADDR_FILE_TYPE_ROOT;
        }

        // 名前チェック結果
        public enum eAddrFileNameCheckResult
        {
            /// <summary>
            /// Only OK is set explicitly, so CANCELED, TOO_LONG and SAME take 1, 2 and 3 in
            /// declaration order; inserting a member shifts every value after it.
            /// </summary>
            ADDR_FILE_NAME_CHECK_RESULT_OK = 0,
            ADDR_FILE_NAME_CHECK_RESULT_CANCELED,
            ADDR_FILE_NAME_CHECK_RESULT_TOO_LONG,
            ADDR_FILE_NAME_CHECK_RESULT_SAME,
        }

        /// <summary>
        /// Read outcomes: zero is success and each failure has its own negative value.
        /// </summary>
        public const int READ_FILE_ERROR_SUCCESS       = 0;
        public const int READ_FILE_ERROR_NON_FILE      = -1;
        public const int READ_FILE_ERROR_FORMAT        = -2;
        public const int READ_FILE_ERROR_NON_DATA      = -3;
        public const int READ_FILE_ERROR_OVER_FOLDER   = -4;

        /// <summary>
        /// Timer IDs each paired with the elapse value declared directly after them.
        /// </summary>
        public const int ID_TIMER_AUTO_SEARCH = 1001;
        public const int TIMER_ELAPSE_AUTO_SEARCH = 60000;
        public const int ID_TIMER_SHAREFILE_ST_UPDATE = 1003;
        public const int TIMER_ELAPSE_SHAREFILE_ST_UPDATE = 5000;
        
        public const int SHARE_ADDR_STATUS_SUCCESS = 0;
        public const int SHARE_ADDR_STATUS_LOADING = 1;
        public const int SHARE_ADDR_STATUS_READ_ERROR = 2;
        public const int SHARE_ADDR_STATUS_ERROR_RECOVERY = 3;

        /// <summary>
        /// Success is 0 and RUNNING is the one positive value, so a caller can split results into
        /// done, still running, and failed (negative).
        /// </summary>
        public const int HTTP_FILE_ACCESS_RET_SUCCESS = 0;
        public const int HTTP_FILE_ACCESS_RET_RUNNING = 1;
        public const int HTTP_FILE_ACCESS_RET_CANCEL = -100;
        public const int HTTP_FILE_ACCESS_RET_ERR_PARAM = -20;
        public const int HTTP_FILE_ACCESS_RET_ERR_ERROR = -10;
        public const int HTTP_FILE_ACCESS_RET_ERR_ALREADYTHREAD = -11;
        public const int HTTP_FILE_ACCESS_RET_ERR_THREAD = -12;
        public const int HTTP_FILE_ACCESS_RET_ERR_NOTFREE = -13;
        public const int HTTP_FILE_ACCESS_RET_ERR_MEMORY = -14;
        public const int HTTP_FILE_ACCESS_RET_ERR_FILEOPEN = -1;
        public const int HTTP_FILE_ACCESS_RET_ERR_URL = -2;
        public const int HTTP_FILE_ACCESS_RET_ERR_INETSESSION = -7;
        public const int HTTP_FILE_ACCESS_RET_ERR_HTTPCONNECT = -3;
        public const int HTTP_FILE_ACCESS_RET_ERR_HTTPREQOPEN = -4;
        public const int HTTP_FILE_ACCESS_RET_ERR_GETSTATUS = -5;
        public const int HTTP_FILE_ACCESS_RET_ERR_GETFILE = -6;
        public const int HTTP_FILE_ACCESS_RET_ERR_FILE_EMPTY = -7;
        public const int HTTP_FILE_ACCESS_RET_ERR_FILEPATH_EMPTY = -8;

        /// <summary>
        /// Literal folder name for the root node.
        /// </summary>
        public const string	FOLDER_NAME_ROOT = "Root";

        /// <summary>
        /// Every import uses Cdecl and CharSet.Unicode, so string arguments reach the native side
        /// as UTF-16 text, and each ADDR_FILE_INFO passed by ref is marshaled in and copied back
        /// after the call.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_GetInfoAddrFileTmp(ref ADDR_FILE_INFO pstInfo);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_GetInfoAddrFileRoot(ref ADDR_FILE_INFO stInfo);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_GetInfoAddrFileShare(ref ADDR_FILE_INFO stInfo);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_GetFileType(string strFileName);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_ReadDefFile();
		/// <summary>
		/// Fills two structs in one call, the main tree and the easy tree, and reports through an
		/// int return code instead of a bool.
		/// </summary>
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_ReadFile(string strFileName, ref ADDR_FILE_INFO stInfoAddrFile, ref ADDR_FILE_INFO stInfoAddrFileEasy);
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_ReadImportFile(string strFileName, ref ADDR_FILE_INFO stInfoAddrFile, ref ADDR_FILE_INFO stInfoAddrFileEasy);
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_ReadDefFileShare();
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_DelDefFileShare();
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_ReadDefFileShareTemp();
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_DelDefFileShareTemp();
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_WriteDefFile();
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_WriteFile(string strFileName, ref ADDR_FILE_INFO stInfoAddrFile, ref ADDR_FILE_INFO stInfoAddrFileEasy);
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_WriteExportFile(string strFileName, ref ADDR_FILE_INFO stInfoAddrFile);
        /// <summary>
        /// bFirstEasy is passed by ref, so the native side can hand a flag back to the caller.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MppApi_ReadShortCutFile(string strFileName, ref ADDR_FILE_INFO stInfoAddrFile, ref ADDR_FILE_INFO stInfoAddrFileEasy, ref bool bFirstEasy, bool bTest);
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MppApi_WriteShortCutFile(string strFileName, ref ADDR_FILE_INFO stInfoAddrFile);
		/// <summary>
		/// Protected raw import that takes a caller-supplied buffer and its size; the public
		/// overload of the same name below supplies the shared builder.
		/// </summary>
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		protected static extern int MppApi_CreateDragDropAddr(StringBuilder sbOutput, int nTextSize, ref ADDR_FILE_INFO stInfoAddrFile);
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		protected static extern int MppApi_CreateDragDropProj(StringBuilder sbOutput, int nTextSize, int nProjListIndex);
        /// <summary>
        /// Child count for a node, meant to bound the nIndex passed to
        /// MPP_ADDRFILE_GetInfoAddrFileChild.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MPP_ADDRFILE_GetCountAddrFileChild(ref ADDR_FILE_INFO stInfo);
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MPP_ADDRFILE_GetInfoAddrFileChild(ref ADDR_FILE_INFO stInfo, int nIndex, ref ADDR_FILE_INFO stInfoChild);
		/// <summary>
		/// bUpdateChildPrjFileList asks the native side to refresh its project-file list before
		/// counting, which the indexed MPP_ADDRFILE_GetChildPrjFileInfo then reads.
		/// </summary>
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MPP_ADDRFILE_GetChildPrjFileCount(ref ADDR_FILE_INFO stInfo, bool bUpdateChildPrjFileList);
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MPP_ADDRFILE_GetChildPrjFileInfo(ref ADDR_FILE_INFO stInfo, int nIndex, ref ADDR_FILE_INFO stInfoChild);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern void MPP_ADDRFILE_RemoveAll(ref ADDR_FILE_INFO stInfo);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern void MPP_ADDRFILE_RemoveChild(ref ADDR_FILE_INFO stInfoParent, ref ADDR_FILE_INFO stInfo);
        /// <summary>
        /// bShare has a C# default of false, so callers that omit it still pass an explicit false
        /// to the native function.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MPP_ADDRFILE_AddData(ref ADDR_FILE_INFO stInfo, ref ADDR_FILE_INFO stInfoSrc, string strDefNameFolder, string strDefNameProjector, bool bRename, bool bProfile, ref ADDR_FILE_INFO stInfoNextFocusL, bool bShare = false);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MPP_ADDRFILE_AddFolder(ref ADDR_FILE_INFO pstInfo, string strName);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MPP_ADDRFILE_AddProjectorFile(ref ADDR_FILE_INFO pstInfo, string strName, string strPrjName, string strIPAddr, string strUniqueID, string strComment, string strSSID);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MPP_ADDRFILE_GetLayeredDirectoryCount(ref ADDR_FILE_INFO stInfo);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int MPP_ADDRFILE_GetChildLayeredDirectoryCount(ref ADDR_FILE_INFO stInfo);
        /// <summary>
        /// Protected raw import; the public string-returning overload at the end of the class wraps
        /// it.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        protected static extern void MPP_ADDRFILE_GetNextNewFileName(ref ADDR_FILE_INFO pstInfo, int nFileType, string strBaseName, string strDefNameFolder, string strDefNameProjector, StringBuilder sbFileName, int nTextSize);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MPP_ADDRFILE_IsAlreadySameData(ref ADDR_FILE_INFO stInfo, ref ADDR_FILE_INFO stInfoChk);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool MPP_ADDRFILE_IsEnableAddNewFolder(ref ADDR_FILE_INFO pstInfo, int nAddLayeredCount);
        /// <summary>
        /// The native text pointer returned here is turned into a managed string by the marshaler.
        /// </summary>
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern string MPP_ADDRFILE_GetIPAddrString(ref ADDR_FILE_INFO pstInfo, UInt32 dwIPaddr);
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MPP_ADDRFILE_SetName(ref ADDR_FILE_INFO pstInfo, string strName);
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern void MPP_ADDRFILE_SetComment(ref ADDR_FILE_INFO pstInfo, string strComment);

		/// <summary>
		/// These take no struct or buffer, so any progress they report comes from state kept inside
		/// the native module between calls.
		/// </summary>
		[DllImport("PELNETOCore.dll",CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_InitProcess();
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_CancelProcess();
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_IsRunning();
        [DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_GetFile(string strURL);
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_MainProcess();
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_MainProcessHTTP();
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_MainProcessFile();
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_CheckDLFileShare();

		/// <summary>
		/// Sequential layout must match the native struct field by field, so fields cannot be
		/// reordered, added or retyped on one side only.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct ADDR_FILE_INFO
        {
			public int m_nType;
			/// <summary>
			/// With no MarshalAs attribute, bool fields inside a struct are marshaled as 4-byte
			/// Win32 BOOL values.
			/// </summary>
			public bool m_bShare;
			public bool m_bReadFlg;

            /// <summary>
            /// ByValTStr with SizeConst 1024 embeds a fixed 1024-character UTF-16 array in the
            /// struct, so at most 1023 characters plus the terminator fit; longer text is
            /// truncated.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strName;

            /// <summary>
            /// Native node pointers; copying the struct copies only these values, so every copy
            /// still refers to the same native node.
            /// </summary>
            public IntPtr m_pParent;
            public IntPtr m_pThis;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strSSID;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strPrjName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strIPAddr;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strUniqueID;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string m_strComment;

            /// <summary>
            /// Numeric IP value kept alongside the text form in m_strIPAddr;
            /// MPP_ADDRFILE_GetIPAddrString takes a value of this type.
            /// </summary>
            public UInt32 m_nIP;
        } ;

        /// <summary>
        /// Returns the native result code unchanged; strOutput gets the built text only when that
        /// code is 0.
        /// </summary>
        public static int MppApi_CreateDragDropAddr(ref string strOutput, ref ADDR_FILE_INFO stInfoAddrFile)
        {
            // The builder is shared, so its text is copied out immediately after the call, before
            // any other wrapper can overwrite it. The BUFF_SIZE_STRING passed as the size must not exceed the
            // builder's capacity.
            int nRet = MppApi_CreateDragDropAddr(MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING, ref stInfoAddrFile);
            // Any nonzero code, for example -1, leaves strOutput as "" rather than whatever text
            // is in the shared builder.
            if (nRet == 0)
                strOutput = MppApi.stringBuilder.ToString();
            else
                strOutput = "";
            return nRet;
        }

        /// <summary>
        /// Same pattern as the address wrapper, but the source is chosen by an index into the
        /// project list instead of a node struct.
        /// </summary>
        public static int MppApi_CreateDragDropProj(ref string strOutput, int nProjListIndex)
        {
            int nRet = MppApi_CreateDragDropProj(MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING, nProjListIndex);
            if (nRet == 0)
                strOutput = MppApi.stringBuilder.ToString();
            else
                strOutput = "";
            return nRet;
        }

        /// <summary>
        /// The native call returns no status, so the builder's text is returned without any check.
        /// </summary>
        public static string MPP_ADDRFILE_GetNextNewFileName(ref ADDR_FILE_INFO pstInfo, int nFileType, string strBaseName, string strDefNameFolder, string strDefNameProjector)
        {
            MPP_ADDRFILE_GetNextNewFileName(ref pstInfo, nFileType, strBaseName, strDefNameFolder, strDefNameProjector, MppApi.stringBuilder, MppApi.BUFF_SIZE_STRING);
            // The string is taken at once because the next wrapper call reuses the same builder.
            return MppApi.stringBuilder.ToString();
        }
    }
}
