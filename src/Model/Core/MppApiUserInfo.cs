/*
 * Binds the native engine's user-list, projection-area and thumbnail calls for managed code, and
 * supplies constants and a thumbnail layout table used alongside them. A USER_INFO record is
 * filled by ref through one of the MppApi_Get* calls, which cover myself, the moderator, other
 * users by index or unique id, and projection-area slots. It can then be passed by ref to the
 * MPP_USER_* calls. The user-name call is wrapped so callers get a string read out of MppApi's
 * shared StringBuilder.
 */
using System.Runtime.InteropServices;

namespace PELNETO.Model.Core
{
	/// <summary>
	/// Managed view of the native engine's user and projection-area calls; every extern here binds
	/// to PELNETOCore.dll with Cdecl and Unicode marshaling, so a signature change must match the
	/// native export exactly.
	/// </summary>
	public class MppApiUserInfo
	{
		public enum _e_UserMode
		{
			_e_UserMode_Participant = 0,
			_e_UserMode_Moderator = 1
		}

		public enum _e_UseProjectionConfiguration
		{
			_e_UseProjectionConfiguration_Presentation = 0,
			_e_UseProjectionConfiguration_CollaborationOld = 1,
			_e_UseProjectionConfiguration_Collaboration = 2,
			_e_UseProjectionConfiguration_Moderation_Participant = 3,
			_e_UseProjectionConfiguration_Moderation_Moderator = 4
		}

		/// <summary>
		/// CTRLPAD_PRJVIEW_MAX is defined from this value, so changing it changes both; the four
		/// corner indexes below, 0 to 3, cover every index under 4.
		/// </summary>
		public const int NUM_SCREEN_MAX = 4;

		public const int CTRLPAD_PRJVIEW_MAX = NUM_SCREEN_MAX;

		public const int CTRLPAD_PRJVIEW_TOPLEFT = 0;

		public const int CTRLPAD_PRJVIEW_TOPRIGHT = 1;

		public const int CTRLPAD_PRJVIEW_BOTTOMLEFT = 2;

		public const int CTRLPAD_PRJVIEW_BOTTOMRIGHT = 3;

		public const int DISP_MODE_1 = 1;

		public const int DISP_MODE_2 = 2;

		public const int DISP_MODE_4 = 4;

		/// <summary>
		/// Each projection mode flag is a separate bit, so modes can be combined with | and tested
		/// with &amp;. For example, PLAY | PRESENTATION is 0x11, and 0x11 &amp; PRJ_PJ_MODE_STOP is
		/// 0.
		/// </summary>
		public const int PRJ_PJ_MODE_PLAY = 0x1;

		public const int PRJ_PJ_MODE_STOP = 0x2;

		public const int PRJ_PJ_MODE_PAUSE = 0x4;

		public const int PRJ_PJ_MODE_PRESENTATION = 0x10;

		public enum THUMBNAIL_LIST_TYPE
		{
			THUMBNAIL_LIST_TYPE_WXGA_NON = -1,
			/// <summary>
			/// Members without an explicit value count up from -1, so WXGA_SMALL is 0 and XGA_BIG
			/// is 5.
			/// </summary>
			THUMBNAIL_LIST_TYPE_WXGA_SMALL,
			THUMBNAIL_LIST_TYPE_WXGA_NARROWING_DOWN,
			THUMBNAIL_LIST_TYPE_WXGA_BIG,
			THUMBNAIL_LIST_TYPE_XGA_SMALL,
			THUMBNAIL_LIST_TYPE_XGA_NARROWING_DOWN,
			THUMBNAIL_LIST_TYPE_XGA_BIG,
			// 画面の種類 (6/30人のページは WXGA 行、4/25人のページは XGA 行)
			THUMBNAIL_LIST_TYPE_NORMAL = THUMBNAIL_LIST_TYPE_WXGA_SMALL,
			/// <summary>
			/// The aliases repeat existing numbers rather than adding new ones: NORMAL, CONTENTS
			/// and COLOR_CHECK are 0, 1 and 2, and the three WXGA_-prefixed aliases are 3, 4 and 5,
			/// equal to the XGA_ members. A switch over this enum therefore cannot list an alias
			/// and its target as separate cases.
			/// </summary>
			THUMBNAIL_LIST_TYPE_CONTENTS = THUMBNAIL_LIST_TYPE_WXGA_NARROWING_DOWN,
			THUMBNAIL_LIST_TYPE_COLOR_CHECK = THUMBNAIL_LIST_TYPE_WXGA_BIG,
			THUMBNAIL_LIST_TYPE_WXGA_NORMAL = THUMBNAIL_LIST_TYPE_XGA_SMALL,
			THUMBNAIL_LIST_TYPE_WXGA_CONTENTS = THUMBNAIL_LIST_TYPE_XGA_NARROWING_DOWN,
			THUMBNAIL_LIST_TYPE_WXGA_COLOR_CHECK = THUMBNAIL_LIST_TYPE_XGA_BIG
		}

		/// <summary>
		/// Plain managed struct with no StructLayout attribute; no extern here takes it, and it
		/// serves only as the element type of g_stThumbnailInfoList.
		/// </summary>
		public struct THUMBNAIL_INFO
		{
			public int nThumbnailWidth;

			public int nThumbnailHeight;

			public bool bUserNameOverThumbnailFlg;

			public int nUserNameSpaceHeight;

			public int nRows;

			public int nColumns;

