/*
 * Defines a flat table of named integer identifiers, grouped under headings by screen or feature:
 * messages, buttons, captions, menu items, column headers, installer text and settings. The class
 * holds only public const int fields, with no methods or state, so there is no call order to
 * respect. Because the fields are const, each value is copied into the referencing code at compile
 * time, so a changed number takes effect only where that code is rebuilt. The numbering is sparse
 * and not sorted by declaration: a few later entries take numbers from gaps left near the start.
 */
namespace PELNETO.Model.Core {
	
	/// <summary>
	/// Declared internal, so only code in this assembly can refer to these fields by name. It has
	/// no instance members, so every field is reached through the type; for example,
	/// LocalizeDefine.LZD_BTN_OK yields 134. Renaming a field leaves compiled behaviour unchanged,
	/// while renumbering changes which entry every reference holds.
	/// </summary>
	internal class LocalizeDefine {
		
		//--- 定数定義 -----------------------------------------------
		
		// アプリケーション名 = PELNETOｎ
		public const int LZD_APPLICATION_NAME = 0;

		// メッセージ
		public const int LZD_QSTN_DEACTIVATE_FIRE_WALL = 1;		// ファイアウォール解除
		/// <summary>
		/// Shares its heading with the entry above but has its own number; after compilation a
		/// reference carries only the integer, so entries with similar meaning still need distinct
		/// values, as 1 and 2 are here.
		/// </summary>
		public const int LZD_QSTN_DEACTIVATE_FIRE_WALL2 = 2;	// ファイアウォール解除
		public const int LZD_QSTN_REG_FW_EXCEPTION = 3;		// ファイアウォール設定
		public const int LZD_QSTN_DEACTIVATE_FIRE_WALL_VISTA = 4;	// ファイアウォール解除
		public const int LZD_ERR_FAILED_SETTING_FIREWALL = 5;		// ファイアウォール設定失敗
		public const int LZD_ERR_FAILED_RECOVERING_SETTING_FIREWALL = 6;	// ファイアウォール復帰失敗
		public const int LZD_ERR_APP_ALREADY_RUNNING = 7;		// 本アプリケーション起動済みメッセージ
		public const int LZD_ERR_APP_ALREADY_RUNNING_UD = 8;		// 本アプリケーション起動済みメッセージ (Update)
		public const int LZD_ERR_APP_ALREADY_RUNNING_NSC = 9;		// 本アプリケーション起動済みメッセージ (Nsc)
		public const int LZD_ERR_APP_ALREADY_RUNNING_QW = 10;		// 本アプリケーション起動済みメッセージ (Qw)
		public const int LZD_ERR_INITIALIZE = 11;				// アプリケーション初期化失敗
		public const int LZD_ERR_SHORTCUT = 12;					// 引数付きのショートカット起動失敗
		public const int LZD_ERR_NON_SUPPORT_OS = 13;			// 本アプリケーションが対象とするOS以外で動作
		public const int LZD_ERR_INSTALLER_BAD_FILES_EXISTS = 14;	// シアメイクに異常ファイルが残っている
		public const int LZD_ERR_NO_ENABLE_NETWORK_ADAPTER = 15;		// 通信可能なネットワークアダプタがない
		/// <summary>
		/// No field in the class takes 16: the run goes from 15 straight to 17. A free number such
		/// as 16 can be used for a new entry only after checking the whole class, because values
		/// are not sorted.
		/// </summary>
		public const int LZD_ERR_STR_CANNOT_START_SHORTCUT = 17;	// 引数付きのショートカットが起動できない
		public const int LZD_ERR_SHORTCUT_SHOW_OPTION = 18;		// ショートカットオプションダイアログで起動失敗
		public const int LZD_ERR_RUNNING_POWER_POINT = 19;		// PowerPoint が起動している
		public const int LZD_ERR_PROFILE_NAME_MAX_OVER = 20;		// プロファイル名が長すぎる
		public const int LZD_ERR_INPUT_FOLDER_NAME = 21;			// フォルダ名が入力されていない
		public const int LZD_ERR_FOLDER_MAX_HIERARCHY = 22;		// これ以上のフォルダは作成できない（最下層フォルダのみ作成可能）
		public const int LZD_ERR_ALREADY_SAME_NAME_FOLDER = 23;		// 同一名のフォルダあり
		public const int LZD_ERR_ALREADY_SAME_NAME_PRJFILE = 24;		// 同一名のプロジェクトファイルあり
		public const int LZD_ERR_INPUT_OTHER_NAME = 25;			// 別の名称を入力してください
		public const int LZD_ERR_INPUT_PRJ_FILE_NAME = 26;		// ファイル名が入力されていない
		public const int LZD_ERR_ADDR_FILE_UNKNOWN_FORMAT = 27;
		public const int LZD_ERR_FOLDER_MAX_HIERARCHY_ADDR_FILE = 28;	// アドレス帳ファイルにあるこれ以上のフォルダは作成できない
		public const int LZD_ERR_FOLDER_MAX_HIERARCHY_MOVE = 29;	// これ以上のフォルダへは移動できない
		public const int LZD_ERR_FOLDER_MAX_HIERARCHY_COPY = 30;	// これ以上のフォルダへはコピーできない
		public const int LZD_QSTN_ADDRBOOK_OVERWRITE = 31;		// 上書き確認
		public const int LZD_QSTN_ADDRBOOK_DELETE = 32;			// 削除確認
		/// <summary>
		/// The ＭＡＸ part of this name uses full-width letters, so an identifier typed with ASCII M,
		/// A and X does not refer to this field. The value also jumps from 32 to 38: no field takes
		/// 33 to 37, while 39, 41 and 42 are assigned further down among much larger numbers.
		/// </summary>
		public const int LZD_ERR_CONNECT_USER_ＭＡＸ_OVER = 38;	// 利用者数が最大
		public const int LZD_ERR_CONNECT_SELECT_PROJECTOR = 43;	// プロジェクタが選択されていない
		/// <summary>
		/// 44 and 45 are not assigned; from here, 46 to 54 run without a break.
		/// </summary>
		public const int LZD_ERR_NO_RESPONSE_REQUESTING_CONNECT = 46;	// 接続失敗
		public const int LZD_ERR_NETWORK_ERROR = 47;			// 通信異常
		public const int LZD_ERR_FAIL_CONNECT_PRJ = 48;			// プロジェクタランチャー起動失敗
		public const int LZD_ERR_CONNECT_AUDIO_PJ = 49;			// プロジェクタランチャーの接続失敗
		public const int LZD_ERR_DISCONNECT_AUDIO_PJ = 50;		// プロジェクタランチャーの切断失敗
		public const int LZD_ERR_DONOT_SHOW_THIS_DLG = 51;		// このダイアログを表示しない
		public const int LZD_CAP_CONNECTING = 52;				// 接続完了待ち
		public const int LZD_ERR_UPDATE_APP = 53;				// アプリケーション更新失敗
		public const int LZD_QSTN_STR_PRJ_OCCUPIED = 54;		// プロジェクタ占有中確認
		/// <summary>
		/// After 54 the numbers resume at 59, so no field takes 55 to 58; the yes and no button
		/// entries take 59 and 60 as a pair.
		/// </summary>
		public const int LZD_BTN_YES = 59;							// ボタン「はい」
		public const int LZD_BTN_NO = 60;							// ボタン「いいえ」
		public const int LZD_ERR_INPUT_USER_NAME = 63;				// ユーザ名が入力されていない

