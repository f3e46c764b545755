namespace PELNETO.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0079:Remove unnecessary suppression", Justification="<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0079:Remove unnecessary suppression", Justification="<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PELNETO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0079:Remove unnecessary suppression", Justification="<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string LZD_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("LZD_APPLICATION_NAME", resourceCulture);
            }
        }

        public static string LZD_APPLICATION_NAME_RACCOON {
            get {
                return ResourceManager.GetString("LZD_APPLICATION_NAME_RACCOON", resourceCulture);
            }
        }

        public static string LZD_BTN_ADDRBOOK_SEARCH {
            get {
                return ResourceManager.GetString("LZD_BTN_ADDRBOOK_SEARCH", resourceCulture);
            }
        }

        public static string LZD_BTN_APPLY {
            get {
                return ResourceManager.GetString("LZD_BTN_APPLY", resourceCulture);
            }
        }

        public static string LZD_BTN_AUTO_SEARCH {
            get {
                return ResourceManager.GetString("LZD_BTN_AUTO_SEARCH", resourceCulture);
            }
        }

        public static string LZD_BTN_BACK {
            get {
                return ResourceManager.GetString("LZD_BTN_BACK", resourceCulture);
            }
        }

        public static string LZD_BTN_CANCEL {
            get {
                return ResourceManager.GetString("LZD_BTN_CANCEL", resourceCulture);
            }
        }

        public static string LZD_BTN_CHECKOFF_ALL {
            get {
                return ResourceManager.GetString("LZD_BTN_CHECKOFF_ALL", resourceCulture);
            }
        }

        public static string LZD_BTN_CLOSE {
            get {
                return ResourceManager.GetString("LZD_BTN_CLOSE", resourceCulture);
            }
        }

        public static string LZD_BTN_CONNECT {
            get {
                return ResourceManager.GetString("LZD_BTN_CONNECT", resourceCulture);
            }
        }

        public static string LZD_BTN_CONNECTSTART {
            get {
                return ResourceManager.GetString("LZD_BTN_CONNECTSTART", resourceCulture);
            }
        }

        public static string LZD_BTN_COOPERATE {
            get {
                return ResourceManager.GetString("LZD_BTN_COOPERATE", resourceCulture);
            }
        }

        public static string LZD_BTN_COPYRIGHT {
            get {
                return ResourceManager.GetString("LZD_BTN_COPYRIGHT", resourceCulture);
            }
        }

        public static string LZD_BTN_DELIVER_IMAGE {
            get {
                return ResourceManager.GetString("LZD_BTN_DELIVER_IMAGE", resourceCulture);
            }
        }

        public static string LZD_BTN_DO_NOT_COOPERATE {
            get {
                return ResourceManager.GetString("LZD_BTN_DO_NOT_COOPERATE", resourceCulture);
            }
        }

        public static string LZD_BTN_ENV_WLAN_PROFILE_DEL {
            get {
                return ResourceManager.GetString("LZD_BTN_ENV_WLAN_PROFILE_DEL", resourceCulture);
            }
        }

        public static string LZD_BTN_FALL_IN {
            get {
                return ResourceManager.GetString("LZD_BTN_FALL_IN", resourceCulture);
            }
        }

        public static string LZD_BTN_FALL_IN_MAXIMIZE {
            get {
                return ResourceManager.GetString("LZD_BTN_FALL_IN_MAXIMIZE", resourceCulture);
            }
        }

        public static string LZD_BTN_FALL_OUT {
            get {
                return ResourceManager.GetString("LZD_BTN_FALL_OUT", resourceCulture);
            }
        }

        public static string LZD_BTN_LARGE_THUMBNAIL {
            get {
                return ResourceManager.GetString("LZD_BTN_LARGE_THUMBNAIL", resourceCulture);
            }
        }

        public static string LZD_BTN_LIST_CLEAR {
            get {
                return ResourceManager.GetString("LZD_BTN_LIST_CLEAR", resourceCulture);
            }
        }

        public static string LZD_BTN_LOCK_UNLOCK_OPERATION {
            get {
                return ResourceManager.GetString("LZD_BTN_LOCK_UNLOCK_OPERATION", resourceCulture);
            }
        }

        public static string LZD_BTN_MAXIMIZE_END {
            get {
                return ResourceManager.GetString("LZD_BTN_MAXIMIZE_END", resourceCulture);
            }
        }

        public static string LZD_BTN_MAXIMIZE_START {
            get {
                return ResourceManager.GetString("LZD_BTN_MAXIMIZE_START", resourceCulture);
            }
        }

        public static string LZD_BTN_MODERATOR_END {
            get {
                return ResourceManager.GetString("LZD_BTN_MODERATOR_END", resourceCulture);
            }
        }

        public static string LZD_BTN_MODERATOR_START {
            get {
                return ResourceManager.GetString("LZD_BTN_MODERATOR_START", resourceCulture);
            }
        }

        public static string LZD_BTN_NEXT {
            get {
                return ResourceManager.GetString("LZD_BTN_NEXT", resourceCulture);
            }
        }

        public static string LZD_BTN_NO {
            get {
                return ResourceManager.GetString("LZD_BTN_NO", resourceCulture);
            }
        }

        public static string LZD_BTN_OK {
            get {
                return ResourceManager.GetString("LZD_BTN_OK", resourceCulture);
            }
        }

        public static string LZD_BTN_OPEN_SAVEFOLDER {
            get {
                return ResourceManager.GetString("LZD_BTN_OPEN_SAVEFOLDER", resourceCulture);
            }
        }

        public static string LZD_BTN_OPTION {
            get {
                return ResourceManager.GetString("LZD_BTN_OPTION", resourceCulture);
            }
        }

        public static string LZD_BTN_PAUSE {
            get {
                return ResourceManager.GetString("LZD_BTN_PAUSE", resourceCulture);
            }
        }

        public static string LZD_BTN_PREV {
            get {
                return ResourceManager.GetString("LZD_BTN_PREV", resourceCulture);
            }
        }

        public static string LZD_BTN_PROJECTION {
            get {
                return ResourceManager.GetString("LZD_BTN_PROJECTION", resourceCulture);
            }
        }

        public static string LZD_BTN_RECONNECT {
            get {
                return ResourceManager.GetString("LZD_BTN_RECONNECT", resourceCulture);
            }
        }

        public static string LZD_BTN_REGISTRY {
            get {
                return ResourceManager.GetString("LZD_BTN_REGISTRY", resourceCulture);
            }
        }

        public static string LZD_BTN_RESET {
            get {
                return ResourceManager.GetString("LZD_BTN_RESET", resourceCulture);
            }
        }

        public static string LZD_BTN_SEARCH {
            get {
                return ResourceManager.GetString("LZD_BTN_SEARCH", resourceCulture);
            }
        }

        public static string LZD_BTN_SEARCH_STOP {
            get {
                return ResourceManager.GetString("LZD_BTN_SEARCH_STOP", resourceCulture);
            }
        }

        public static string LZD_BTN_SELFPROJECTION_TLCP {
            get {
                return ResourceManager.GetString("LZD_BTN_SELFPROJECTION_TLCP", resourceCulture);
            }
        }

        public static string LZD_BTN_SHOW {
            get {
                return ResourceManager.GetString("LZD_BTN_SHOW", resourceCulture);
            }
        }

        public static string LZD_BTN_SHOW_IMAGE {
            get {
                return ResourceManager.GetString("LZD_BTN_SHOW_IMAGE", resourceCulture);
            }
        }

        public static string LZD_BTN_SHOW_THUMBNAIL {
            get {
                return ResourceManager.GetString("LZD_BTN_SHOW_THUMBNAIL", resourceCulture);
            }
        }

        public static string LZD_BTN_SMALL_THUMBNAIL {
            get {
                return ResourceManager.GetString("LZD_BTN_SMALL_THUMBNAIL", resourceCulture);
            }
        }

        public static string LZD_BTN_SPECIFIED_SEARCH {
            get {
                return ResourceManager.GetString("LZD_BTN_SPECIFIED_SEARCH", resourceCulture);
            }
        }

        public static string LZD_BTN_START {
            get {
                return ResourceManager.GetString("LZD_BTN_START", resourceCulture);
            }
        }

        public static string LZD_BTN_STOP {
            get {
                return ResourceManager.GetString("LZD_BTN_STOP", resourceCulture);
            }
        }

        public static string LZD_BTN_SWITCHING_LAN {
            get {
                return ResourceManager.GetString("LZD_BTN_SWITCHING_LAN", resourceCulture);
            }
        }

        public static string LZD_BTN_TRANSITION_TLCP_CONTROLUI {
            get {
                return ResourceManager.GetString("LZD_BTN_TRANSITION_TLCP_CONTROLUI", resourceCulture);
            }
        }

        public static string LZD_BTN_TRANSITION_TLCP_TOOLBAR {
            get {
                return ResourceManager.GetString("LZD_BTN_TRANSITION_TLCP_TOOLBAR", resourceCulture);
            }
        }

        public static string LZD_BTN_UPDATE_SEARCH {
            get {
                return ResourceManager.GetString("LZD_BTN_UPDATE_SEARCH", resourceCulture);
            }
        }

        public static string LZD_BTN_VERSION {
            get {
                return ResourceManager.GetString("LZD_BTN_VERSION", resourceCulture);
            }
        }

        public static string LZD_BTN_YES {
            get {
                return ResourceManager.GetString("LZD_BTN_YES", resourceCulture);
            }
        }

        public static string LZD_CAP_APP_MODE_DESC {
            get {
                return ResourceManager.GetString("LZD_CAP_APP_MODE_DESC", resourceCulture);
            }
        }

        public static string LZD_CAP_APP_MODE_NORMAL {
            get {
                return ResourceManager.GetString("LZD_CAP_APP_MODE_NORMAL", resourceCulture);
            }
        }

        public static string LZD_CAP_APP_MODE_PATICIPANT {
            get {
                return ResourceManager.GetString("LZD_CAP_APP_MODE_PATICIPANT", resourceCulture);
            }
        }

        public static string LZD_CAP_AUTO_CONNECT_STATUS_CONNECT {
            get {
                return ResourceManager.GetString("LZD_CAP_AUTO_CONNECT_STATUS_CONNECT", resourceCulture);
            }
        }

        public static string LZD_CAP_AUTO_CONNECT_STATUS_PREPARATION {
            get {
                return ResourceManager.GetString("LZD_CAP_AUTO_CONNECT_STATUS_PREPARATION", resourceCulture);
            }
        }

        public static string LZD_CAP_AUTO_CONNECT_STATUS_SEARCH {
            get {
                return ResourceManager.GetString("LZD_CAP_AUTO_CONNECT_STATUS_SEARCH", resourceCulture);
            }
        }

        public static string LZD_CAP_BAND {
            get {
                return ResourceManager.GetString("LZD_CAP_BAND", resourceCulture);
            }
        }

        public static string LZD_CAP_BAND_PER_PROJECTOR {
            get {
                return ResourceManager.GetString("LZD_CAP_BAND_PER_PROJECTOR", resourceCulture);
            }
        }

        public static string LZD_CAP_COMMON_PROFILE {
            get {
                return ResourceManager.GetString("LZD_CAP_COMMON_PROFILE", resourceCulture);
            }
        }

        public static string LZD_CAP_COMMON_PROFILE_PATH {
            get {
                return ResourceManager.GetString("LZD_CAP_COMMON_PROFILE_PATH", resourceCulture);
            }
        }

        public static string LZD_CAP_CONNECT_PRJ_NAME {
            get {
                return ResourceManager.GetString("LZD_CAP_CONNECT_PRJ_NAME", resourceCulture);
            }
        }

        public static string LZD_CAP_CONNECT_PROJECTOR_LIST {
            get {
                return ResourceManager.GetString("LZD_CAP_CONNECT_PROJECTOR_LIST", resourceCulture);
            }
        }

        public static string LZD_CAP_CONNECTING {
            get {
                return ResourceManager.GetString("LZD_CAP_CONNECTING", resourceCulture);
            }
        }

        public static string LZD_CAP_CONNECTIONCOUNT_TITLE {
            get {
                return ResourceManager.GetString("LZD_CAP_CONNECTIONCOUNT_TITLE", resourceCulture);
            }
        }

        public static string LZD_CAP_DELETE_INPUT_HISTORY {
            get {
                return ResourceManager.GetString("LZD_CAP_DELETE_INPUT_HISTORY", resourceCulture);
            }
        }

        public static string LZD_CAP_EASY_CNCT_SELECT_MODE {
            get {
                return ResourceManager.GetString("LZD_CAP_EASY_CNCT_SELECT_MODE", resourceCulture);
            }
        }

        public static string LZD_CAP_ENCRYPTION {
            get {
                return ResourceManager.GetString("LZD_CAP_ENCRYPTION", resourceCulture);
            }
        }

        public static string LZD_CAP_ENV_SETTING_CONNECT_TYPE {
            get {
                return ResourceManager.GetString("LZD_CAP_ENV_SETTING_CONNECT_TYPE", resourceCulture);
            }
        }

        public static string LZD_CAP_ENV_SETTING_NETWORK_INTERACTIVE {
            get {
                return ResourceManager.GetString("LZD_CAP_ENV_SETTING_NETWORK_INTERACTIVE", resourceCulture);
            }
        }

        public static string LZD_CAP_ENV_SETTING_WLAN_PROFILE {
            get {
                return ResourceManager.GetString("LZD_CAP_ENV_SETTING_WLAN_PROFILE", resourceCulture);
            }
        }

        public static string LZD_CAP_INPUT_KEYWORD {
            get {
                return ResourceManager.GetString("LZD_CAP_INPUT_KEYWORD", resourceCulture);
            }
        }

        public static string LZD_CAP_INPUT_KEYWORD_KEYWORD {
            get {
                return ResourceManager.GetString("LZD_CAP_INPUT_KEYWORD_KEYWORD", resourceCulture);
            }
        }

        public static string LZD_CAP_INPUT_MODERATOR_PASS {
            get {
                return ResourceManager.GetString("LZD_CAP_INPUT_MODERATOR_PASS", resourceCulture);
            }
        }

        public static string LZD_CAP_INPUT_MODERATOR_PASS_ANYONE {
            get {
                return ResourceManager.GetString("LZD_CAP_INPUT_MODERATOR_PASS_ANYONE", resourceCulture);
            }
        }

        public static string LZD_CAP_INSTALL_LATEST {
            get {
                return ResourceManager.GetString("LZD_CAP_INSTALL_LATEST", resourceCulture);
            }
        }

        public static string LZD_CAP_MODERATOR_PASS {
            get {
                return ResourceManager.GetString("LZD_CAP_MODERATOR_PASS", resourceCulture);
            }
        }

        public static string LZD_CAP_MODERATOR_TITLE {
            get {
                return ResourceManager.GetString("LZD_CAP_MODERATOR_TITLE", resourceCulture);
            }
        }

        public static string LZD_CAP_NEED_MODERATOR_PASS {
            get {
                return ResourceManager.GetString("LZD_CAP_NEED_MODERATOR_PASS", resourceCulture);
            }
        }

        public static string LZD_CAP_PRJ_FILE_NAME {
            get {
                return ResourceManager.GetString("LZD_CAP_PRJ_FILE_NAME", resourceCulture);
            }
        }

        public static string LZD_CAP_PROJECTIONMODE {
            get {
                return ResourceManager.GetString("LZD_CAP_PROJECTIONMODE", resourceCulture);
            }
        }

        public static string LZD_CAP_PROJECTOR_INFO {
            get {
                return ResourceManager.GetString("LZD_CAP_PROJECTOR_INFO", resourceCulture);
            }
        }

        public static string LZD_CAP_PROJECTOR_LIST {
            get {
                return ResourceManager.GetString("LZD_CAP_PROJECTOR_LIST", resourceCulture);
            }
        }

        public static string LZD_CAP_PROPERTY_MODERATION {
            get {
                return ResourceManager.GetString("LZD_CAP_PROPERTY_MODERATION", resourceCulture);
            }
        }

        public static string LZD_CAP_PROPERTY_SUPPORT {
            get {
                return ResourceManager.GetString("LZD_CAP_PROPERTY_SUPPORT", resourceCulture);
            }
        }

        public static string LZD_CAP_PROPERTY_UNSUPPORT {
            get {
                return ResourceManager.GetString("LZD_CAP_PROPERTY_UNSUPPORT", resourceCulture);
            }
        }

        public static string LZD_CAP_RECONNECT_ERR_OTHERUSER_DISCONNECTED {
            get {
                return ResourceManager.GetString("LZD_CAP_RECONNECT_ERR_OTHERUSER_DISCONNECTED", resourceCulture);
            }
        }

        public static string LZD_CAP_RECONNECT_ERR_RETRY {
            get {
                return ResourceManager.GetString("LZD_CAP_RECONNECT_ERR_RETRY", resourceCulture);
            }
        }

        public static string LZD_CAP_RECONNECT_ERR_USED {
            get {
                return ResourceManager.GetString("LZD_CAP_RECONNECT_ERR_USED", resourceCulture);
            }
        }

        public static string LZD_CAP_SAVE {
            get {
                return ResourceManager.GetString("LZD_CAP_SAVE", resourceCulture);
            }
        }

        public static string LZD_CAP_SAVE_IN {
            get {
                return ResourceManager.GetString("LZD_CAP_SAVE_IN", resourceCulture);
            }
        }

        public static string LZD_CAP_SAVE_PROFILE {
            get {
                return ResourceManager.GetString("LZD_CAP_SAVE_PROFILE", resourceCulture);
            }
        }

        public static string LZD_CAP_SAVEFOLDER {
            get {
                return ResourceManager.GetString("LZD_CAP_SAVEFOLDER", resourceCulture);
            }
        }

        public static string LZD_CAP_SELECT_MODE {
            get {
                return ResourceManager.GetString("LZD_CAP_SELECT_MODE", resourceCulture);
            }
        }

        public static string LZD_CAP_SELECT_MODE_DESC {
            get {
                return ResourceManager.GetString("LZD_CAP_SELECT_MODE_DESC", resourceCulture);
            }
        }

        public static string LZD_CAP_SELECT_NIC {
            get {
                return ResourceManager.GetString("LZD_CAP_SELECT_NIC", resourceCulture);
            }
        }

        public static string LZD_CAP_SETUP_NETWORK {
            get {
                return ResourceManager.GetString("LZD_CAP_SETUP_NETWORK", resourceCulture);
            }
        }

        public static string LZD_CAP_SLIDER_MOVIE_QUALITY_FINENESS {
            get {
                return ResourceManager.GetString("LZD_CAP_SLIDER_MOVIE_QUALITY_FINENESS", resourceCulture);
            }
        }

        public static string LZD_CAP_SLIDER_MOVIE_QUALITY_NORMAL {
            get {
                return ResourceManager.GetString("LZD_CAP_SLIDER_MOVIE_QUALITY_NORMAL", resourceCulture);
            }
        }

        public static string LZD_CAP_SLIDER_MOVIE_QUALITY_QUICKLY {
            get {
                return ResourceManager.GetString("LZD_CAP_SLIDER_MOVIE_QUALITY_QUICKLY", resourceCulture);
            }
        }

        public static string LZD_CAP_STANDARD_CNCT_SELECT_MODE {
            get {
                return ResourceManager.GetString("LZD_CAP_STANDARD_CNCT_SELECT_MODE", resourceCulture);
            }
        }

        public static string LZD_CAP_STREAMINGCONTROL {
            get {
                return ResourceManager.GetString("LZD_CAP_STREAMINGCONTROL", resourceCulture);
            }
        }

        public static string LZD_CAP_STREAMINGCONTROL_ACTIVATE {
            get {
                return ResourceManager.GetString("LZD_CAP_STREAMINGCONTROL_ACTIVATE", resourceCulture);
            }
        }

        public static string LZD_CAP_STREAMINGCONTROL_EXPLAIN {
            get {
                return ResourceManager.GetString("LZD_CAP_STREAMINGCONTROL_EXPLAIN", resourceCulture);
            }
        }

        public static string LZD_CAP_UNKNOWN {
            get {
                return ResourceManager.GetString("LZD_CAP_UNKNOWN", resourceCulture);
            }
        }

        public static string LZD_CAP_USER_NAME {
            get {
                return ResourceManager.GetString("LZD_CAP_USER_NAME", resourceCulture);
            }
        }

        public static string LZD_CAP_VERSION_INFO {
            get {
                return ResourceManager.GetString("LZD_CAP_VERSION_INFO", resourceCulture);
            }
        }

        public static string LZD_CAP_VIEWER {
            get {
                return ResourceManager.GetString("LZD_CAP_VIEWER", resourceCulture);
            }
        }

        public static string LZD_CHK_ALLOW_MONITOR {
            get {
                return ResourceManager.GetString("LZD_CHK_ALLOW_MONITOR", resourceCulture);
            }
        }

        public static string LZD_CHK_ALWAYS_DUPLICATE_DISPLAY {
            get {
                return ResourceManager.GetString("LZD_CHK_ALWAYS_DUPLICATE_DISPLAY", resourceCulture);
            }
        }

        public static string LZD_CHK_AUDIOOUTPUT {
            get {
                return ResourceManager.GetString("LZD_CHK_AUDIOOUTPUT", resourceCulture);
            }
        }

        public static string LZD_CHK_AUTO_FREEZE {
            get {
                return ResourceManager.GetString("LZD_CHK_AUTO_FREEZE", resourceCulture);
            }
        }

        public static string LZD_CHK_CLIRESO_MULTIHIGH {
            get {
                return ResourceManager.GetString("LZD_CHK_CLIRESO_MULTIHIGH", resourceCulture);
            }
        }

        public static string LZD_CHK_CLIRESO_NETWORK {
            get {
                return ResourceManager.GetString("LZD_CHK_CLIRESO_NETWORK", resourceCulture);
            }
        }

        public static string LZD_CHK_CLOSE_USBKEY_REMOVE {
            get {
                return ResourceManager.GetString("LZD_CHK_CLOSE_USBKEY_REMOVE", resourceCulture);
            }
        }

        public static string LZD_CHK_CONNECT_MODERATOR {
            get {
                return ResourceManager.GetString("LZD_CHK_CONNECT_MODERATOR", resourceCulture);
            }
        }

        public static string LZD_CHK_LAYER_WINDOW_TRANSFER {
            get {
                return ResourceManager.GetString("LZD_CHK_LAYER_WINDOW_TRANSFER", resourceCulture);
            }
        }

        public static string LZD_CHK_PROJECTOR_LOG {
            get {
                return ResourceManager.GetString("LZD_CHK_PROJECTOR_LOG", resourceCulture);
            }
        }

        public static string LZD_CHK_RESEARCH_USAGE_SITUATION {
            get {
                return ResourceManager.GetString("LZD_CHK_RESEARCH_USAGE_SITUATION", resourceCulture);
            }
        }

        public static string LZD_CHK_SHOW_IMAGE_IF_RECEIVERD {
            get {
                return ResourceManager.GetString("LZD_CHK_SHOW_IMAGE_IF_RECEIVERD", resourceCulture);
            }
        }

        public static string LZD_CHK_SHOW_NEXT_SELECT_MODE {
            get {
                return ResourceManager.GetString("LZD_CHK_SHOW_NEXT_SELECT_MODE", resourceCulture);
            }
        }

        public static string LZD_CHK_USE_EIT {
            get {
                return ResourceManager.GetString("LZD_CHK_USE_EIT", resourceCulture);
            }
        }

        public static string LZD_CHK_USE_MIRROR_DRIVER {
            get {
                return ResourceManager.GetString("LZD_CHK_USE_MIRROR_DRIVER", resourceCulture);
            }
        }

        public static string LZD_CLIENTLIMITED_NAME {
            get {
                return ResourceManager.GetString("LZD_CLIENTLIMITED_NAME", resourceCulture);
            }
        }

        public static string LZD_COLUMN_ESSID {
            get {
                return ResourceManager.GetString("LZD_COLUMN_ESSID", resourceCulture);
            }
        }

        public static string LZD_COLUMN_IP_ADDRESS {
            get {
                return ResourceManager.GetString("LZD_COLUMN_IP_ADDRESS", resourceCulture);
            }
        }

        public static string LZD_COLUMN_IP_COMMENT {
            get {
                return ResourceManager.GetString("LZD_COLUMN_IP_COMMENT", resourceCulture);
            }
        }

        public static string LZD_COLUMN_PROJECTOR_NAME {
            get {
                return ResourceManager.GetString("LZD_COLUMN_PROJECTOR_NAME", resourceCulture);
            }
        }

        public static string LZD_COLUMN_SIGNAL_INTENSITY {
            get {
                return ResourceManager.GetString("LZD_COLUMN_SIGNAL_INTENSITY", resourceCulture);
            }
        }

        public static string LZD_COLUMN_STATUS {
            get {
                return ResourceManager.GetString("LZD_COLUMN_STATUS", resourceCulture);
            }
        }

        public static string LZD_DEF_NAME_FOLDER {
            get {
                return ResourceManager.GetString("LZD_DEF_NAME_FOLDER", resourceCulture);
            }
        }

        public static string LZD_DEF_NAME_PROJ_FILE {
            get {
                return ResourceManager.GetString("LZD_DEF_NAME_PROJ_FILE", resourceCulture);
            }
        }

        public static string LZD_DEF_NAME_PROJECTOR {
            get {
                return ResourceManager.GetString("LZD_DEF_NAME_PROJECTOR", resourceCulture);
            }
        }

        public static string LZD_DEF_NAME_SHORTCUT {
            get {
                return ResourceManager.GetString("LZD_DEF_NAME_SHORTCUT", resourceCulture);
            }
        }

        public static string LZD_ERR_ADDR_FILE_UNKNOWN_FORMAT {
            get {
                return ResourceManager.GetString("LZD_ERR_ADDR_FILE_UNKNOWN_FORMAT", resourceCulture);
            }
        }

        public static string LZD_ERR_ALREADY_SAME_NAME_FOLDER {
            get {
                return ResourceManager.GetString("LZD_ERR_ALREADY_SAME_NAME_FOLDER", resourceCulture);
            }
        }

        public static string LZD_ERR_ALREADY_SAME_NAME_PRJFILE {
            get {
                return ResourceManager.GetString("LZD_ERR_ALREADY_SAME_NAME_PRJFILE", resourceCulture);
            }
        }

        public static string LZD_ERR_APP_ALREADY_RUNNING {
            get {
                return ResourceManager.GetString("LZD_ERR_APP_ALREADY_RUNNING", resourceCulture);
            }
        }

        public static string LZD_ERR_APP_ALREADY_RUNNING_NSC {
            get {
                return ResourceManager.GetString("LZD_ERR_APP_ALREADY_RUNNING_NSC", resourceCulture);
            }
        }

        public static string LZD_ERR_APP_ALREADY_RUNNING_QW {
            get {
                return ResourceManager.GetString("LZD_ERR_APP_ALREADY_RUNNING_QW", resourceCulture);
            }
        }

        public static string LZD_ERR_APP_ALREADY_RUNNING_UD {
            get {
                return ResourceManager.GetString("LZD_ERR_APP_ALREADY_RUNNING_UD", resourceCulture);
            }
        }

        public static string LZD_ERR_APP_ERROR {
            get {
                return ResourceManager.GetString("LZD_ERR_APP_ERROR", resourceCulture);
            }
        }

        public static string LZD_ERR_CONNECT_AUDIO_PJ {
            get {
                return ResourceManager.GetString("LZD_ERR_CONNECT_AUDIO_PJ", resourceCulture);
            }
        }

        public static string LZD_ERR_CONNECT_SELECT_PROJECTOR {
            get {
                return ResourceManager.GetString("LZD_ERR_CONNECT_SELECT_PROJECTOR", resourceCulture);
            }
        }

        public static string LZD_ERR_CONNECT_USE_OTHER_MIRRORING {
            get {
                return ResourceManager.GetString("LZD_ERR_CONNECT_USE_OTHER_MIRRORING", resourceCulture);
            }
        }

        public static string LZD_ERR_CONNECT_USER_ＭＡＸ_OVER {
            get {
                return ResourceManager.GetString("LZD_ERR_CONNECT_USER_ＭＡＸ_OVER", resourceCulture);
            }
        }

        public static string LZD_ERR_DISCONNECT_AUDIO_PJ {
            get {
                return ResourceManager.GetString("LZD_ERR_DISCONNECT_AUDIO_PJ", resourceCulture);
            }
        }

        public static string LZD_ERR_DONGLE_ERR_HW {
            get {
                return ResourceManager.GetString("LZD_ERR_DONGLE_ERR_HW", resourceCulture);
            }
        }

        public static string LZD_ERR_DONGLE_ERR_NETWORK {
            get {
                return ResourceManager.GetString("LZD_ERR_DONGLE_ERR_NETWORK", resourceCulture);
            }
        }

        public static string LZD_ERR_DONGLE_ERR_NOT_DATA {
            get {
                return ResourceManager.GetString("LZD_ERR_DONGLE_ERR_NOT_DATA", resourceCulture);
            }
        }

        public static string LZD_ERR_DONOT_SHOW_THIS_DLG {
            get {
                return ResourceManager.GetString("LZD_ERR_DONOT_SHOW_THIS_DLG", resourceCulture);
            }
        }

        public static string LZD_ERR_FAIL_CONNECT_COLOR_BIT {
            get {
                return ResourceManager.GetString("LZD_ERR_FAIL_CONNECT_COLOR_BIT", resourceCulture);
            }
        }

        public static string LZD_ERR_FAIL_CONNECT_PRJ {
            get {
                return ResourceManager.GetString("LZD_ERR_FAIL_CONNECT_PRJ", resourceCulture);
            }
        }

        public static string LZD_ERR_FAIL_CONNECT_RACCOON {
            get {
                return ResourceManager.GetString("LZD_ERR_FAIL_CONNECT_RACCOON", resourceCulture);
            }
        }

        public static string LZD_ERR_FAIL_FILE_READ {
            get {
                return ResourceManager.GetString("LZD_ERR_FAIL_FILE_READ", resourceCulture);
            }
        }

        public static string LZD_ERR_FAIL_FILE_WRITE {
            get {
                return ResourceManager.GetString("LZD_ERR_FAIL_FILE_WRITE", resourceCulture);
            }
        }

        public static string LZD_ERR_FAILED_RECOVERING_SETTING_FIREWALL {
            get {
                return ResourceManager.GetString("LZD_ERR_FAILED_RECOVERING_SETTING_FIREWALL", resourceCulture);
            }
        }

        public static string LZD_ERR_FAILED_SETTING_FIREWALL {
            get {
                return ResourceManager.GetString("LZD_ERR_FAILED_SETTING_FIREWALL", resourceCulture);
            }
        }

        public static string LZD_ERR_FOLDER_MAX_HIERARCHY {
            get {
                return ResourceManager.GetString("LZD_ERR_FOLDER_MAX_HIERARCHY", resourceCulture);
            }
        }

        public static string LZD_ERR_FOLDER_MAX_HIERARCHY_ADDR_FILE {
            get {
                return ResourceManager.GetString("LZD_ERR_FOLDER_MAX_HIERARCHY_ADDR_FILE", resourceCulture);
            }
        }

        public static string LZD_ERR_FOLDER_MAX_HIERARCHY_COPY {
            get {
                return ResourceManager.GetString("LZD_ERR_FOLDER_MAX_HIERARCHY_COPY", resourceCulture);
            }
        }

        public static string LZD_ERR_FOLDER_MAX_HIERARCHY_MOVE {
            get {
                return ResourceManager.GetString("LZD_ERR_FOLDER_MAX_HIERARCHY_MOVE", resourceCulture);
            }
        }

        public static string LZD_ERR_INITIALIZE {
            get {
                return ResourceManager.GetString("LZD_ERR_INITIALIZE", resourceCulture);
            }
        }

        public static string LZD_ERR_INPUT_FOLDER_NAME {
            get {
                return ResourceManager.GetString("LZD_ERR_INPUT_FOLDER_NAME", resourceCulture);
            }
        }

        public static string LZD_ERR_INPUT_OTHER_NAME {
            get {
                return ResourceManager.GetString("LZD_ERR_INPUT_OTHER_NAME", resourceCulture);
            }
        }

        public static string LZD_ERR_INPUT_PRJ_FILE_NAME {
            get {
                return ResourceManager.GetString("LZD_ERR_INPUT_PRJ_FILE_NAME", resourceCulture);
            }
        }

        public static string LZD_ERR_INPUT_USER_NAME {
            get {
                return ResourceManager.GetString("LZD_ERR_INPUT_USER_NAME", resourceCulture);
            }
        }

        public static string LZD_ERR_INSTALLER_BAD_FILES_EXISTS {
            get {
                return ResourceManager.GetString("LZD_ERR_INSTALLER_BAD_FILES_EXISTS", resourceCulture);
            }
        }

        public static string LZD_ERR_INSTALLER_BAD_FILES_EXISTS2 {
            get {
                return ResourceManager.GetString("LZD_ERR_INSTALLER_BAD_FILES_EXISTS2", resourceCulture);
            }
        }

        public static string LZD_ERR_INSTALLER_NON_ADMIN_ERR {
            get {
                return ResourceManager.GetString("LZD_ERR_INSTALLER_NON_ADMIN_ERR", resourceCulture);
            }
        }

        public static string LZD_ERR_MEMORY_ALLOCATION_ERROR {
            get {
                return ResourceManager.GetString("LZD_ERR_MEMORY_ALLOCATION_ERROR", resourceCulture);
            }
        }

        public static string LZD_ERR_MOVE_DELIVERY_FILES1 {
            get {
                return ResourceManager.GetString("LZD_ERR_MOVE_DELIVERY_FILES1", resourceCulture);
            }
        }

        public static string LZD_ERR_MOVE_DELIVERY_FILES2 {
            get {
                return ResourceManager.GetString("LZD_ERR_MOVE_DELIVERY_FILES2", resourceCulture);
            }
        }

        public static string LZD_ERR_MSG_WLAN_POWER_COMMON {
            get {
                return ResourceManager.GetString("LZD_ERR_MSG_WLAN_POWER_COMMON", resourceCulture);
            }
        }

        public static string LZD_ERR_MSG_WLAN_POWER_HARD {
            get {
                return ResourceManager.GetString("LZD_ERR_MSG_WLAN_POWER_HARD", resourceCulture);
            }
        }

        public static string LZD_ERR_MSG_WLAN_POWER_SOFT_1 {
            get {
                return ResourceManager.GetString("LZD_ERR_MSG_WLAN_POWER_SOFT_1", resourceCulture);
            }
        }

        public static string LZD_ERR_NETWORK_ERROR {
            get {
                return ResourceManager.GetString("LZD_ERR_NETWORK_ERROR", resourceCulture);
            }
        }

        public static string LZD_ERR_NO_ENABLE_NETWORK_ADAPTER {
            get {
                return ResourceManager.GetString("LZD_ERR_NO_ENABLE_NETWORK_ADAPTER", resourceCulture);
            }
        }

        public static string LZD_ERR_NO_RESPONSE_REQUESTING_CONNECT {
            get {
                return ResourceManager.GetString("LZD_ERR_NO_RESPONSE_REQUESTING_CONNECT", resourceCulture);
            }
        }

        public static string LZD_ERR_NON_SUPPORT_OS {
            get {
                return ResourceManager.GetString("LZD_ERR_NON_SUPPORT_OS", resourceCulture);
            }
        }

        public static string LZD_ERR_NS_DISCONNECTED_FROM_PRJ {
            get {
                return ResourceManager.GetString("LZD_ERR_NS_DISCONNECTED_FROM_PRJ", resourceCulture);
            }
        }

        public static string LZD_ERR_PROFILE_NAME_MAX_OVER {
            get {
                return ResourceManager.GetString("LZD_ERR_PROFILE_NAME_MAX_OVER", resourceCulture);
            }
        }

        public static string LZD_ERR_RUNNING_POWER_POINT {
            get {
                return ResourceManager.GetString("LZD_ERR_RUNNING_POWER_POINT", resourceCulture);
            }
        }

        public static string LZD_ERR_SHORTCUT {
            get {
                return ResourceManager.GetString("LZD_ERR_SHORTCUT", resourceCulture);
            }
        }

        public static string LZD_ERR_SHORTCUT_CONNECTING {
            get {
                return ResourceManager.GetString("LZD_ERR_SHORTCUT_CONNECTING", resourceCulture);
            }
        }

        public static string LZD_ERR_SHORTCUT_SHOW_OPTION {
            get {
                return ResourceManager.GetString("LZD_ERR_SHORTCUT_SHOW_OPTION", resourceCulture);
            }
        }

        public static string LZD_ERR_SOFTAP_PASS_REINPUT {
            get {
                return ResourceManager.GetString("LZD_ERR_SOFTAP_PASS_REINPUT", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_BAND_PROHIBITS_AUDIOTRANSTER {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_BAND_PROHIBITS_AUDIOTRANSTER", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_CANNOT_START_DUETO_STARTING_MPP {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_CANNOT_START_DUETO_STARTING_MPP", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_CANNOT_START_DUETO_STARTING_OTHER {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_CANNOT_START_DUETO_STARTING_OTHER", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_CANNOT_START_SHORTCUT {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_CANNOT_START_SHORTCUT", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_CHECK_ESSID {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_CHECK_ESSID", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_CONNECTED_CLIENT {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_CONNECTED_CLIENT", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_CONNECT_MIRROR {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_CONNECT_MIRROR", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_DELIVER_BUSY_PROJECTOR {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_DELIVER_BUSY_PROJECTOR", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_DELIVER_BY_PROJECTOR {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_DELIVER_BY_PROJECTOR", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_DELIVER_NETWORK_ERROR {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_DELIVER_NETWORK_ERROR", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_DELIVER_RECEIVE {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_DELIVER_RECEIVE", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_DELIVER_SEND {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_DELIVER_SEND", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_DELIVER_UNDEFINED {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_DELIVER_UNDEFINED", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_IMPORT {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_IMPORT", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_MODERATOR_PASS {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_MODERATOR_PASS", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_OPEN_SAVEFOLDER {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_OPEN_SAVEFOLDER", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_SAVE_RECEIVEDATA {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_SAVE_RECEIVEDATA", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_THUMBNAIL_BY_PROJECTOR {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_THUMBNAIL_BY_PROJECTOR", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAIL_THUMBNAIL_UNDEFINED {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAIL_THUMBNAIL_UNDEFINED", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAILED_DISCONNECT_ALL {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAILED_DISCONNECT_ALL", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAILED_KEYWORD {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAILED_KEYWORD", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_FAILED_MODESWITCH {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_FAILED_MODESWITCH", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_INSTALL_REBOOT_VHID {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_INSTALL_REBOOT_VHID", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_MODERATOR_START_ERROR {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_MODERATOR_START_ERROR", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_MODERATOR_SUPPORT_PJ_ERROR {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_MODERATOR_SUPPORT_PJ_ERROR", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_NO_PROJECTOR_WAS_FOUND {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_NO_PROJECTOR_WAS_FOUND", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_NO_RESPONSE_REQUESTING_CONNECT_RACCOON {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_NO_RESPONSE_REQUESTING_CONNECT_RACCOON", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_NOT_SUPPORT_MODERATION {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_NOT_SUPPORT_MODERATION", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_NOTFOUNT_SHORTCUT {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_NOTFOUNT_SHORTCUT", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_NS_DISCONNECTED_FROM_MODERATOR {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_NS_DISCONNECTED_FROM_MODERATOR", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_PROFILE_PATH_MAX_OVER {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_PROFILE_PATH_MAX_OVER", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_PROJECTION_USER_LIMIT {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_PROJECTION_USER_LIMIT", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_SAVEFOLDER_SETTING {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_SAVEFOLDER_SETTING", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_SAVEFOLDR_DISKFULL {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_SAVEFOLDR_DISKFULL", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_SAVEFOLDR_PERMISSIONS {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_SAVEFOLDR_PERMISSIONS", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_SELECT_USER_LIMIT {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_SELECT_USER_LIMIT", resourceCulture);
            }
        }

        public static string LZD_ERR_STR_WRONG_KEYWORD_LIMIT {
            get {
                return ResourceManager.GetString("LZD_ERR_STR_WRONG_KEYWORD_LIMIT", resourceCulture);
            }
        }

        public static string LZD_ERR_UPDATE_APP {
            get {
                return ResourceManager.GetString("LZD_ERR_UPDATE_APP", resourceCulture);
            }
        }

        public static string LZD_ERR_USB_KEY_CONNECT_INFO {
            get {
                return ResourceManager.GetString("LZD_ERR_USB_KEY_CONNECT_INFO", resourceCulture);
            }
        }

        public static string LZD_ERR_USB_KEY_CONNECT_INFO2 {
            get {
                return ResourceManager.GetString("LZD_ERR_USB_KEY_CONNECT_INFO2", resourceCulture);
            }
        }

        public static string LZD_ERR_USB_KEY_CONNECT_MODE {
            get {
                return ResourceManager.GetString("LZD_ERR_USB_KEY_CONNECT_MODE", resourceCulture);
            }
        }

        public static string LZD_ERR_USB_KEY_FILE1 {
            get {
                return ResourceManager.GetString("LZD_ERR_USB_KEY_FILE1", resourceCulture);
            }
        }

        public static string LZD_ERR_USB_KEY_FILE2 {
            get {
                return ResourceManager.GetString("LZD_ERR_USB_KEY_FILE2", resourceCulture);
            }
        }

        public static string LZD_ERR_USB_KEY_START {
            get {
                return ResourceManager.GetString("LZD_ERR_USB_KEY_START", resourceCulture);
            }
        }

        public static string LZD_EXTENSION_MPLIST {
            get {
                return ResourceManager.GetString("LZD_EXTENSION_MPLIST", resourceCulture);
            }
        }

        public static string LZD_EXTENSION_PLIST {
            get {
                return ResourceManager.GetString("LZD_EXTENSION_PLIST", resourceCulture);
            }
        }

        public static string LZD_EXTENSION_PME {
            get {
                return ResourceManager.GetString("LZD_EXTENSION_PME", resourceCulture);
            }
        }

        public static string LZD_GRP_RECEIVE_SETTING {
            get {
                return ResourceManager.GetString("LZD_GRP_RECEIVE_SETTING", resourceCulture);
            }
        }

        public static string LZD_GRP_WUXGA_PROJECTOR {
            get {
                return ResourceManager.GetString("LZD_GRP_WUXGA_PROJECTOR", resourceCulture);
            }
        }

        public static string LZD_HEADER_Charset {
            get {
                return ResourceManager.GetString("LZD_HEADER_Charset", resourceCulture);
            }
        }

        public static string LZD_HEADER_DUMMY {
            get {
                return ResourceManager.GetString("LZD_HEADER_DUMMY", resourceCulture);
            }
        }

        public static string LZD_HEADER_DUMMY2 {
            get {
                return ResourceManager.GetString("LZD_HEADER_DUMMY2", resourceCulture);
            }
        }

        public static string LZD_HEADER_Font {
            get {
                return ResourceManager.GetString("LZD_HEADER_Font", resourceCulture);
            }
        }

        public static string LZD_HEADER_Font2 {
            get {
                return ResourceManager.GetString("LZD_HEADER_Font2", resourceCulture);
            }
        }

        public static string LZD_HEADER_LangID {
            get {
                return ResourceManager.GetString("LZD_HEADER_LangID", resourceCulture);
            }
        }

        public static string LZD_HEADER_Language {
            get {
                return ResourceManager.GetString("LZD_HEADER_Language", resourceCulture);
            }
        }

        public static string LZD_HEADER_Length {
            get {
                return ResourceManager.GetString("LZD_HEADER_Length", resourceCulture);
            }
        }

        public static string LZD_HEADER_ResourceName {
            get {
                return ResourceManager.GetString("LZD_HEADER_ResourceName", resourceCulture);
            }
        }

        public static string LZD_HEADER_RTL {
            get {
                return ResourceManager.GetString("LZD_HEADER_RTL", resourceCulture);
            }
        }

        public static string LZD_HEADER_Size {
            get {
                return ResourceManager.GetString("LZD_HEADER_Size", resourceCulture);
            }
        }

        public static string LZD_INST_OS_VERSION_NG_MSG {
            get {
                return ResourceManager.GetString("LZD_INST_OS_VERSION_NG_MSG", resourceCulture);
            }
        }

        public static string LZD_INSTALLER_BTN_BACK {
            get {
                return ResourceManager.GetString("LZD_INSTALLER_BTN_BACK", resourceCulture);
            }
        }

        public static string LZD_INSTALLER_BTN_NEXT {
            get {
                return ResourceManager.GetString("LZD_INSTALLER_BTN_NEXT", resourceCulture);
            }
        }

        public static string LZD_LIST_MODE_ADDRBOOK_SEARCH {
            get {
                return ResourceManager.GetString("LZD_LIST_MODE_ADDRBOOK_SEARCH", resourceCulture);
            }
        }

        public static string LZD_LIST_MODE_AUTO_SEARCH {
            get {
                return ResourceManager.GetString("LZD_LIST_MODE_AUTO_SEARCH", resourceCulture);
            }
        }

        public static string LZD_LIST_MODE_SPECIFIED_SEARCH {
            get {
                return ResourceManager.GetString("LZD_LIST_MODE_SPECIFIED_SEARCH", resourceCulture);
            }
        }

        public static string LZD_MENU_ADD_ALL_PROFILE {
            get {
                return ResourceManager.GetString("LZD_MENU_ADD_ALL_PROFILE", resourceCulture);
            }
        }

        public static string LZD_MENU_ADD_ITEM_PROFILE {
            get {
                return ResourceManager.GetString("LZD_MENU_ADD_ITEM_PROFILE", resourceCulture);
            }
        }

        public static string LZD_MENU_AT_BOTTOM_LEFT {
            get {
                return ResourceManager.GetString("LZD_MENU_AT_BOTTOM_LEFT", resourceCulture);
            }
        }

        public static string LZD_MENU_AT_BOTTOM_RIGHT {
            get {
                return ResourceManager.GetString("LZD_MENU_AT_BOTTOM_RIGHT", resourceCulture);
            }
        }

        public static string LZD_MENU_AT_TOP_LEFT {
            get {
                return ResourceManager.GetString("LZD_MENU_AT_TOP_LEFT", resourceCulture);
            }
        }

        public static string LZD_MENU_AT_TOP_RIGHT {
            get {
                return ResourceManager.GetString("LZD_MENU_AT_TOP_RIGHT", resourceCulture);
            }
        }

        public static string LZD_MENU_COPY {
            get {
                return ResourceManager.GetString("LZD_MENU_COPY", resourceCulture);
            }
        }

        public static string LZD_MENU_CREATE_SHORTCUT {
            get {
                return ResourceManager.GetString("LZD_MENU_CREATE_SHORTCUT", resourceCulture);
            }
        }

        public static string LZD_MENU_CUT {
            get {
                return ResourceManager.GetString("LZD_MENU_CUT", resourceCulture);
            }
        }

        public static string LZD_MENU_DELETE {
            get {
                return ResourceManager.GetString("LZD_MENU_DELETE", resourceCulture);
            }
        }

        public static string LZD_MENU_DROP {
            get {
                return ResourceManager.GetString("LZD_MENU_DROP", resourceCulture);
            }
        }

        public static string LZD_MENU_END_PROJECTION {
            get {
                return ResourceManager.GetString("LZD_MENU_END_PROJECTION", resourceCulture);
            }
        }

        public static string LZD_MENU_EXIT {
            get {
                return ResourceManager.GetString("LZD_MENU_EXIT", resourceCulture);
            }
        }

        public static string LZD_MENU_EXPORT {
            get {
                return ResourceManager.GetString("LZD_MENU_EXPORT", resourceCulture);
            }
        }

        public static string LZD_MENU_FILE {
            get {
                return ResourceManager.GetString("LZD_MENU_FILE", resourceCulture);
            }
        }

        public static string LZD_MENU_HELP {
            get {
                return ResourceManager.GetString("LZD_MENU_HELP", resourceCulture);
            }
        }

        public static string LZD_MENU_IMPORT {
            get {
                return ResourceManager.GetString("LZD_MENU_IMPORT", resourceCulture);
            }
        }

        public static string LZD_MENU_NEW_FOLDER {
            get {
                return ResourceManager.GetString("LZD_MENU_NEW_FOLDER", resourceCulture);
            }
        }

        public static string LZD_MENU_PASTE {
            get {
                return ResourceManager.GetString("LZD_MENU_PASTE", resourceCulture);
            }
        }

        public static string LZD_MENU_PRJ_SEARCH {
            get {
                return ResourceManager.GetString("LZD_MENU_PRJ_SEARCH", resourceCulture);
            }
        }

        public static string LZD_MENU_PROPERTY {
            get {
                return ResourceManager.GetString("LZD_MENU_PROPERTY", resourceCulture);
            }
        }

        public static string LZD_MENU_RENAME {
            get {
                return ResourceManager.GetString("LZD_MENU_RENAME", resourceCulture);
            }
        }

        public static string LZD_MENU_SCREEN_FOUR {
            get {
                return ResourceManager.GetString("LZD_MENU_SCREEN_FOUR", resourceCulture);
            }
        }

        public static string LZD_MENU_SCREEN_ONE {
            get {
                return ResourceManager.GetString("LZD_MENU_SCREEN_ONE", resourceCulture);
            }
        }

        public static string LZD_MENU_SCREEN_TWO {
            get {
                return ResourceManager.GetString("LZD_MENU_SCREEN_TWO", resourceCulture);
            }
        }

        public static string LZD_MENU_TERMINATE {
            get {
                return ResourceManager.GetString("LZD_MENU_TERMINATE", resourceCulture);
            }
        }

        public static string LZD_MENU_TOOL {
            get {
                return ResourceManager.GetString("LZD_MENU_TOOL", resourceCulture);
            }
        }

        public static string LZD_MENU_VERSION {
            get {
                return ResourceManager.GetString("LZD_MENU_VERSION", resourceCulture);
            }
        }

        public static string LZD_MENUBAR_EDIT {
            get {
                return ResourceManager.GetString("LZD_MENUBAR_EDIT", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_APP_QUIT_EWP {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_APP_QUIT_EWP", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_BAND_15M {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_BAND_15M", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_BAND_1M {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_BAND_1M", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_BAND_256K {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_BAND_256K", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_BAND_25M {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_BAND_25M", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_BAND_2M {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_BAND_2M", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_BAND_4M {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_BAND_4M", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_BAND_512K {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_BAND_512K", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_BAND_7M {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_BAND_7M", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_BAND_NOTCONTROL {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_BAND_NOTCONTROL", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_DISCONNECT {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_DISCONNECT", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_GUI_BIG {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_GUI_BIG", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_GUI_SMALL {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_GUI_SMALL", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_PROFILE_UPDATE {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_PROFILE_UPDATE", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_SHOW_INFO {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_SHOW_INFO", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_TOOL__LOCK_OPERATION {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_TOOL__LOCK_OPERATION", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_TOOL__UNLOCK_OPERATION {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_TOOL__UNLOCK_OPERATION", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_TOOL_DELIVER_WHITEPAPER {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_TOOL_DELIVER_WHITEPAPER", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_TOOL_DISCONNECT_ALL {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_TOOL_DISCONNECT_ALL", resourceCulture);
            }
        }

        public static string LZD_MENUITEM_WINDOW_MINIMIZE {
            get {
                return ResourceManager.GetString("LZD_MENUITEM_WINDOW_MINIMIZE", resourceCulture);
            }
        }

        public static string LZD_MNT_APP_MODE_DESC {
            get {
                return ResourceManager.GetString("LZD_MNT_APP_MODE_DESC", resourceCulture);
            }
        }

        public static string LZD_MNT_ERR_FILE {
            get {
                return ResourceManager.GetString("LZD_MNT_ERR_FILE", resourceCulture);
            }
        }

        public static string LZD_MNT_ERR_NECESSARY_FREE_SPACE {
            get {
                return ResourceManager.GetString("LZD_MNT_ERR_NECESSARY_FREE_SPACE", resourceCulture);
            }
        }

        public static string LZD_MNT_ERR_REQUEST_REINSTALL {
            get {
                return ResourceManager.GetString("LZD_MNT_ERR_REQUEST_REINSTALL", resourceCulture);
            }
        }

        public static string LZD_MNT_ERR_REQUEST_RETRY {
            get {
                return ResourceManager.GetString("LZD_MNT_ERR_REQUEST_RETRY", resourceCulture);
            }
        }

        public static string LZD_MNT_ERR_USB_KEY_CREATE {
            get {
                return ResourceManager.GetString("LZD_MNT_ERR_USB_KEY_CREATE", resourceCulture);
            }
        }

        public static string LZD_MNT_INSTALLER_NON_ADMIN_ERR {
            get {
                return ResourceManager.GetString("LZD_MNT_INSTALLER_NON_ADMIN_ERR", resourceCulture);
            }
        }

        public static string LZD_MNT_NAME {
            get {
                return ResourceManager.GetString("LZD_MNT_NAME", resourceCulture);
            }
        }

        public static string LZD_MNT_USBKEY_INSERTDLG_MSG1 {
            get {
                return ResourceManager.GetString("LZD_MNT_USBKEY_INSERTDLG_MSG1", resourceCulture);
            }
        }

        public static string LZD_MNT_USBKEY_MAINTENANCEDLG_MSG1 {
            get {
                return ResourceManager.GetString("LZD_MNT_USBKEY_MAINTENANCEDLG_MSG1", resourceCulture);
            }
        }

        public static string LZD_MNT_USBKEY_MAINTENANCEDLG_MSG2 {
            get {
                return ResourceManager.GetString("LZD_MNT_USBKEY_MAINTENANCEDLG_MSG2", resourceCulture);
            }
        }

        public static string LZD_MNT_USBKEY_RESULTDLG_COMPLETE_MSG1 {
            get {
                return ResourceManager.GetString("LZD_MNT_USBKEY_RESULTDLG_COMPLETE_MSG1", resourceCulture);
            }
        }

        public static string LZD_MNT_USBKEY_RESULTDLG_COMPLETE_MSG2 {
            get {
                return ResourceManager.GetString("LZD_MNT_USBKEY_RESULTDLG_COMPLETE_MSG2", resourceCulture);
            }
        }

        public static string LZD_MNT_USBKEY_SEARCHDLG_MSG {
            get {
                return ResourceManager.GetString("LZD_MNT_USBKEY_SEARCHDLG_MSG", resourceCulture);
            }
        }

        public static string LZD_MNT_USBKEY_SELECTDLG_MSG {
            get {
                return ResourceManager.GetString("LZD_MNT_USBKEY_SELECTDLG_MSG", resourceCulture);
            }
        }

        public static string LZD_MNT_USBKEY_SELECTDLG_MSG_SINGLE {
            get {
                return ResourceManager.GetString("LZD_MNT_USBKEY_SELECTDLG_MSG_SINGLE", resourceCulture);
            }
        }

        public static string LZD_MSG_CANNOT_INSTALL {
            get {
                return ResourceManager.GetString("LZD_MSG_CANNOT_INSTALL", resourceCulture);
            }
        }

        public static string LZD_MSG_CANNOT_START_APP {
            get {
                return ResourceManager.GetString("LZD_MSG_CANNOT_START_APP", resourceCulture);
            }
        }

        public static string LZD_MSG_CLOSE_CONFIRM {
            get {
                return ResourceManager.GetString("LZD_MSG_CLOSE_CONFIRM", resourceCulture);
            }
        }

        public static string LZD_MSG_CLOSE_NOTAPPLY {
            get {
                return ResourceManager.GetString("LZD_MSG_CLOSE_NOTAPPLY", resourceCulture);
            }
        }

        public static string LZD_MSG_DISCONNET {
            get {
                return ResourceManager.GetString("LZD_MSG_DISCONNET", resourceCulture);
            }
        }

        public static string LZD_MSG_ENV_WLAN_PROFILE_ALLDEL {
            get {
                return ResourceManager.GetString("LZD_MSG_ENV_WLAN_PROFILE_ALLDEL", resourceCulture);
            }
        }

        public static string LZD_MSG_LOCATION_IS_OFF {
            get {
                return ResourceManager.GetString("LZD_MSG_LOCATION_IS_OFF", resourceCulture);
            }
        }

        public static string LZD_MSG_PRIVACY_STATEMENT1 {
            get {
                return ResourceManager.GetString("LZD_MSG_PRIVACY_STATEMENT1", resourceCulture);
            }
        }

        public static string LZD_MSG_PRIVACY_STATEMENT2 {
            get {
                return ResourceManager.GetString("LZD_MSG_PRIVACY_STATEMENT2", resourceCulture);
            }
        }

        public static string LZD_MSG_PRIVACY_STATEMENT3 {
            get {
                return ResourceManager.GetString("LZD_MSG_PRIVACY_STATEMENT3", resourceCulture);
            }
        }

        public static string LZD_MSG_PRIVACY_STATEMENT4 {
            get {
                return ResourceManager.GetString("LZD_MSG_PRIVACY_STATEMENT4", resourceCulture);
            }
        }

        public static string LZD_MSG_RESEARCH_USAGE_SITUATION1 {
            get {
                return ResourceManager.GetString("LZD_MSG_RESEARCH_USAGE_SITUATION1", resourceCulture);
            }
        }

        public static string LZD_MSG_RESEARCH_USAGE_SITUATION2 {
            get {
                return ResourceManager.GetString("LZD_MSG_RESEARCH_USAGE_SITUATION2", resourceCulture);
            }
        }

        public static string LZD_MSG_RESEARCH_USAGE_SITUATION3 {
            get {
                return ResourceManager.GetString("LZD_MSG_RESEARCH_USAGE_SITUATION3", resourceCulture);
            }
        }

        public static string LZD_MSG_SOFTAP_PASS_DEFAULT_CHANGE {
            get {
                return ResourceManager.GetString("LZD_MSG_SOFTAP_PASS_DEFAULT_CHANGE", resourceCulture);
            }
        }

        public static string LZD_MSG_SOFTAP_PASS_DEFAULT_DONOT_SHOW {
            get {
                return ResourceManager.GetString("LZD_MSG_SOFTAP_PASS_DEFAULT_DONOT_SHOW", resourceCulture);
            }
        }

        public static string LZD_MSG_SOFTAP_PASS_DONOT_SHOW {
            get {
                return ResourceManager.GetString("LZD_MSG_SOFTAP_PASS_DONOT_SHOW", resourceCulture);
            }
        }

        public static string LZD_MSG_SOFTAP_PASS_INPUT {
            get {
                return ResourceManager.GetString("LZD_MSG_SOFTAP_PASS_INPUT", resourceCulture);
            }
        }

        public static string LZD_NETWORK_LOCATION_TITLE_VISTA {
            get {
                return ResourceManager.GetString("LZD_NETWORK_LOCATION_TITLE_VISTA", resourceCulture);
            }
        }

        public static string LZD_NETWORK_LOCATION_TITLE_WIN7 {
            get {
                return ResourceManager.GetString("LZD_NETWORK_LOCATION_TITLE_WIN7", resourceCulture);
            }
        }

        public static string LZD_PRJ_STATUS_BUSY_DISABLE_INTERRUPT {
            get {
                return ResourceManager.GetString("LZD_PRJ_STATUS_BUSY_DISABLE_INTERRUPT", resourceCulture);
            }
        }

        public static string LZD_PRJ_STATUS_IN_SEARCHING {
            get {
                return ResourceManager.GetString("LZD_PRJ_STATUS_IN_SEARCHING", resourceCulture);
            }
        }

        public static string LZD_PRJ_STATUS_NON_DETECTION {
            get {
                return ResourceManager.GetString("LZD_PRJ_STATUS_NON_DETECTION", resourceCulture);
            }
        }

        public static string LZD_PRJ_STATUS_NOT_SUPPORT {
            get {
                return ResourceManager.GetString("LZD_PRJ_STATUS_NOT_SUPPORT", resourceCulture);
            }
        }

        public static string LZD_PRJ_STATUS_NOW_MIRRORING {
            get {
                return ResourceManager.GetString("LZD_PRJ_STATUS_NOW_MIRRORING", resourceCulture);
            }
        }

        public static string LZD_PRJ_STATUS_SOFTAP {
            get {
                return ResourceManager.GetString("LZD_PRJ_STATUS_SOFTAP", resourceCulture);
            }
        }

        public static string LZD_PRJ_STATUS_USED {
            get {
                return ResourceManager.GetString("LZD_PRJ_STATUS_USED", resourceCulture);
            }
        }

        public static string LZD_PRJ_STATUS_WAITING {
            get {
                return ResourceManager.GetString("LZD_PRJ_STATUS_WAITING", resourceCulture);
            }
        }

        public static string LZD_PROFILE_STATUS_READERROR {
            get {
                return ResourceManager.GetString("LZD_PROFILE_STATUS_READERROR", resourceCulture);
            }
        }

        public static string LZD_PROFILE_STATUS_UPDATING {
            get {
                return ResourceManager.GetString("LZD_PROFILE_STATUS_UPDATING", resourceCulture);
            }
        }

        public static string LZD_QSTN_ADDRBOOK_DELETE {
            get {
                return ResourceManager.GetString("LZD_QSTN_ADDRBOOK_DELETE", resourceCulture);
            }
        }

        public static string LZD_QSTN_ADDRBOOK_OVERWRITE {
            get {
                return ResourceManager.GetString("LZD_QSTN_ADDRBOOK_OVERWRITE", resourceCulture);
            }
        }

        public static string LZD_QSTN_DEACTIVATE_FIRE_WALL {
            get {
                return ResourceManager.GetString("LZD_QSTN_DEACTIVATE_FIRE_WALL", resourceCulture);
            }
        }

        public static string LZD_QSTN_DEACTIVATE_FIRE_WALL_VISTA {
            get {
                return ResourceManager.GetString("LZD_QSTN_DEACTIVATE_FIRE_WALL_VISTA", resourceCulture);
            }
        }

        public static string LZD_QSTN_DEACTIVATE_FIRE_WALL2 {
            get {
                return ResourceManager.GetString("LZD_QSTN_DEACTIVATE_FIRE_WALL2", resourceCulture);
            }
        }

        public static string LZD_QSTN_DISCONNECT {
            get {
                return ResourceManager.GetString("LZD_QSTN_DISCONNECT", resourceCulture);
            }
        }

        public static string LZD_QSTN_DISCONNECT_ALL {
            get {
                return ResourceManager.GetString("LZD_QSTN_DISCONNECT_ALL", resourceCulture);
            }
        }

        public static string LZD_QSTN_DISCONNECT_ALL2 {
            get {
                return ResourceManager.GetString("LZD_QSTN_DISCONNECT_ALL2", resourceCulture);
            }
        }

        public static string LZD_QSTN_ERR_NETWORK_RETRY_CONNECT {
            get {
                return ResourceManager.GetString("LZD_QSTN_ERR_NETWORK_RETRY_CONNECT", resourceCulture);
            }
        }

        public static string LZD_QSTN_INSTALL_UPGRADE2 {
            get {
                return ResourceManager.GetString("LZD_QSTN_INSTALL_UPGRADE2", resourceCulture);
            }
        }

        public static string LZD_QSTN_LEAVE {
            get {
                return ResourceManager.GetString("LZD_QSTN_LEAVE", resourceCulture);
            }
        }

        public static string LZD_QSTN_LEAVE2 {
            get {
                return ResourceManager.GetString("LZD_QSTN_LEAVE2", resourceCulture);
            }
        }

        public static string LZD_QSTN_MODERATOR_END {
            get {
                return ResourceManager.GetString("LZD_QSTN_MODERATOR_END", resourceCulture);
            }
        }

        public static string LZD_QSTN_MODERATOR_START {
            get {
                return ResourceManager.GetString("LZD_QSTN_MODERATOR_START", resourceCulture);
            }
        }

        public static string LZD_QSTN_OTHERUSER_DISCONNECTED {
            get {
                return ResourceManager.GetString("LZD_QSTN_OTHERUSER_DISCONNECTED", resourceCulture);
            }
        }

        public static string LZD_QSTN_REG_FW_EXCEPTION {
            get {
                return ResourceManager.GetString("LZD_QSTN_REG_FW_EXCEPTION", resourceCulture);
            }
        }

        public static string LZD_QSTN_STR_PRJ_OCCUPIED {
            get {
                return ResourceManager.GetString("LZD_QSTN_STR_PRJ_OCCUPIED", resourceCulture);
            }
        }

        public static string LZD_QW_BTN_SCAN_OK {
            get {
                return ResourceManager.GetString("LZD_QW_BTN_SCAN_OK", resourceCulture);
            }
        }

        public static string LZD_QW_BTN_SCAN_OK2 {
            get {
                return ResourceManager.GetString("LZD_QW_BTN_SCAN_OK2", resourceCulture);
            }
        }

        public static string LZD_RADIO__PROJECTIONMODE_OPERATIONS_EXPLANE {
            get {
                return ResourceManager.GetString("LZD_RADIO__PROJECTIONMODE_OPERATIONS_EXPLANE", resourceCulture);
            }
        }

        public static string LZD_RADIO_APP_MODE_NORMAL {
            get {
                return ResourceManager.GetString("LZD_RADIO_APP_MODE_NORMAL", resourceCulture);
            }
        }

        public static string LZD_RADIO_APP_MODE_PATICIPANT {
            get {
                return ResourceManager.GetString("LZD_RADIO_APP_MODE_PATICIPANT", resourceCulture);
            }
        }

        public static string LZD_RADIO_EASY_CNCT_SELECT_MODE {
            get {
                return ResourceManager.GetString("LZD_RADIO_EASY_CNCT_SELECT_MODE", resourceCulture);
            }
        }

        public static string LZD_RADIO_PROJECTIONMODE_MOVIES {
            get {
                return ResourceManager.GetString("LZD_RADIO_PROJECTIONMODE_MOVIES", resourceCulture);
            }
        }

        public static string LZD_RADIO_PROJECTIONMODE_MOVIES_EXPLANE {
            get {
                return ResourceManager.GetString("LZD_RADIO_PROJECTIONMODE_MOVIES_EXPLANE", resourceCulture);
            }
        }

        public static string LZD_RADIO_PROJECTIONMODE_OPERATIONS {
            get {
                return ResourceManager.GetString("LZD_RADIO_PROJECTIONMODE_OPERATIONS", resourceCulture);
            }
        }

        public static string LZD_RADIO_STANDERD_CNCT_SELECT_MODE {
            get {
                return ResourceManager.GetString("LZD_RADIO_STANDERD_CNCT_SELECT_MODE", resourceCulture);
            }
        }

        public static string LZD_SELECT_NIC_ALL_NETWORK_ADAPTER {
            get {
                return ResourceManager.GetString("LZD_SELECT_NIC_ALL_NETWORK_ADAPTER", resourceCulture);
            }
        }

        public static string LZD_STATIC_BAND {
            get {
                return ResourceManager.GetString("LZD_STATIC_BAND", resourceCulture);
            }
        }

        public static string LZD_STATIC_ENABLE_APP_RESET_LAUNCH {
            get {
                return ResourceManager.GetString("LZD_STATIC_ENABLE_APP_RESET_LAUNCH", resourceCulture);
            }
        }

        public static string LZD_STATIC_PRIVACY_STATEMENT {
            get {
                return ResourceManager.GetString("LZD_STATIC_PRIVACY_STATEMENT", resourceCulture);
            }
        }

        public static string LZD_STATIC_PROJECTOR_LOG {
            get {
                return ResourceManager.GetString("LZD_STATIC_PROJECTOR_LOG", resourceCulture);
            }
        }

        public static string LZD_STATIC_RECEIVER_INFO {
            get {
                return ResourceManager.GetString("LZD_STATIC_RECEIVER_INFO", resourceCulture);
            }
        }

        public static string LZD_STATIC_RESEARCH_USAGE_SITUATION {
            get {
                return ResourceManager.GetString("LZD_STATIC_RESEARCH_USAGE_SITUATION", resourceCulture);
            }
        }

        public static string LZD_STATIC_TRANSMITTER_FW {
            get {
                return ResourceManager.GetString("LZD_STATIC_TRANSMITTER_FW", resourceCulture);
            }
        }

        public static string LZD_STR_DELIVER_COMPLETED {
            get {
                return ResourceManager.GetString("LZD_STR_DELIVER_COMPLETED", resourceCulture);
            }
        }

        public static string LZD_STR_DELIVERING {
            get {
                return ResourceManager.GetString("LZD_STR_DELIVERING", resourceCulture);
            }
        }

        public static string LZD_STR_DELIVERY_CONFIRMING_MSG {
            get {
                return ResourceManager.GetString("LZD_STR_DELIVERY_CONFIRMING_MSG", resourceCulture);
            }
        }

        public static string LZD_STR_START {
            get {
                return ResourceManager.GetString("LZD_STR_START", resourceCulture);
            }
        }

        public static string LZD_TAB_ENV_SETTING_AUDIO_TRANSFER {
            get {
                return ResourceManager.GetString("LZD_TAB_ENV_SETTING_AUDIO_TRANSFER", resourceCulture);
            }
        }

        public static string LZD_TAB_ENV_SETTING_COMMON_SETTING {
            get {
                return ResourceManager.GetString("LZD_TAB_ENV_SETTING_COMMON_SETTING", resourceCulture);
            }
        }

        public static string LZD_TAB_ENV_SETTING_DELIVER {
            get {
                return ResourceManager.GetString("LZD_TAB_ENV_SETTING_DELIVER", resourceCulture);
            }
        }

        public static string LZD_TAB_ENV_SETTING_PERFORMANCE_SETTING {
            get {
                return ResourceManager.GetString("LZD_TAB_ENV_SETTING_PERFORMANCE_SETTING", resourceCulture);
            }
        }

        public static string LZD_TAB_ENV_SETTING_USER_SETTING {
            get {
                return ResourceManager.GetString("LZD_TAB_ENV_SETTING_USER_SETTING", resourceCulture);
            }
        }

        public static string LZD_TITLE_MAIN_EASY {
            get {
                return ResourceManager.GetString("LZD_TITLE_MAIN_EASY", resourceCulture);
            }
        }

        public static string LZD_TITLE_MAIN_STANDERD {
            get {
                return ResourceManager.GetString("LZD_TITLE_MAIN_STANDERD", resourceCulture);
            }
        }

        public static string LZD_TOOL_TIP_FALL_IN {
            get {
                return ResourceManager.GetString("LZD_TOOL_TIP_FALL_IN", resourceCulture);
            }
        }

        public static string LZD_TOOL_TIP_FALL_IN_MAXIMIZE {
            get {
                return ResourceManager.GetString("LZD_TOOL_TIP_FALL_IN_MAXIMIZE", resourceCulture);
            }
        }

        public static string LZD_TOOL_TIP_FALL_OUT {
            get {
                return ResourceManager.GetString("LZD_TOOL_TIP_FALL_OUT", resourceCulture);
            }
        }

        public static string LZD_TOOL_TIP_MAXIMIZE_END {
            get {
                return ResourceManager.GetString("LZD_TOOL_TIP_MAXIMIZE_END", resourceCulture);
            }
        }

        public static string LZD_TOOL_TIP_MAXIMIZE_START {
            get {
                return ResourceManager.GetString("LZD_TOOL_TIP_MAXIMIZE_START", resourceCulture);
            }
        }

        public static string LZD_UD_AGREE {
            get {
                return ResourceManager.GetString("LZD_UD_AGREE", resourceCulture);
            }
        }

        public static string LZD_UD_DISAGREE {
            get {
                return ResourceManager.GetString("LZD_UD_DISAGREE", resourceCulture);
            }
        }

        public static string LZD_UD_VISTA_AUTOCD_TITLE {
            get {
                return ResourceManager.GetString("LZD_UD_VISTA_AUTOCD_TITLE", resourceCulture);
            }
        }

        public static string LZD_UD_VISTA_AUTOCD_TITLE2 {
            get {
                return ResourceManager.GetString("LZD_UD_VISTA_AUTOCD_TITLE2", resourceCulture);
            }
        }

        public static string LZN_MSG_ALREADY_INSTALLED_OTHER_FORMAT {
            get {
                return ResourceManager.GetString("LZN_MSG_ALREADY_INSTALLED_OTHER_FORMAT", resourceCulture);
            }
        }

        public static string LZN_MSG_CANCEL_UPDATE_INSTALL {
            get {
                return ResourceManager.GetString("LZN_MSG_CANCEL_UPDATE_INSTALL", resourceCulture);
            }
        }

        public static string LZN_MSG_CHK_OLD_UNINSTALL {
            get {
                return ResourceManager.GetString("LZN_MSG_CHK_OLD_UNINSTALL", resourceCulture);
            }
        }

        public static string LZN_MSG_ERROR_OLD_UNINSTALL {
            get {
                return ResourceManager.GetString("LZN_MSG_ERROR_OLD_UNINSTALL", resourceCulture);
            }
        }

        public static string LZN_MSG_FAILED_EXTRACT_FILE {
            get {
                return ResourceManager.GetString("LZN_MSG_FAILED_EXTRACT_FILE", resourceCulture);
            }
        }

        public static string LZN_MSG_NON_SUPPORT_PROCESSOR {
            get {
                return ResourceManager.GetString("LZN_MSG_NON_SUPPORT_PROCESSOR", resourceCulture);
            }
        }

        public static string LZN_MSG_RESET_CONFIRM {
            get {
                return ResourceManager.GetString("LZN_MSG_RESET_CONFIRM", resourceCulture);
            }
        }
    }
}