			public THUMBNAIL_INFO(int thumbnailWidth, int thumbnailHeight, bool userNameOverThumbnailFlg, int userNameSpaceHeight, int rows, int columns)
			{
				nThumbnailWidth = thumbnailWidth;
				nThumbnailHeight = thumbnailHeight;
				bUserNameOverThumbnailFlg = userNameOverThumbnailFlg;
				nUserNameSpaceHeight = userNameSpaceHeight;
				nRows = rows;
				nColumns = columns;
			}
		}

		/// <summary>
		/// The name field is an inline buffer of 1024 UTF-16 characters (2048 bytes) that includes
		/// the terminating null, so at most 1023 characters survive marshaling and longer names are
		/// cut.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct USER_INFO
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
			public string m_strUserName;

			/// <summary>
			/// This field is pointer-sized, so the struct is 2052 bytes in a 32-bit process and
			/// 2056 bytes in a 64-bit one; no padding is needed because 2048 is a multiple of 8.
			/// Nothing in this class dereferences it.
			/// </summary>
			public nint m_pThis;
		}

		/// <summary>
		/// Default marshaling treats the bool returns and bool parameters of these externs as
		/// 4-byte Win32 BOOL values. Because USER_INFO holds a ByValTStr string, a ref argument is
		/// copied in and then back out, so fields the native side writes are visible to the caller
		/// after the call.
		/// </summary>
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_GetPrjAreaUserInfo(int nIndex, ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MppApi_SetPrjAreaUserInfo(int nArea, ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MppApi_SetPrjAreaUserInfoEmpty(int nArea);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_GetPrjAreaActive(int nIndex);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_SetPrjAreaActive(int nIndex, bool bActive);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_CheckProjectionArea(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_GetMyselfInfo(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_AddOtherUserInfo(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_DelOtherUserInfo(int nIndex);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_GetOtherUserInfo(int nIndex, ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_GetOtherUserInfoIndexByUniqID(int ulUniqID);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_GetOtherUserInfoByUniqID(int ulUniqID, ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_GetModeratorInfo(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_GetProjectionConfiguration();

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_GetActiveCount();

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_GetOtherUserInfoCount();

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MppApi_ResetMgrUserInf();

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MppApi_RemoveMyself();

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MppApi_RemoveOtherAll();

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_SetDummyDataUserInfo();

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MppApi_RefreshThumbnail(THUMBNAIL_LIST_TYPE e_type);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MppApi_GetSelectThumbnailCount();

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MppApi_ResetSelectThumbnailFlg();

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MPP_USER_ResetInfo(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MPP_USER_GetUniqID(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MPP_USER_GetColorIndex(ref USER_INFO stInfo);

		/// <summary>
		/// This is the raw binding, kept protected so callers use the string-returning overload
		/// below. The native side writes into the builder's buffer, and the builder's capacity sets
		/// the room available.
		/// </summary>
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		protected static extern void MPP_USER_GetUserName(ref USER_INFO stInfo, System.Text.StringBuilder lpszText);

		/// <summary>
		/// Passes MppApi's single shared builder and copies the text out with ToString, so the
		/// returned string stays intact when the builder is reused; two threads calling at once
		/// would write into that same buffer.
		/// </summary>
		public static string MPP_USER_GetUserName(ref USER_INFO stInfo)
		{
			MPP_USER_GetUserName(ref stInfo, MppApi.stringBuilder);
			return MppApi.stringBuilder.ToString();
		}

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MPP_USER_IsDisconnect(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int MPP_USER_GetProjectionStatus(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MPP_USER_SetProjectionStatus(ref USER_INFO stInfo, int nStatus);

		/// <summary>
		/// pBuff is a raw address that the managed side passes through without any size check, so
		/// the caller's buffer must fit nWidth × nHeight at nBpp; the smallest layout at 32 bits
		/// needs 192 × 120 × 4 = 92,160 bytes.
		/// </summary>
		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern bool MppApi_GetBitmapThumbnail(ref USER_INFO stInfo, int nWidth, int nHeight, int nBpp, nint pBuff);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MPP_USER_ReverseSelectThumbnailFlg(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MPP_USER_SetSelectThumbnailFlg(ref USER_INFO stInfo, bool bFlg);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MPP_USER_IsSelectThumbnailFlg(ref USER_INFO stInfo);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MPP_USER_SetMyselfFlg(ref USER_INFO stInfo, bool bFlg);

		[DllImport("PELNETOCore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void MPP_USER_SetRelationFlg(ref USER_INFO stInfo, bool bSelect);

		/// <summary>
		/// All six cells are 16:10 (192×120, 288×180, 384×240, 240×150, 448×280), and rows times
		/// columns gives the cells per page: 30, 12, 6, 25, 12 and 4. Only the two 192×120 entries
		/// set the name-over-thumbnail flag. Index -1 (WXGA_NON) would throw
		/// IndexOutOfRangeException, and the array is public and not readonly, so its entries can
		/// be replaced at run time.
		/// </summary>
		public static THUMBNAIL_INFO[] g_stThumbnailInfoList = new THUMBNAIL_INFO[6]
		{
			new THUMBNAIL_INFO(192, 120, userNameOverThumbnailFlg: true, 16, 6, 5),
			new THUMBNAIL_INFO(288, 180, userNameOverThumbnailFlg: false, 20, 4, 3),
			new THUMBNAIL_INFO(384, 240, userNameOverThumbnailFlg: false, 22, 3, 2),
			new THUMBNAIL_INFO(192, 120, userNameOverThumbnailFlg: true, 16, 5, 5),
			new THUMBNAIL_INFO(240, 150, userNameOverThumbnailFlg: false, 20, 4, 3),
			new THUMBNAIL_INFO(448, 280, userNameOverThumbnailFlg: false, 22, 2, 2)
		};
	}
}