		/// <summary>
		/// 69 follows 63 with nothing between, and 72 and 73 follow after a further break; no field
		/// anywhere in the class takes 64 to 68, 70 or 71.
		/// </summary>
		public const int LZD_ERR_MEMORY_ALLOCATION_ERROR = 69;
		public const int LZD_ERR_FAIL_FILE_READ = 72;				// ファイル読み込みエラー
		public const int LZD_ERR_FAIL_FILE_WRITE = 73;				// ファイル書込みエラー

		// ステータスバー
		public const int LZD_ERR_STR_NO_PROJECTOR_WAS_FOUND = 74;		// プロジェクタが見つからない
		/// <summary>
		/// 77 follows 74, so 75 and 76 have no field. Of the numbers up to 88, 78, 79, 81 to 83 and
		/// 85 to 88 stay free, while 80 is assigned far below.
		/// </summary>
		public const int LZD_ERR_NS_DISCONNECTED_FROM_PRJ = 77;		// プロジェクタからの切断通知受信

		// エラー応答確認
		public const int LZD_ERR_APP_ERROR = 84;


		// プロジェクタ検索画面系
		public const int LZD_BTN_AUTO_SEARCH = 89;					// 自動検索ボタン
		public const int LZD_BTN_SPECIFIED_SEARCH = 90;				// IP指定検索ボタン
		public const int LZD_BTN_ADDRBOOK_SEARCH = 91;				// アドレス検索ボタン
		public const int LZD_CAP_PROJECTOR_LIST = 92;				// プロジェクターリスト
		public const int LZD_LIST_MODE_AUTO_SEARCH = 93;				// 自動検索モード
		public const int LZD_LIST_MODE_SPECIFIED_SEARCH = 94;		// IP指定検索モード
		public const int LZD_LIST_MODE_ADDRBOOK_SEARCH = 95;			// アドレス検索モード
		public const int LZD_BTN_UPDATE_SEARCH = 96;
		public const int LZD_COLUMN_STATUS = 97;
		public const int LZD_COLUMN_PROJECTOR_NAME = 98;
		public const int LZD_COLUMN_IP_ADDRESS = 99;
		public const int LZD_COLUMN_IP_COMMENT = 100;
		public const int LZD_BTN_LIST_CLEAR = 101;					// リストクリアボタン
		public const int LZD_BTN_REGISTRY = 102;						// アドレス登録ボタン
		public const int LZD_BTN_SEARCH = 103;						// 検索ボタン
		public const int LZD_CAP_CONNECT_PROJECTOR_LIST = 104;		// 接続プロジェクターリスト
		public const int LZD_BTN_OPTION = 105;
		/// <summary>
		/// The status entries 107 to 113 are consecutive, and the buttons and columns before them
		/// run from 89 to 105 without a break; no field takes 106.
		/// </summary>
		public const int LZD_PRJ_STATUS_WAITING = 107;           	// 接続待機中
		public const int LZD_PRJ_STATUS_BUSY_DISABLE_INTERRUPT = 108;// 通信中(割込み不可)
		public const int LZD_PRJ_STATUS_USED = 109;              	// 使用中(使用者：○○○○)
		public const int LZD_PRJ_STATUS_NON_DETECTION = 110;     	// 未検出
		public const int LZD_PRJ_STATUS_IN_SEARCHING = 111;      		// 検索中
		public const int LZD_PRJ_STATUS_NOT_SUPPORT = 112;       		// このアプリケーションでは使用できません。
		public const int LZD_PRJ_STATUS_NOW_MIRRORING = 113;       	// ミラーリング中

