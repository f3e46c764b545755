/*
 * Defines integer result codes as named constants: zero for success, one positive value for
 * cancel, and negative values grouped into bands near -1, -100, -200, -300, -400, -500, -600 and
 * -700. The class holds only compile-time constants and has no behaviour, so callers compare an
 * int they hold against these names with ==. C# copies const values into each place that uses
 * them, so a changed number takes effect only in code that is recompiled.
 */
namespace PELNETO.Model.Core;

internal class ErrorCode
{
	/// <summary>
	/// Zero is the only success value; every other constant here is non-zero.
	/// </summary>
	public const int ENGINE_ERROR_SUCCESS = 0;

	/// <summary>
	/// Cancel is the only positive code, so a test of result &lt; 0 does not count it as a failure
	/// while result != 0 does.
	/// </summary>
	public const int ENGINE_ERROR_CANCEL = 1;

	/// <summary>
	/// The general codes run without gaps from -1 to -16.
	/// </summary>
	public const int ENGINE_ERROR_UNKNOWN = -1;

	public const int ENGINE_ERROR_INTERNAL = -2;

	public const int ENGINE_ERROR_NOT_SUPPORT_OS = -3;

	public const int ENGINE_ERROR_OUTOF_INDEX = -4;

	public const int ENGINE_ERROR_PARAMETER = -5;

	public const int ENGINE_ERROR_LOCK_MEMORY = -6;

	public const int ENGINE_ERROR_GETREGVALUE = -7;

	public const int ENGINE_ERROR_SETREGVALUE = -8;

	public const int ENGINE_ERROR_UNINITIALIZE = -9;

	public const int ENGINE_ERROR_NOT_EASY_MODE = -10;

	public const int ENGINE_ERROR_INF_NOT_FOUND = -11;

	public const int ENGINE_ERROR_FILE_NOT_FOUND = -12;

	public const int ENGINE_ERROR_SOCKET = -13;

	public const int ENGINE_ERROR_SOCKET_FINISH = -14;

	public const int ENGINE_ERROR_SERVICE_ACCESS = -15;

	public const int ENGINE_ERROR_ACCESS_DENIED = -16;

	/// <summary>
	/// The -100 band holds six codes, -101 to -106, all with the FW prefix.
	/// </summary>
	public const int ENGINE_ERROR_FW_INITIALIZE = -101;

	public const int ENGINE_ERROR_FW_GET_INFORMATION = -102;

	public const int ENGINE_ERROR_FW_LOAD_MODULE = -103;

	public const int ENGINE_ERROR_FW_BACKUP = -104;

	public const int ENGINE_ERROR_FW_RECOVERY = -105;

	public const int ENGINE_ERROR_FW_SET = -106;

	/// <summary>
	/// This band opens at exactly -200, while the other hundreds bands start at their hundred minus
	/// one (-101, -301, -401 and so on).
	/// </summary>
	public const int ENGINE_ERROR_ENUMESSID = -200;

	public const int ENGINE_ERROR_NIC_NOT_FOUND = -201;

	public const int ENGINE_ERROR_NIC_IP_0 = -202;

	public const int ENGINE_ERROR_ALREADY_OTHERTYPE_SEARCHINFO = -203;

	public const int ENGINE_ERROR_ALREADY_SEARCH_INFO = -204;

	public const int ENGINE_ERROR_CONNECTING = -205;

	public const int ENGINE_ERROR_SEND_ECON_CMD = -206;

	public const int ENGINE_ERROR_ALREADY_RUN_SEARCHING = -207;

	public const int ENGINE_ERROR_CREATE_THREAD = -208;

	public const int ENGINE_ERROR_END_SEARCH_THREAD = -209;

	public const int ENGINE_ERROR_CONNECTING_OTHER_SSID = -210;

	public const int ENGINE_ERROR_GETERSSI = -211;

	public const int ENGINE_ERROR_CANNOT_CONNECT_STATUS = -212;

