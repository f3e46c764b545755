/*
 * Tracks the four screen areas of the projector control view, which one is selected and the
 * display mode. It also derives which areas are active and pushes that state to the native
 * user-info layer. The selection lives both in SelectedScreenArea and in each area's SelectFlg.
 * SetSelectArea writes both; UpdateSelectArea and GetSelectArea rebuild the stored value from the
 * flags. SetDispMode uses the stored selection as the active frame, then reports every area's
 * active state through IsActiveScreenArea.
 */
using System.Collections.ObjectModel;
using PELNETO.Model;
using PELNETO.Model.Core;

namespace PELNETO.ViewModel
{
    /// <summary>
    /// プロジェクター制御画面情報クラス。
    /// </summary>
    public class ProjectionCtrlViewInfo
    {
        /// <summary>
        /// 表示モード(シングル)
        /// </summary>
        public int m_nDispMode = MppApiUserInfo.DISP_MODE_1;
        /// <summary>
        /// 選択しているスクリーンエリア
        /// <remarks>
        /// 0(A),1(B),2(C),3(D)
        /// </remarks>
        /// </summary>
        public int SelectedScreenArea;

        /// <summary>
        /// Filled with exactly four areas by the constructor; the setter can replace the list as a
        /// whole.
        /// </summary>
        private ObservableCollection<ScreenAreaInfo> saInfoList = new ObservableCollection<ScreenAreaInfo>();
        /// <summary>
        /// Area index that anchors the active set; it is set only by SetDispMode, from
        /// SelectedScreenArea.
        /// </summary>
        public int ActiveFrame;

        /// <summary>
        /// プロジェクター制御画面情報コンストラクタ処理。
        /// </summary>
        public ProjectionCtrlViewInfo()
        {
            // Area numbers 0 to 3 match the range SetSelectArea accepts, so exactly one area's
            // flag is set after a valid selection.
            SaInfoList.Add(new ScreenAreaInfo(0));
            SaInfoList.Add(new ScreenAreaInfo(1));
            SaInfoList.Add(new ScreenAreaInfo(2));
            SaInfoList.Add(new ScreenAreaInfo(3));
            SetSelectArea(0);
        }

        /// <summary>
        /// スクリーンエリア情報リスト
        /// </summary>
        public ObservableCollection<ScreenAreaInfo> SaInfoList
        {
            get { return saInfoList; }
            set { saInfoList = value; }
        }

        /// <summary>
        /// スクリーンエリア情報の個数を取得
        /// </summary>
        /// <returns>情報の個数</returns>
        public int GetScreenAreaInfoCount()
        {
            return SaInfoList.Count;
        }

        /// <summary>
        /// スクリーンエリア情報を取得
        /// </summary>
        /// <param name="nIndex">list of index</param>
        /// <returns>スクリーンエリア情報</returns>
        public ScreenAreaInfo GetScreenAreaInfo(int nIndex)
        {
            return SaInfoList[nIndex];
        }

        /// <summary>
        /// 選択しているスクリーンエリア取得
        /// </summary>
        /// <returns>0(A),1(B),2(C),3(D)</returns>
        public int GetSelectArea()
        {
            // The stored value is re-read from the flags first, because flags can be changed on
            // the ScreenAreaInfo objects directly.
            UpdateSelectArea();
            return SelectedScreenArea;
        }

        /// <summary>
        /// 選択しているスクリーンエリア設定
        /// </summary>
        /// <param name="nSelect">0(A),1(B),2(C),3(D)</param>
        public void SetSelectArea(int nSelect)
        {
            // Any value outside 0 to 3, such as -1 or 4, falls back to area 0.
            if ((0 > nSelect) || (3 < nSelect))
            {
                nSelect = 0;
            }
            foreach (ScreenAreaInfo info in SaInfoList)
            {
                if (nSelect == info.ScreenAreaNo)
                {
                    info.SelectFlg = true;
                }
                else
                {
                    info.SelectFlg = false;
                }
            }
            SelectedScreenArea = nSelect;
        }

