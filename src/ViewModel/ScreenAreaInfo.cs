/*
 * Models one screen area of the projection page as a bindable view-model. It holds the area's
 * number, its selection flag, the assigned participant's name and that participant's projection
 * status, and raises PropertyChanged for the UI. UpdateButtonStatus asks the engine who is in the
 * area, refreshes the name and status, and then notifies IsUser, IsPlay, IsStop and IsPause
 * together. Setting IsPlay, IsStop or IsPause to true goes through SetProjectionMode, which sends
 * the mode for the area's participant to each connected projector and then calls
 * UpdateButtonStatus. The buttons therefore show what the engine reports, not what was clicked.
 */
using System.ComponentModel;
using PELNETO.Model.Core;

namespace PELNETO.ViewModel
{
    /// <summary>
    /// スクリーンエリア情報クラス。(Userpanel 1つ分)
    /// </summary>
    public class ScreenAreaInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only through OnPropertyChanged, using the property's name as a string.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Area index passed to the engine as the area to query; the constructor sets it.
        /// </summary>
        private int screenAreaNo;
        private bool selectFlg = false;
        /// <summary>
        /// Empty rather than null when no participant is assigned, both at start and after
        /// UpdateButtonStatus finds nobody.
        /// </summary>
        private string userName = "";
        // エリアに参加者が割り当てられているか
        private bool isUser = false;
        // 割り当てられている参加者の投影状況 (PRJ_PJ_MODE_*)
        private int projectionStatus = MppApiUserInfo.PRJ_PJ_MODE_STOP;

        /// <summary>
        /// スクリーンエリア情報コンストラクタ処理。
        /// </summary>
        /// <param name="areaNo">0(A),1(B),2(C),3(D)</param>
        public ScreenAreaInfo(int areaNo)
        {
            screenAreaNo = areaNo;
        }

        /// <summary>
        /// スクリーンエリア番号 0(A),1(B),2(C),3(D)
        /// </summary>
        public int ScreenAreaNo
        {
            get { return screenAreaNo; }
            set
            {
                // Changing the number does not query the engine again; call UpdateButtonStatus to
                // load the participant for the new area.
                screenAreaNo = value;
                OnPropertyChanged("ScreenAreaNo");
            }
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        public bool SelectFlg
        {
            get { return selectFlg; }
            set
            {
                selectFlg = value;
                OnPropertyChanged("SelectFlg");
            }
        }

        /// <summary>
        /// 割り当てられている参加者のユーザ名 (なしは空文字)
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set
            {
                userName = value;
                OnPropertyChanged("UserName");
            }
        }

        /// <summary>
        /// 参加者が割り当てられている時のみ再生/停止/一時停止を操作できる
        /// </summary>
        public bool IsUser
        {
            // Has no setter: it changes only inside UpdateButtonStatus, which raises its
            // notification explicitly.
            get { return isUser; }
        }

        /// <summary>
        /// 再生ボタン (true を設定すると再生を要求)
        /// </summary>
        public bool IsPlay
        {
            // Tested with a bitwise AND against the status, so the getter is true whenever the
            // PLAY bits overlap the status, not only on an exact match.
            get { return 0 != (projectionStatus & MppApiUserInfo.PRJ_PJ_MODE_PLAY); }
            set
            {
                // ラジオボタンのチェックが外れた時(false)は何もしない
                if (value)
                {
                    // Setting true only sends the request; the getter changes once
                    // UpdateButtonStatus reads the engine's new status.
                    SetProjectionMode(MppApiUserInfo.PRJ_PJ_MODE_PLAY);
                }
            }
        }

        /// <summary>
        /// 停止ボタン (true を設定すると停止を要求)
        /// </summary>
        public bool IsStop
        {
            get { return 0 != (projectionStatus & MppApiUserInfo.PRJ_PJ_MODE_STOP); }
            set
            {
                if (value)
                {
                    SetProjectionMode(MppApiUserInfo.PRJ_PJ_MODE_STOP);
                }
            }
        }

        /// <summary>
        /// 一時停止ボタン (true を設定すると一時停止を要求)
        /// </summary>
        public bool IsPause
        {
            get { return 0 != (projectionStatus & MppApiUserInfo.PRJ_PJ_MODE_PAUSE); }
            set
            {
                if (value)
                {
                    SetProjectionMode(MppApiUserInfo.PRJ_PJ_MODE_PAUSE);
                }
            }
        }

        /// <summary>
        /// エリアの参加者と投影状況をエンジンから取得し、ボタン状態を更新
        /// </summary>
        public void UpdateButtonStatus()
        {
            // Filled by the engine call below, and read only when that call returns true.
            MppApiUserInfo.USER_INFO stInfo = new MppApiUserInfo.USER_INFO();
            // A false result means the area has no participant, and the else branch resets every
            // field to the empty state.
            if (MppApiUserInfo.MppApi_GetPrjAreaUserInfo(ScreenAreaNo, ref stInfo))
            {
                isUser = true;
                UserName = MppApiUserInfo.MPP_USER_GetUserName(ref stInfo);
                projectionStatus = MppApiUserInfo.MPP_USER_GetProjectionStatus(ref stInfo);
            }
            else
            {
                isUser = false;
                UserName = "";
                // An empty area reads as stopped, so IsStop is true and IsPlay and IsPause depend
                // on how their bits overlap STOP.
                projectionStatus = MppApiUserInfo.PRJ_PJ_MODE_STOP;
            }
            // IsUser and the three button flags have no notifying setters on this path, so all
            // four are raised here after every refresh, even when nothing changed.
            OnPropertyChanged("IsUser");
            OnPropertyChanged("IsPlay");
            OnPropertyChanged("IsStop");
            OnPropertyChanged("IsPause");
        }

        /// <summary>
        /// エリアの参加者の投影モードを、接続中の全プロジェクターに設定
        /// </summary>
        /// <param name="nMode">PRJ_PJ_MODE_PLAY/STOP/PAUSE</param>
        private void SetProjectionMode(int nMode)
        {
            MppApiUserInfo.USER_INFO stInfo = new MppApiUserInfo.USER_INFO();
            // If the area has no participant, no mode is sent, but the refresh below still runs.
            if (MppApiUserInfo.MppApi_GetPrjAreaUserInfo(ScreenAreaNo, ref stInfo))
            {
                // Positions 0 to nCount-1 in the connected list are mapped to projector-info
                // indices before lookup; any projector whose info can't be fetched is skipped.
                int nCount = MppApiProjectorInfo.MppApi_GetConnectingProjectorCount();
                for (int cnt = 0; cnt < nCount; cnt++)
                {
                    MppApiProjectorInfo.PROJECTOR_INFO stProjectorInfo = new MppApiProjectorInfo.PROJECTOR_INFO();
                    int nIndex = MppApiProjectorInfo.MppApi_GetProjectorIndexFromConnectingProjectorIndex(cnt);
                    if (MppApiProjectorInfo.MppApi_GetProjectorInfo(nIndex, ref stProjectorInfo))
                    {
                        // The same mode and the same participant info go to every connected
                        // projector that was found.
                        MppApiNetwork.MppApi_SetProjectionModeOtherUser(ref stInfo, stProjectorInfo.m_nProjectorID, nMode);
                    }
                }
            }
            // Reads the engine state again so the radio buttons show the status the engine reports
            // after the request.
            UpdateButtonStatus();
        }

        private void OnPropertyChanged(string name)
        {
            // With no subscriber the event is null, so the method returns instead of invoking it.
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
