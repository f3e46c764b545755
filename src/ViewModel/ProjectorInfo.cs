/*
 * Bindable data for one projector row or one mirror-destination row. Update copies an engine
 * projector entry by list index and keeps the raw struct in infoDllData; UpdateMirrorInfo fills a
 * row from a parent's stored struct and a mirror index. IsEqualInfo matches a row against an
 * engine entry by unique ID and IP address. Every string setter raises PropertyChanged so bound
 * views refresh.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using PELNETO.Model.Core;

namespace PELNETO.ViewModel
{
    /// <summary>
    /// プロジェクター情報クラス (PROJECTOR_INFO 1件分、またはそのミラー先1件分)
    /// </summary>
    public class ProjectorInfo : INotifyPropertyChanged
    {
        // モデレーター機能対応 (プロパティ画面の表示)
        public enum _e_ModerationFlg
        {
            MODERATION_FLG_DEFAULT = 0,     // 不明 (表示しない)
            MODERATION_FLG_ON,              // 対応
            MODERATION_FLG_OFF,             // 非対応
        }

        /// <summary>
        /// DLLのプロジェクター情報。ネイティブ関数に ref で渡すためフィールドにしている。
        /// ミラー情報の行では使わない。
        /// </summary>
        public MppApiProjectorInfo.PROJECTOR_INFO infoDllData;

        // ミラー情報の行 (ConnectProjectorListInfo が親の直後に並べる)
        public ObservableCollection<ProjectorInfo> childs = new ObservableCollection<ProjectorInfo>();

        #region プロパティ
        /// <summary>
        /// Fields start as empty strings so bindings show blank text rather than null.
        /// </summary>
        private string projectorName = "";
        // プロジェクター名
        public string ProjectorName
        {
            get { return projectorName; }
            set
            {
                projectorName = value;
                // Raised on every set, even when the value is unchanged.
                OnPropertyChanged("ProjectorName");
            }
        }

        private string ipAddr = "";
        // IPアドレス
        public string IpAddr
        {
            get { return ipAddr; }
            set
            {
                ipAddr = value;
                OnPropertyChanged("IpAddr");
            }
        }

        private string uniqInfo = "";
        // 固有情報
        public string UniqInfo
        {
            get { return uniqInfo; }
            set
            {
                uniqInfo = value;
                OnPropertyChanged("UniqInfo");
            }
        }

        private string comment = "";
        // コメント
        public string Comment
        {
            get { return comment; }
            set
            {
                comment = value;
                OnPropertyChanged("Comment");
            }
        }

        private string ssid = "";
        // SSID
        public string Ssid
        {
            get { return ssid; }
            set
            {
                ssid = value;
                OnPropertyChanged("Ssid");
            }
        }

        // ミラー情報の行か
        public bool IsMirrorInfo { get; set; }

        // 接続時の探索方法 (MppApi_GetSearchType の値)
        public int SearchType { get; private set; }
        #endregion

        #region イベント
        /// <summary>
        /// プロパティ値の変化を通知するイベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region プロパティ値通知イベントのトリガメソッド
        /// <summary>
        /// プロパティ値の通知
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            // Returns without raising when no handler is attached.
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region 外部メソッド
        /// <summary>
        /// プロジェクター一覧の指定位置の情報で更新する
        /// </summary>
        /// <param name="nProjListIndex">プロジェクター一覧の位置</param>
        /// <param name="bMirrorInfo">true:ミラー情報の行として扱う</param>
        /// <returns>false:情報を取得できなかった (更新しない)</returns>
        public bool Update(int nProjListIndex, bool bMirrorInfo)
        {
            MppApiProjectorInfo.PROJECTOR_INFO info = new MppApiProjectorInfo.PROJECTOR_INFO();
            if (!MppApiProjectorInfo.MppApi_GetProjectorInfo(nProjListIndex, ref info))
            {
                // Returns before touching any field, so on failure the row keeps its previous
                // values.
                return false;
            }
            // Kept so mirror rows and IsEqualInfo can use the raw struct later.
            infoDllData = info;
            IsMirrorInfo = bMirrorInfo;
            ProjectorName = info.m_strProjectorName;
            IpAddr = info.m_strIPAddr;
            UniqInfo = info.m_strUniqueID;
            Comment = info.m_strComment;
            // Ssid is only set here; UpdateMirrorInfo leaves it as it was.
            Ssid = info.m_strSSID;
            return true;
        }

        /// <summary>
        /// 接続時の探索方法を設定する
        /// </summary>
        public void SetSearchType(int nSearchType)
        {
            // The only way to change SearchType, since its setter is private.
            SearchType = nSearchType;
        }

        /// <summary>
        /// 親プロジェクターの指定番目のミラー先の情報で更新する
        /// </summary>
        /// <param name="parent">親プロジェクター</param>
        /// <param name="index">ミラー先の番号</param>
        public void UpdateMirrorInfo(ref ProjectorInfo parent, int index)
        {
            MppApiProjectorInfo.MIRROR_PROJECTOR_INFO info = new MppApiProjectorInfo.MIRROR_PROJECTOR_INFO();
            // Set before the fetch, so a failed fetch still leaves the row flagged as mirror with
            // its old text.
            IsMirrorInfo = true;
            // Reads the parent's infoDllData, so the parent must have had a successful Update
            // first.
            if (!MppApiProjectorInfo.MPP_PROJECTOR_GetOtherMirrorInfo(ref parent.infoDllData, index, ref info))
            {
                return;
            }
            ProjectorName = info.m_strProjectorName;
            IpAddr = info.m_strIPAddr;
            UniqInfo = info.m_strUniqueID;
            Comment = info.m_strComment;
        }

        /// <summary>
        /// プロジェクター一覧の指定位置のプロジェクターと同じか (ミラー情報の行は常に false)
        /// </summary>
        public bool IsEqualInfo(int nProjListIndex)
        {
            if (IsMirrorInfo)
            {
                // Mirror rows never match an engine list entry.
                return false;
            }
            MppApiProjectorInfo.PROJECTOR_INFO info = new MppApiProjectorInfo.PROJECTOR_INFO();
            if (!MppApiProjectorInfo.MppApi_GetProjectorInfo(nProjListIndex, ref info))
            {
                // A failed fetch counts as no match.
                return false;
            }
            // Both unique ID and IP must match; the same unique ID at a new IP gives false.
            return (info.m_strUniqueID == infoDllData.m_strUniqueID) && (info.m_strIPAddr == infoDllData.m_strIPAddr);
        }
        #endregion
    }
}