        /// <summary>
        /// 選択しているスクリーンエリア情報更新のみ
        /// </summary>
        public void UpdateSelectArea()
        {
            int nSelection = -1;
            foreach (ScreenAreaInfo info in SaInfoList)
            {
                // If several flags are set, the last one in list order wins; if none is set, the
                // value falls back to 0 below.
                if(info.SelectFlg)
                {
                    nSelection = info.ScreenAreaNo;
                }
            }
            if(0 > nSelection)
            {
                nSelection = 0;
            }
            SelectedScreenArea = nSelection;
        }

        /// <summary>
        /// 表示モード設定
        /// </summary>
        /// <param name="nDispMode">1:Single,2:Dual,4:All</param>
        public void SetDispMode(int nDispMode)
        {
            m_nDispMode = nDispMode;
            // Uses the stored selection without calling UpdateSelectArea, so flag changes made
            // since the last sync are not seen.
            ActiveFrame = SelectedScreenArea;
            if (ActiveFrame < 0)
            {
                ActiveFrame = 0;
            }
            // Loops to NUM_SCREEN_MAX rather than the list size; IsActiveScreenArea does not index
            // the list, so any count works.
            for (int i = 0; i < MppApiUserInfo.NUM_SCREEN_MAX; i++)
            {
                bool bActive = false;
                bActive = IsActiveScreenArea(i);
                MppApiUserInfo.MppApi_SetPrjAreaActive(i, bActive);
            }
        }

        /// <summary>
        /// Active
        /// </summary>
        /// <param name="nIndex">screenarea index(0:A,1:B,2C,3:D)</param>
        /// <returns>true:active,false:inactive</returns>
        public bool IsActiveScreenArea(int nIndex)
        {
            bool bActive = false;
            // Single mode activates only the active frame itself.
            if (m_nDispMode == MppApiUserInfo.DISP_MODE_1)
            {
                if (ActiveFrame == nIndex)
                {
                    bActive = true;
                }
            }
            else if (m_nDispMode == MppApiUserInfo.DISP_MODE_2)
            {
                // Dual mode pairs areas: an active frame of 0 or 1 activates areas 0 and 1, any
                // other frame activates 2 and 3. Example: frame 3 gives 0 and 1 false, 2 and 3
                // true.
                if ((ActiveFrame == 0) || (ActiveFrame == 1))
                {
                    if ((nIndex == 0) || (nIndex == 1))
                    {
                        bActive = true;
                    }
                }
                else
                {
                    if ((nIndex == 2) || (nIndex == 3))
                    {
                        bActive = true;
                    }
                }
            }
            else if (m_nDispMode == MppApiUserInfo.DISP_MODE_4)
            {
                // All-areas mode activates every index, including indices outside 0 to 3.
                bActive = true;
            }

            // Any mode value other than the three handled returns false for every area.
            return bActive;
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public void OutputLog()
        {
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PRJ_CTRL_VIEW_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ProjectionCtrlView OupputLog Start");
            for (int cnt = 0; cnt < GetScreenAreaInfoCount(); cnt++)
            {
                ScreenAreaInfo info = GetScreenAreaInfo(cnt);
                MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PRJ_CTRL_VIEW_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_TRACE, "  ScreenArea" + info.ScreenAreaNo.ToString() + ":" + info.UserName);
            }
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PRJ_CTRL_VIEW_INFO, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ProjectionCtrlView OupputLog End");
        }

        public void UpdateButtonStatus()
        {
            // Lets each screen area refresh its own button state, one after another in list order.
            for (int nScreenAreaIndex = 0; nScreenAreaIndex < GetScreenAreaInfoCount(); nScreenAreaIndex++)
            {
                this.GetScreenAreaInfo(nScreenAreaIndex).UpdateButtonStatus();
            }
        }
    }
}