		// メインメニュータイトル名
		public const int LZD_MENU_PRJ_SEARCH = 114;				// プロジェクタ検索メニュー
		public const int LZD_MENU_NEW_FOLDER = 115;				// 新規フォルダ作成メニュー
		public const int LZD_MENU_IMPORT = 116;				// インポートメニュー
		public const int LZD_MENU_EXPORT = 117;				// エクスポートメニュー
		public const int LZD_MENU_CREATE_SHORTCUT = 118;			// ショートカット作成メニュー
		public const int LZD_MENU_CUT = 119;					// 切り取りメニュー
		/// <summary>
		/// No field takes 120, and none takes 123 two lines below, so the cut, copy and paste
		/// entries are 119, 121 and 122 rather than a plain run.
		/// </summary>
		public const int LZD_MENU_COPY = 121;					// コピーメニュー
		public const int LZD_MENU_PASTE = 122;					// 貼り付けメニュー
		public const int LZD_MENU_DELETE = 124;					// 削除メニュー
		public const int LZD_MENU_RENAME = 125;					// 名前の変更メニュー
		public const int LZD_MENU_PROPERTY = 126;				// プロパティメニュー
		public const int LZD_MENU_ADD_ITEM_PROFILE = 127;			// 「プロファイル」項目追加メニュー
		public const int LZD_MENU_ADD_ALL_PROFILE = 128;			// 「プロファイル」一括追加メニュー


		// 環境設定画面
		public const int LZD_TAB_ENV_SETTING_USER_SETTING = 129;	// ユーザ設定タブ
		public const int LZD_TAB_ENV_SETTING_COMMON_SETTING = 130;	// 共通設定タブ
		public const int LZD_TAB_ENV_SETTING_PERFORMANCE_SETTING = 131;	// 性能調整設定タブ
		public const int LZD_TAB_ENV_SETTING_AUDIO_TRANSFER = 132;	// オーディオ転送設定タブ
		/// <summary>
		/// 133 is not assigned, so the OK and Cancel buttons take 134 and 135.
		/// </summary>
		public const int LZD_BTN_OK = 134;			// ボタン「OK」
		public const int LZD_BTN_CANCEL = 135;		// ボタン「キャンセル」
		public const int LZD_CAP_USER_NAME = 136;		// 「ユーザ名」
		public const int LZD_CAP_DELETE_INPUT_HISTORY = 137;		// 「入力履歴削除」
		public const int LZD_CAP_ENCRYPTION = 138;	// 「アドレスファイルを暗号化する」
		public const int LZD_BTN_SWITCHING_LAN = 139;			// デュアルＬＡＮ切替スイッチ
		public const int LZD_CHK_LAYER_WINDOW_TRANSFER = 140;	// レイヤーウィンドウ転送オプション
		public const int LZD_CAP_SLIDER_MOVIE_QUALITY_FINENESS = 141;	// 「映像の滑らかさ」
		public const int LZD_CAP_SLIDER_MOVIE_QUALITY_NORMAL = 142;	// 「通常」
		public const int LZD_CAP_SLIDER_MOVIE_QUALITY_QUICKLY = 143;	// 「応答の速さ」
		public const int LZD_BTN_VERSION = 144;				// バージョン情報ダイアログ
		public const int LZD_CHK_AUDIOOUTPUT  = 145;			// 音声出力設定オプション
		public const int LZD_CAP_SELECT_NIC  = 146;			// 使用するＮＩＣの選択
		public const int LZD_SELECT_NIC_ALL_NETWORK_ADAPTER  = 147;	// 全てのネットワークアダプタ
		public const int LZD_CAP_VERSION_INFO = 148;
		/// <summary>
		/// The run skips from 148 to 150, but 149 is used further down by
		/// LZD_CAP_INPUT_KEYWORD_KEYWORD, which sits beside the caption that takes 150.
		/// </summary>
		public const int LZD_CAP_INPUT_KEYWORD = 150;
		public const int LZD_CAP_SAVE = 151;					// 「保存」(ファイル保存ダイアログ)
		public const int LZD_CAP_SAVE_PROFILE = 152;			// プロファイル保存ダイアログ
		public const int LZD_CAP_PRJ_FILE_NAME = 153;			// プロファイル保存ダイアログ
		public const int LZD_CAP_SAVE_IN = 154;					// プロファイル保存ダイアログ
		public const int LZD_DEF_NAME_FOLDER = 155;				// プロファイル保存ダイアログ
		public const int LZD_DEF_NAME_PROJECTOR = 156;				// プロファイル保存ダイアログ
		public const int LZD_DEF_NAME_PROJ_FILE = 157;				// プロファイル保存ダイアログ
		public const int LZD_DEF_NAME_SHORTCUT = 158;				// プロファイル保存ダイアログ
		public const int LZD_EXTENSION_MPLIST = 159;				// プロファイル保存ダイアログ
		public const int LZD_EXTENSION_PLIST = 160;				// プロファイル保存ダイアログ
		/// <summary>
		/// No field takes 161, so the three extension entries are 159, 160 and 162.
		/// </summary>
		public const int LZD_EXTENSION_PME = 162;				// プロファイル保存ダイアログ