	/// <summary>
	/// The -300 band runs from -301 to -326 with no gaps.
	/// </summary>
	public const int ENGINE_ERROR_NOT_SELECT_NIC = -301;

	public const int ENGINE_ERROR_SETESSID = -302;

	public const int ENGINE_ERROR_ENUMESSID_OPENNDIS = -303;

	public const int ENGINE_ERROR_ENUMESSID_SCAN = -304;

	public const int ENGINE_ERROR_START_SERVICE = -305;

	public const int ENGINE_ERROR_STOP_SERVICE = -306;

	public const int ENGINE_ERROR_SELECT_NIC = -307;

	public const int ENGINE_ERROR_SCAN_VISTA = -308;

	public const int ENGINE_ERROR_GETPROFILE_VISTA = -309;

	public const int ENGINE_ERROR_SETPROFILE_VISTA = -310;

	public const int ENGINE_ERROR_DISCONNECT_VISTA = -311;

	public const int ENGINE_ERROR_GETESSID = -312;

	public const int ENGINE_ERROR_NOT_MATCH_NIC = -313;

	public const int ENGINE_ERROR_NET_SET_SELECT_NIC = -314;

	public const int ENGINE_ERROR_NET_SET_GETFREEAUTOIP = -315;

	public const int ENGINE_ERROR_NET_SET_SETIP = -316;

	public const int ENGINE_ERROR_NET_SET_REFRESHTCPIP = -317;

	public const int ENGINE_ERROR_ESSID_SREACHNOT_WALN = -318;

	public const int ENGINE_ERROR_LOADWIRELESSLANLIB = -319;

	public const int ENGINE_ERROR_GETINFRASTRUCTUREMODE = -320;

	public const int ENGINE_ERROR_SETINFRASTRUCTUREMODE = -321;

	public const int ENGINE_ERROR_LOADWIRELESSLANLIB_VISTA = -322;

	public const int ENGINE_ERROR_NOT_WLAN_NIC = -323;

	public const int ENGINE_ERROR_NOT_SUPPORT_WLAN_POWER = -324;

	public const int ENGINE_ERROR_WLAN_POWER = -325;

	public const int ENGINE_ERROR_CHANGE_SSID = -326;

	/// <summary>
	/// The -400 band is the largest, and it mixes ERROR and INFO names.
	/// </summary>
	public const int ENGINE_ERROR_NOTCONNECT_PROJECTOR = -401;

	public const int ENGINE_ERROR_ILLEGAL_PROJECTORKEYWORD = -402;

	public const int ENGINE_ERROR_DISCONNECT_CLIENT = -403;

	public const int ENGINE_ERROR_INTERRUPT = -404;

	public const int ENGINE_ERROR_APPLICATION_VERSION = -405;

	public const int ENGINE_ERROR_NETWORK_ERROR = -406;

	public const int ENGINE_ERROR_REJECT_CONNECTING = -407;

	public const int ENGINE_ERROR_PROJECTION = -408;

	public const int ENGINE_ERROR_NOTDISCONNECT_PROJECTOR = -409;

	public const int ENGINE_ERROR_PARAMETERINFO = -410;

	public const int ENGINE_ERROR_PROJECTIONMODE = -411;

	public const int ENGINE_ERROR_CHANGE_CONNECT_PROJ_LIST = -413;

	public const int ENGINE_ERROR_CONNECT_MAX = -415;

	public const int ENGINE_ERROR_CONNECT_MIRRORING = -416;

	public const int ENGINE_ERROR_NOW_UPDATE_LAYOUT_OTHER_USER = -417;

	public const int ENGINE_ERROR_DUPLEX_USER_ID = -418;

	public const int ENGINE_ERROR_MPP_VERSION = -419;

	public const int ENGINE_ERROR_DISCONNECT = -420;

	public const int ENGINE_ERROR_NOT_RESPONSE = -421;

