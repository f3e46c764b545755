namespace PELNETO.View
{
    /// <summary>
    /// Plain holder of saved settings. Fields are public with no checks, and strings stay null
    /// until assigned.
    /// </summary>
    internal class SettingInfo
    {
        public string m_strUserName;                        // ユーザーログインID
        public string m_strShareProfilePath;                // シェアプロファイルパス

        /// <summary>
        /// 利用状態調査
        /// </summary>
        public bool m_bResearchUsageSituation;
        /// <summary>
        /// Projectorログアップロード
        /// </summary>
        public bool m_bUploadProjectorLog;
        /// <summary>
        /// 暗号化チェック
        /// </summary>
        public bool m_bEncryptCheck;
        /// <summary>
        /// 画面解像度可変
        /// </summary>
        public bool m_bCliresoMultihight;
        /// <summary>
        /// 操作メニュー自動表示設定
        /// </summary>
        public uint m_nChkShowModeSelect;
        /// <summary>
        /// フリーズ画像の透過/丸め処理
        /// </summary>
        public bool m_bFreezeCtrlUI;
        /// <summary>
        /// インタラクティブペンを使うか
        /// </summary>
        public bool m_bUseInteractivePen;
        /// <summary>
        /// USBキーの自動切断
        /// </summary>
        public bool m_bCheckRemoveUSBKey;
        /// <summary>
        /// IDD機能
        /// </summary>
        public bool m_bUseIDD;
        /// <summary>
        /// 転送モード
        /// </summary>
        public uint m_nPerformance;
        /// <summary>
        /// 帯域
        /// </summary>
        public uint m_nProjectionBand;
        /// <summary>
        /// WebRTC
        /// </summary>
        public bool m_bBtnWebRTC;
        /// <summary>
        /// Web送受話機能ボタン表示フラグ
        /// </summary>
        public bool m_bBtnAudioTransfer;
        /// <summary>
        /// 簡易説明書
        /// </summary>
        public bool m_bShowImageViewer;
        /// <summary>
        /// 配信先の設定情報.
        /// </summary>
        public string m_strDeliveryOutputPath;
        /// <summary>
        /// モニタリング機能
        /// </summary>
        public bool m_bEnableMonitoring;
        /// <summary>
        /// 互換性レジストリ
        /// </summary>
        public int m_nModeRegistry;

        /// <summary>
        /// 指定した値が帯域幅設定を更新かどうか	
        /// </summary>
        /// <param name="band">判定する値</param>
        /// <returns>帯域幅設定が更新ならTrue</returns>
        public bool IsUpdatedProjectionBand(uint band)
        {
            // The field holds the current value, so compare before storing the new one. Stored 2
            // and passed 3 gives true; stored 3 and passed 3 gives false.
            return (m_nProjectionBand != band);
        }

        /// <summary>
        /// 指定した値がパフォーマンス設定を更新かどうか	
        /// </summary>
        /// <param name="performance">判定する値</param>
        /// <returns>パフォーマンス設定が更新ならTrue</returns>
        public bool IsUpdatedPerformance(uint performance)
        {
            // Same rule as IsUpdatedProjectionBand, applied to the transfer mode.
            return (m_nPerformance != performance);
        }

        /// <summary>
        /// 指定した値がWebRTC設定を更新かどうか	
        /// </summary>
        /// <param name="reso">判定する値</param>
        /// <returns>WebRTC設定が更新ならTrue</returns>
        public bool IsUpdateWebRTC(bool reso)
        {
            // True whenever the passed flag differs from the stored one, in either direction.
            return (m_bBtnWebRTC != reso);
        }
    }
}