		/// <summary>
		/// 163 is not assigned, and neither is 169, between the terminate and help menu entries
		/// below.
		/// </summary>
		public const int LZD_MENU_FILE = 164;					// ファイルメニュー
		public const int LZD_MENU_EXIT = 165;					// 終了
		public const int LZD_MENU_TOOL = 166;					// ツールメニュー
		public const int LZD_MENU_DROP = 167;					// 投影停止
		public const int LZD_MENU_TERMINATE = 168;					// 接続中止
		public const int LZD_MENU_HELP = 170;					// ヘルプメニュー
		public const int LZD_MENU_VERSION = 171;					// バージョン情報
		/// <summary>
		/// The three screen-count menu entries take 172, 173 and 174. These are sequential
		/// identifiers and do not hold the one, two or four in their names, so a screen count
		/// cannot be computed from them.
		/// </summary>
		public const int LZD_MENU_SCREEN_ONE = 172;
		public const int LZD_MENU_SCREEN_TWO = 173;
		public const int LZD_MENU_SCREEN_FOUR = 174;

		//投影操作画面
		public const int LZD_CAP_CONNECT_PRJ_NAME = 175;				// ※※　未設定
		public const int LZD_BTN_SHOW = 176;					// ※※　未設定
		public const int LZD_BTN_STOP = 177;						// ※※　未設定
		public const int LZD_BTN_PAUSE = 178;					// ※※　未設定
		public const int LZD_MENU_END_PROJECTION = 179;			// 投影終了
		public const int LZD_MENU_AT_TOP_LEFT = 180;				// 左上に表示
		public const int LZD_MENU_AT_TOP_RIGHT = 181;			// 右上に表示
		public const int LZD_MENU_AT_BOTTOM_LEFT = 182;			// 左下に表示
		public const int LZD_MENU_AT_BOTTOM_RIGHT = 183;			// 右下に表示
		public const int LZD_MENUBAR_EDIT = 184;

		// インストーラ
		public const int LZD_ERR_INSTALLER_BAD_FILES_EXISTS2 = 197;	// シアメイクに異常ファイルが残っている
		public const int LZD_ERR_INSTALLER_NON_ADMIN_ERR = 198;		// シアメイクに異常ファイルが残っている
		public const int LZD_INSTALLER_BTN_BACK = 212;				// インストーラの「戻る」ボタン
		public const int LZD_UD_AGREE = 213;
		public const int LZD_UD_DISAGREE = 214;
		public const int LZD_INSTALLER_BTN_NEXT = 218;				// インストーラの「次へ」ボタン

		/// <summary>
		/// 284 follows 218 directly. In the entries after it, no field takes 285, 287, 290 to 294
		/// or 296.
		/// </summary>
		public const int LZD_ERR_FAIL_CONNECT_COLOR_BIT = 284;

		public const int LZD_CHK_USE_MIRROR_DRIVER = 286;
		public const int LZD_CHK_CLIRESO_MULTIHIGH = 288;
		public const int LZD_CHK_CLIRESO_NETWORK = 289;
		public const int LZD_GRP_WUXGA_PROJECTOR = 295;
		public const int LZD_INST_OS_VERSION_NG_MSG = 297;
		public const int LZD_CAP_COMMON_PROFILE = 298;
		/// <summary>
		/// This group uses 298 and 300, while 299 is assigned much further down to
		/// LZD_CHK_CONNECT_MODERATOR.
		/// </summary>
		public const int LZD_CAP_MODERATOR_TITLE = 300;
		public const int LZD_MENUITEM_PROFILE_UPDATE = 301;
		public const int LZD_PROFILE_STATUS_UPDATING = 302;
		public const int LZD_PROFILE_STATUS_READERROR = 303;
		public const int LZD_BTN_MODERATOR_END = 304;
		public const int LZD_BTN_MODERATOR_START = 305;
		public const int LZD_CAP_CONNECTIONCOUNT_TITLE = 306;
		public const int LZD_BTN_TRANSITION_TLCP_TOOLBAR = 307;
		public const int LZD_BTN_SELFPROJECTION_TLCP = 308;
		public const int LZD_CAP_COMMON_PROFILE_PATH = 309;

		// ProjectionSetting
		public const int LZD_CHK_AUTO_FREEZE = 310;
		public const int LZD_CHK_USE_EIT = 311;
		public const int LZD_BTN_TRANSITION_TLCP_CONTROLUI = 312;

		public const int LZD_MENUITEM_TOOL_DISCONNECT_ALL = 313;
		public const int LZD_ERR_STR_MODERATOR_SUPPORT_PJ_ERROR = 314;
		public const int LZD_QSTN_DISCONNECT_ALL = 315;
		public const int LZD_ERR_STR_CONNECTED_CLIENT = 316;
		public const int LZD_ERR_STR_MODERATOR_START_ERROR = 317;
		public const int LZD_QSTN_MODERATOR_START = 318;
		public const int LZD_QSTN_MODERATOR_END = 319;
		public const int LZD_ERR_STR_FAILED_MODESWITCH = 320;
		public const int LZD_ERR_STR_NS_DISCONNECTED_FROM_MODERATOR = 321;
		public const int LZD_QSTN_LEAVE = 322;
		public const int LZD_ERR_STR_FAILED_DISCONNECT_ALL = 323;
		public const int LZD_CLIENTLIMITED_NAME = 324;
		/// <summary>
		/// No field takes 325 to 327 or 329, so this run steps from 324 to 328 and then to 330.
		/// </summary>
		public const int LZD_ERR_STR_PROFILE_PATH_MAX_OVER = 328;
		public const int LZD_BTN_SEARCH_STOP = 330;
		public const int LZD_ERR_STR_NOT_SUPPORT_MODERATION = 331;
		