	/// <summary>
	/// Although these are named INFO, their values are negative and sit inside the error band, so a
	/// sign check alone groups them with failures; compare against the specific constant to tell
	/// them apart.
	/// </summary>
	public const int ENGINE_INFO_RECONNECT_START = -422;

	public const int ENGINE_INFO_RECONNECT_END = -423;

	public const int ENGINE_INFO_TERMINATE_OTHER_USER = -424;

	public const int ENGINE_ERROR_DISPLAY_COLOR_NUMBER = -425;

	public const int ENGINE_ERROR_PRJINFO_NOT_RECV = -426;

	public const int ENGINE_ERROR_FORWARD_COMPATIBILITY = -427;

	/// <summary>
	/// The same holds here: -428 and -429 are INFO codes with negative values.
	/// </summary>
	public const int ENGINE_INFO_DISPLAYCHANGE_OLDTYPE = -428;

	public const int ENGINE_INFO_DISPLAYCHANGE_ERROR = -429;

	public const int ENGINE_ERROR_SEND_ESCVP_CMD = -430;

	public const int ENGINE_ERROR_NETWORK_ESSID_ERROR = -431;

	public const int ENGINE_ERROR_DISCONNECT_MYSELFONLY = -432;

	public const int ENGINE_ERROR_USER_NOT_AUTHORITY = -433;

	public const int ENGINE_ERROR_NOW_MODE = -434;

	public const int ENGINE_ERROR_USER_NOTHING = -435;

	public const int ENGINE_ERROR_TARGET_MYSELF = -436;

	public const int ENGINE_ERROR_USER_DISCONNECT = -437;

	public const int ENGINE_ERROR_NOTIFY_DISCONNECT_MODERATOR = -438;

	public const int ENGINE_ERROR_NON_CONNECTING = -439;

	public const int ENGINE_ERROR_NOT_SEARCHING = -440;

	/// <summary>
	/// -460 stands apart from the run that ends at -440.
	/// </summary>
	public const int ENGINE_ERROR_NOTSUPPORTED = -460;

	/// <summary>
	/// The -500 band runs from -501 to -506.
	/// </summary>
	public const int ENGINE_ERROR_DEVICE_ACCESS = -501;

	public const int ENGINE_ERROR_DISCONNECT_DEVICE = -502;

	public const int ENGINE_ERROR_SCSI_STATUS = -503;

	public const int ENGINE_ERROR_RECV_DATA = -504;

	public const int ENGINE_ERROR_UD_ACCESS_SHARE_MEMORY = -505;

	public const int ENGINE_ERROR_UD_CREATE_SHARE_MEMORY = -506;

	public const int ENGINE_ERROR_MOVIE_UNINITIALIZE = -601;

	public const int ENGINE_ERROR_MOVIE_NOTSUPPORT_PROJECTOR = -602;

	public const int ENGINE_ERROR_MOVIE_NOTOPEN_FILE = -603;

	/// <summary>
	/// Despite its name, this value is negative like the rest of the -600 band, so it is not equal
	/// to ENGINE_ERROR_SUCCESS.
	/// </summary>
	public const int ENGINE_ERROR_MOVIE_NOERROR = -604;

	public const int ENGINE_ERROR_MOVIE_FAIL_CONTROL = -605;

	public const int ENGINE_ERROR_MOVIE_FAIL_CONNECT = -606;

	public const int ENGINE_ERROR_MOVIE_FAIL_SENDCOMMAND = -607;

	/// <summary>
	/// The -700 band, -701 to -705, ends the list; -705 is the lowest value defined.
	/// </summary>
	public const int ENGINE_ERROR_FCN_NOT_REMOVE_MSG_FILTER = -701;

	public const int ENGINE_ERROR_FCN_CLIENT_NOT_FOUND = -702;

	public const int ENGINE_ERROR_FCN_CAN_NOT_USED = -703;

	public const int ENGINE_ERROR_FCN_UNKNOWN = -704;

	public const int ENGINE_ERROR_FCN_NOT_SUPPORT_VERSION = -705;
}