		// v1.9.4 #1
		public const int LZD_ERR_CONNECT_USE_OTHER_MIRRORING = 42;
		/// <summary>
		/// 332 to 334 continue directly from 331, even though the entry just above them takes the
		/// small value 42 from an early break in the numbering.
		/// </summary>
		public const int LZD_CAP_PROPERTY_MODERATION = 332;
		public const int LZD_CAP_PROPERTY_SUPPORT = 333;
		public const int LZD_CAP_PROPERTY_UNSUPPORT = 334;
		
		/// <summary>
		/// 80 fills one of the early breaks, between the 77 and 84 entries, although it is declared
		/// here beside 335.
		/// </summary>
		public const int LZD_QSTN_OTHERUSER_DISCONNECTED = 80;
		public const int LZD_QSTN_INSTALL_UPGRADE2 = 335;

		// v1.9.4 #2
		public const int LZD_ERR_STR_WRONG_KEYWORD_LIMIT = 41;
		/// <summary>
		/// This 149 and the 41 just above both fill breaks in earlier runs; 149 sits between
		/// LZD_CAP_VERSION_INFO at 148 and LZD_CAP_INPUT_KEYWORD at 150.
		/// </summary>
		public const int LZD_CAP_INPUT_KEYWORD_KEYWORD = 149;

		// (v1.9.7 要件 No.116)
		public const int LZD_CAP_APP_MODE_DESC = 337;
		public const int LZD_CAP_APP_MODE_NORMAL = 338;
		/// <summary>
		/// No field takes 336 or 342, so this group runs from 337 to 341 and resumes at 343.
		/// </summary>
		public const int LZD_CAP_APP_MODE_PATICIPANT = 339;
		public const int LZD_RADIO_APP_MODE_NORMAL = 340;
		public const int LZD_RADIO_APP_MODE_PATICIPANT = 341;

		// (v1.9.7 要件 No.119)
		public const int LZD_ERR_STR_CHECK_ESSID = 343;

		public const int LZD_CAP_SELECT_MODE = 344;
		public const int LZD_CAP_SELECT_MODE_DESC = 345;
		public const int LZD_RADIO_EASY_CNCT_SELECT_MODE = 346;
		public const int LZD_RADIO_STANDERD_CNCT_SELECT_MODE = 347;
		public const int LZD_CAP_EASY_CNCT_SELECT_MODE = 348;
		public const int LZD_CAP_STANDARD_CNCT_SELECT_MODE = 349;
		public const int LZD_CHK_SHOW_NEXT_SELECT_MODE = 350;
		
		public const int LZD_CAP_SETUP_NETWORK = 351;

		public const int LZD_TITLE_MAIN_EASY = 352;
		public const int LZD_TITLE_MAIN_STANDERD = 353;
		/// <summary>
		/// 299 is declared here among the 350s; it fills the break between LZD_CAP_COMMON_PROFILE
		/// at 298 and LZD_CAP_MODERATOR_TITLE at 300.
		/// </summary>
		public const int LZD_CHK_CONNECT_MODERATOR = 299;
		public const int LZD_CAP_ENV_SETTING_CONNECT_TYPE = 354;

		//  無線LAN設定関連 (v1.9.7 要件 No.115) 
		public const int LZD_COLUMN_ESSID = 355;
		public const int LZD_COLUMN_SIGNAL_INTENSITY = 356;
		public const int LZD_ERR_MSG_WLAN_POWER_COMMON = 357;
		public const int LZD_ERR_MSG_WLAN_POWER_HARD = 358;
		/// <summary>
		/// No field takes 360 to 364, so the run jumps from 359 here to 365 below.
		/// </summary>
		public const int LZD_ERR_MSG_WLAN_POWER_SOFT_1 = 359;
		// LZD_ERR_MSG_WLAN_POWER_SOFT_2 は v1.6.0 で定義無効
		public const int LZD_MSG_SOFTAP_PASS_INPUT = 365;
		public const int LZD_ERR_SOFTAP_PASS_REINPUT = 366;
		public const int LZD_MSG_SOFTAP_PASS_DEFAULT_CHANGE = 367;
		public const int LZD_MSG_SOFTAP_PASS_DONOT_SHOW = 368;
		public const int LZD_PRJ_STATUS_SOFTAP = 369;
		public const int LZD_CAP_ENV_SETTING_WLAN_PROFILE = 370;
		public const int LZD_BTN_ENV_WLAN_PROFILE_DEL = 371;
		public const int LZD_MSG_ENV_WLAN_PROFILE_ALLDEL = 372;
		public const int LZD_MSG_SOFTAP_PASS_DEFAULT_DONOT_SHOW = 373;

		// ネットワークインタラクティブ設定関連 (v1.9.7 要件 No.121)
		public const int LZD_CAP_ENV_SETTING_NETWORK_INTERACTIVE = 374;

		// (v1.9.7 要件 No.118)
		public const int LZD_BTN_DELIVER_IMAGE = 375;
		public const int LZD_BTN_SHOW_THUMBNAIL = 376;
		public const int LZD_BTN_SHOW_IMAGE = 377;
		public const int LZD_BTN_LOCK_UNLOCK_OPERATION = 378;
		public const int LZD_MENUITEM_TOOL__LOCK_OPERATION = 379;
		public const int LZD_MENUITEM_TOOL__UNLOCK_OPERATION = 380;
		public const int LZD_MENUITEM_TOOL_DELIVER_WHITEPAPER = 381;
		public const int LZD_MENUITEM_DISCONNECT = 382;
		public const int LZD_STR_DELIVERY_CONFIRMING_MSG = 383;
		public const int LZD_STR_START = 384;
		public const int LZD_STR_DELIVERING = 385;
		public const int LZD_STR_DELIVER_COMPLETED = 386;
		public const int LZD_CAP_VIEWER = 387;
		public const int LZD_BTN_PREV = 388;
		public const int LZD_BTN_NEXT = 389;
		public const int LZD_BTN_CHECKOFF_ALL = 390;
		public const int LZD_BTN_LARGE_THUMBNAIL = 391;
		public const int LZD_BTN_SMALL_THUMBNAIL = 392;
		public const int LZD_BTN_PROJECTION = 393;
		public const int LZD_BTN_CLOSE = 394;
		public const int LZD_BTN_BACK = 395;
		/// <summary>
		/// The next group starts at 401, so 398 to 400 have no field.
		/// </summary>
		public const int LZD_ERR_STR_SELECT_USER_LIMIT = 396;
		public const int LZD_ERR_STR_PROJECTION_USER_LIMIT = 397;

		// (v1.9.7 要件 No.123)
		public const int LZD_CAP_BAND = 401;
		public const int LZD_MENUITEM_BAND_NOTCONTROL = 402;
		/// <summary>
		/// The band entries are plain identifiers: BAND_4M is 403 and BAND_256K is 407, so the
		/// numbers rise as the names step down and carry no rate. The 7M, 15M and 25M entries sit
		/// far away, at 539 to 541.
		/// </summary>
		public const int LZD_MENUITEM_BAND_4M = 403;
		public const int LZD_MENUITEM_BAND_2M = 404;
		public const int LZD_MENUITEM_BAND_1M = 405;
		public const int LZD_MENUITEM_BAND_512K = 406;
		public const int LZD_MENUITEM_BAND_256K = 407;
		public const int LZD_ERR_STR_BAND_PROHIBITS_AUDIOTRANSTER = 408;
		public const int LZD_CAP_BAND_PER_PROJECTOR = 409;

		// (v1.9.7 要件 No.120) 添付ファイル受信関連
		public const int LZD_TAB_ENV_SETTING_DELIVER = 410;
		public const int LZD_GRP_RECEIVE_SETTING = 411;
		public const int LZD_CHK_SHOW_IMAGE_IF_RECEIVERD = 412;
		public const int LZD_CAP_SAVEFOLDER = 413;
		public const int LZD_BTN_OPEN_SAVEFOLDER = 414;
		public const int LZD_CHK_ALLOW_MONITOR = 415;
		public const int LZD_CAP_NEED_MODERATOR_PASS = 416;
		public const int LZD_CAP_INPUT_MODERATOR_PASS = 417;
		public const int LZD_CAP_INPUT_MODERATOR_PASS_ANYONE = 418;
		public const int LZD_CAP_MODERATOR_PASS = 419;
		public const int LZD_ERR_STR_FAIL_THUMBNAIL_BY_PROJECTOR = 420;
		public const int LZD_ERR_STR_FAIL_THUMBNAIL_UNDEFINED = 421;
		public const int LZD_ERR_STR_FAIL_DELIVER_BUSY_PROJECTOR = 422;
		public const int LZD_ERR_STR_FAIL_DELIVER_RECEIVE = 423;
		public const int LZD_ERR_STR_FAIL_DELIVER_SEND = 424;
		public const int LZD_ERR_STR_FAIL_DELIVER_NETWORK_ERROR = 425;
		public const int LZD_ERR_STR_FAIL_DELIVER_BY_PROJECTOR = 426;
		public const int LZD_ERR_STR_FAIL_DELIVER_UNDEFINED = 427;
		public const int LZD_ERR_STR_FAIL_SAVE_RECEIVEDATA = 428;
		public const int LZD_ERR_STR_SAVEFOLDER_SETTING = 429;
		public const int LZD_ERR_STR_SAVEFOLDR_DISKFULL = 430;
		public const int LZD_ERR_STR_SAVEFOLDR_PERMISSIONS = 431;
		/// <summary>
		/// 432 to 434 are not assigned, and neither is 437 after the next entry, so the run that
		/// ends at 431 resumes here at 435.
		/// </summary>
		public const int LZD_ERR_STR_FAIL_OPEN_SAVEFOLDER = 435;
		// (追加)★ 
		public const int LZD_ERR_STR_FAIL_MODERATOR_PASS = 436;

		// (v1.9.9 要件 No.130) ミラーリング投影
		public const int LZD_ERR_STR_FAIL_CONNECT_MIRROR = 438;

		// (v1.9.9 要件 No.129) リンク用ショートカットファイル作成時の検索画面表示
		public const int LZD_ERR_STR_NOTFOUNT_SHORTCUT = 439;

		// (追加)★ 
		public const int LZD_ERR_STR_FAIL_IMPORT = 440;

		// (v2.3.0 要件 No.381 ） 
		public const int LZD_BTN_CONNECT = 441;

		// (v2.2.0)
		public const int LZD_NETWORK_LOCATION_TITLE_VISTA = 442;
		public const int LZD_NETWORK_LOCATION_TITLE_WIN7 = 443;
		public const int LZD_ERR_STR_INSTALL_REBOOT_VHID = 444;
		public const int LZD_CAP_AUTO_CONNECT_STATUS_PREPARATION = 445;
		public const int LZD_CAP_AUTO_CONNECT_STATUS_SEARCH = 446;
		public const int LZD_CAP_AUTO_CONNECT_STATUS_CONNECT = 447;
		public const int LZD_CAP_RECONNECT_ERR_RETRY = 448;
		public const int LZD_CAP_RECONNECT_ERR_USED = 449;
		public const int LZD_CAP_RECONNECT_ERR_OTHERUSER_DISCONNECTED = 450;
		public const int LZD_BTN_START = 451;					// ※※　未設定
		public const int LZD_BTN_RECONNECT = 452;					// ※※　未設定

		// メンテナンスツール(v3.1.0 要件 No.441)
		public const int LZD_MNT_NAME = 453;
		public const int LZD_MNT_APP_MODE_DESC = 454;
		public const int LZD_MNT_USBKEY_INSERTDLG_MSG1 = 455;
		public const int LZD_MNT_USBKEY_MAINTENANCEDLG_MSG1 = 456;
		public const int LZD_MNT_USBKEY_MAINTENANCEDLG_MSG2 = 457;
		public const int LZD_MNT_USBKEY_RESULTDLG_COMPLETE_MSG1 = 458;
		public const int LZD_MNT_USBKEY_RESULTDLG_COMPLETE_MSG2 = 459;
		public const int LZD_MNT_USBKEY_SELECTDLG_MSG = 460;
		public const int LZD_MNT_USBKEY_SEARCHDLG_MSG = 461;
		public const int LZD_MNT_ERR_USB_KEY_CREATE = 462;
		public const int LZD_MNT_ERR_FILE = 463;
		public const int LZD_MNT_ERR_REQUEST_REINSTALL = 464;
		public const int LZD_MNT_ERR_REQUEST_RETRY = 465;
		public const int LZD_MNT_ERR_NECESSARY_FREE_SPACE = 466;
		/// <summary>
		/// 467 closes a run that covers 453 to 467 without a break; the next group continues at
		/// 468.
		/// </summary>
		public const int LZD_ERR_SHORTCUT_CONNECTING = 467;

        // USBキー接続時の接続プロジェクタに関するエラーメッセージ(v3.1.0 要件 No.441)
		public const int LZD_ERR_USB_KEY_CONNECT_INFO = 468;
		public const int LZD_ERR_USB_KEY_CONNECT_MODE = 469;
		public const int LZD_ERR_USB_KEY_FILE1 = 470;
		public const int LZD_ERR_USB_KEY_FILE2 = 471;
		public const int LZD_ERR_USB_KEY_START = 472;
		public const int LZD_MNT_INSTALLER_NON_ADMIN_ERR = 473;
		public const int LZD_QSTN_DISCONNECT_ALL2 = 474;
		public const int LZD_QSTN_DISCONNECT = 475;
		public const int LZD_MSG_DISCONNET = 476;
		public const int LZD_QSTN_LEAVE2 = 477;

		// 半透明解除（#1159)
		public const int LZD_CAP_PROJECTOR_INFO = 478;
		public const int LZD_CAP_UNKNOWN = 479;

		// その他
		public const int LZD_ERR_STR_FAILED_KEYWORD = 39;
		/// <summary>
		/// The 39 declared just above fills an early break between 38 and 41, while the entries
		/// here continue at 480, after 479.
		/// </summary>
		public const int LZD_ERR_STR_CANNOT_START_DUETO_STARTING_OTHER = 480;
		public const int LZD_ERR_STR_CANNOT_START_DUETO_STARTING_MPP = 481;
		public const int LZD_CHK_CLOSE_USBKEY_REMOVE = 482;
		public const int LZD_UD_VISTA_AUTOCD_TITLE = 483;
		public const int LZD_UD_VISTA_AUTOCD_TITLE2 = 484;

		// 検索テンプレート追加対応
		public const int LZD_QW_BTN_SCAN_OK = 485;
		public const int LZD_QW_BTN_SCAN_OK2 = 486;

		// USBキー接続情報抽出画面
		public const int LZD_MNT_USBKEY_SELECTDLG_MSG_SINGLE = 487;
		public const int LZD_ERR_USB_KEY_CONNECT_INFO2 = 488;
		public const int LZD_ERR_MOVE_DELIVERY_FILES1 = 489;
		/// <summary>
		/// After 490 the numbers jump to 507, so no field takes 491 to 506.
		/// </summary>
		public const int LZD_ERR_MOVE_DELIVERY_FILES2 = 490;

		// エラーメッセージ(EMP_Nsc用)
		public const int LZN_MSG_NON_SUPPORT_PROCESSOR = 507;		// サポートされていないCPU
		/// <summary>
		/// This group uses the LZN prefix instead of LZD. The prefix is only part of the name; the
		/// values continue the single numbering shared by the whole class.
		/// </summary>
		public const int LZN_MSG_ALREADY_INSTALLED_OTHER_FORMAT = 508;	// 別バージョン入ってるよメッセージ
		public const int LZN_MSG_CHK_OLD_UNINSTALL = 509;
		public const int LZN_MSG_ERROR_OLD_UNINSTALL = 510;
		public const int LZN_MSG_FAILED_EXTRACT_FILE = 511;
		public const int LZN_MSG_CANCEL_UPDATE_INSTALL = 512;

		// 設定情報
		public const int LZD_CHK_ALWAYS_DUPLICATE_DISPLAY = 513;	// 二画面同時に投影ルールの適用

		// v3.3.0対応2020 #17687
 		public const int LZD_APPLICATION_NAME_RACCOON = 514;
		public const int LZD_MENUITEM_APP_QUIT_EWP = 515; //幹事アプリ :アプリ終了・コード:１つ前のウィンドウに戻る
		public const int LZD_ERR_DONGLE_ERR_NOT_DATA = 516; // 他の端末に接続している
		public const int LZD_ERR_DONGLE_ERR_HW = 517; // 強モード通信に失敗（ロック失敗）
		public const int LZD_ERR_DONGLE_ERR_NETWORK = 518; // 強モード通信に失敗（通信できない）
		public const int LZD_ERR_FAIL_CONNECT_RACCOON = 519;
		public const int LZD_ERR_STR_NO_RESPONSE_REQUESTING_CONNECT_RACCOON = 520;

		public const int LZD_BTN_FALL_IN = 521;
		public const int LZD_BTN_FALL_OUT = 522;
		public const int LZD_BTN_FALL_IN_MAXIMIZE = 523;
		public const int LZD_BTN_MAXIMIZE_START = 524;
		public const int LZD_BTN_MAXIMIZE_END = 525;
		
		// 投影操作画面ツールチップ
		public const int LZD_TOOL_TIP_FALL_IN = 526;
		public const int LZD_TOOL_TIP_FALL_OUT = 527;
		public const int LZD_TOOL_TIP_FALL_IN_MAXIMIZE = 528;
		public const int LZD_TOOL_TIP_MAXIMIZE_START = 529;
		public const int LZD_TOOL_TIP_MAXIMIZE_END = 530;

		// 投影操作画面メニュー
		public const int LZD_MENUITEM_SHOW_INFO = 531;
		public const int LZD_MENUITEM_WINDOW_MINIMIZE = 532;
		public const int LZD_MENUITEM_GUI_BIG = 533;
		public const int LZD_MENUITEM_GUI_SMALL = 534;

		// 投影情報ダイアログ
		public const int LZD_STATIC_RECEIVER_INFO = 535;

		// NWエラーダイアログ
		public const int LZD_QSTN_ERR_NETWORK_RETRY_CONNECT = 536; // NW経由でのプロジェクタ接続　失敗　

		public const int LZD_STATIC_TRANSMITTER_FW = 537;
		public const int LZD_STATIC_BAND = 538;
		public const int LZD_MENUITEM_BAND_7M = 539;
		public const int LZD_MENUITEM_BAND_15M = 540;
		public const int LZD_MENUITEM_BAND_25M = 541;

		public const int LZD_STATIC_PRIVACY_STATEMENT = 542;
		public const int LZD_MSG_PRIVACY_STATEMENT1 = 543;
		public const int LZD_MSG_PRIVACY_STATEMENT2 = 544;
		public const int LZD_MSG_PRIVACY_STATEMENT3 = 545;
		public const int LZD_MSG_PRIVACY_STATEMENT4 = 546;
		
		public const int LZD_MSG_RESEARCH_USAGE_SITUATION1 = 547;
		public const int LZD_MSG_RESEARCH_USAGE_SITUATION2 = 548;
		public const int LZD_MSG_RESEARCH_USAGE_SITUATION3 = 549;
		public const int LZD_BTN_COOPERATE = 550;			// 協力する
		/// <summary>
		/// Like the yes and no buttons at 59 and 60, these two button entries take a consecutive
		/// pair, 550 and 551.
		/// </summary>
		public const int LZD_BTN_DO_NOT_COOPERATE = 551;  	// 協力しない
		
		public const int LZD_STATIC_RESEARCH_USAGE_SITUATION = 552;
		public const int LZD_CHK_RESEARCH_USAGE_SITUATION = 553;

		public const int LZD_STATIC_PROJECTOR_LOG = 554;
		public const int LZD_CHK_PROJECTOR_LOG = 555;
		
		/// <summary>
		/// 557 and 558 are not assigned, so the next entry takes 559.
		/// </summary>
		public const int LZD_STATIC_ENABLE_APP_RESET_LAUNCH = 556;

		public const int LZD_CAP_PROJECTIONMODE = 559;
		public const int LZD_RADIO_PROJECTIONMODE_OPERATIONS = 560;
		public const int LZD_RADIO__PROJECTIONMODE_OPERATIONS_EXPLANE = 561;
		public const int LZD_RADIO_PROJECTIONMODE_MOVIES = 562;
		public const int LZD_RADIO_PROJECTIONMODE_MOVIES_EXPLANE = 563;
		public const int LZD_CAP_STREAMINGCONTROL = 564;
		public const int LZD_CAP_STREAMINGCONTROL_ACTIVATE = 565;
		public const int LZD_CAP_STREAMINGCONTROL_EXPLAIN = 566;
		/// <summary>
		/// No field takes 568 to 592; the following group starts at 593.
		/// </summary>
		public const int LZD_BTN_CONNECTSTART = 567;

		public const int LZD_BTN_APPLY = 593;
		public const int LZD_MSG_CLOSE_NOTAPPLY = 594;
		public const int LZD_MSG_CLOSE_CONFIRM = 595;
		/// <summary>
		/// 597 to 607 are not assigned before the next entry at 608.
		/// </summary>
		public const int LZD_BTN_COPYRIGHT = 596;
		
		// バージョンUP202001010キャリブレーション機能追加(#17932)
		public const int LZD_BTN_RESET = 608;
		/// <summary>
		/// Uses the LZN prefix inside an LZD group, so references need this exact prefix.
		/// </summary>
		public const int LZN_MSG_RESET_CONFIRM = 609;
		// バージョンUP20200508のメッセージ追加(#17894)
		public const int LZD_MSG_CANNOT_INSTALL = 610;
		public const int LZD_MSG_CANNOT_START_APP = 611;
		/// <summary>
		/// 612 is the highest value in the class. Because numbers are not in declaration order, a
		/// new entry's value must be checked against every field, not just the last one; two fields
		/// with the same number could not be told apart by any code that receives only the integer.
		/// </summary>
		public const int LZD_MSG_LOCATION_IS_OFF = 612;
	}
	
}
