/*
 * Keeps the searched-projector list and the IP search history in observable collections that
 * follow lists held by the engine. Update walks the engine's show list and reuses existing
 * ProjectorInfo records matched by IsEqualInfo, so bound selection survives. It then removes
 * records that are no longer shown and appends new ones. Connect sets the engine's selection flags
 * to match the chosen records before issuing the connect command. SpecifiedSearch issues an
 * address search, stores the address in the engine history and reloads searchHistory from it.
 */
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PELNETO.Model;
using PELNETO.Model.Core;

namespace PELNETO.ViewModel
{
    /// <summary>
    /// 探索したプロジェクターリスト情報クラス。
    /// </summary>
    public class SearchProjectorListInfo
    {
        /// <summary>
        /// Bound list of shown projectors; Update edits it in place instead of replacing it, so
        /// bindings and selected items stay attached.
        /// </summary>
        public ObservableCollection<ProjectorInfo> pjInfos = new ObservableCollection<ProjectorInfo>();

        /// <summary>
        /// IP指定検索の入力履歴（エンジンが保持する順）
        /// </summary>
        public ObservableCollection<string> searchHistory = new ObservableCollection<string>();

        /// <summary>
        /// 探索一覧情報を更新（エンジンの表示リストに合わせる）
        /// </summary>
        public void Update()
        {
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_SEARCH_NORMAL, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "SearchProjectorList Update Start");
            List<ProjectorInfo> listShow = new List<ProjectorInfo>();
            // Show-list positions are mapped to projector-info indices, which are the indices that
            // IsEqualInfo and ProjectorInfo.Update take.
            int pjCount = MppApiProjectorInfo.MppApi_GetShowProjListCount();
            for (int cnt = 0; cnt < pjCount; cnt++)
            {
                int nProjInfoIndex = MppApiProjectorInfo.MppApi_GetProjectorIndexFromShowProjListIndex(cnt);
                // 既にあるレコードは更新して使い、選択状態を保つ
                ProjectorInfo info = pjInfos.FirstOrDefault(p => p.IsEqualInfo(nProjInfoIndex));
                if (null == info)
                {
                    info = new ProjectorInfo();
                }
                // Rows whose Update returns false are left out of listShow, so the loop below
                // removes them even when a record already existed.
                if (info.Update(nProjInfoIndex, false))
                {
                    listShow.Add(info);
                }
            }
            // 表示リストから無くなったものを削除し、新しいものを追加
            for (int recordIndex = pjInfos.Count - 1; 0 <= recordIndex; recordIndex--)
            {
                // Walking backward keeps the remaining indices valid after each RemoveAt.
                if (!listShow.Contains(pjInfos[recordIndex]))
                {
                    pjInfos.RemoveAt(recordIndex);
                }
            }
            // New records are appended at the end. For example, with A and B listed and the engine
            // now showing C and A, B is removed and C is added, giving A, C.
            foreach (ProjectorInfo info in listShow)
            {
                if (!pjInfos.Contains(info))
                {
                    pjInfos.Add(info);
                }
            }
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_SEARCH_NORMAL, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "SearchProjectorList Update End Count:" + pjInfos.Count.ToString());
        }

        /// <summary>
        /// 選んだプロジェクターをエンジンの選択にして接続コマンドを発行
        /// </summary>
        /// <param name="selectInfos">選んだプロジェクター</param>
        /// <returns>true:接続コマンド発行，false:選択なし</returns>
        public bool Connect(IEnumerable<ProjectorInfo> selectInfos)
        {
            // Every known projector is visited, not just the shown ones, so any engine selection
            // outside selectInfos is cleared.
            int pjCount = MppApiProjectorInfo.MppApi_GetProjectorInfoCount();
            for (int nIndex = 0; nIndex < pjCount; nIndex++)
            {
                bool bSelect = selectInfos.Any(p => p.IsEqualInfo(nIndex));
                // 選択フラグは反転しかできないので、違うときだけ切り替える
                if (bSelect != MppApiProjectorInfo.MppApi_IsSelectProjectorFlg(nIndex))
                {
                    MppApiProjectorInfo.MppApi_ChangeSelectProjectorFlg(nIndex);
                }
            }
            // No connect command is issued when nothing ends up selected, for example when
            // selectInfos is empty.
            if (0 == MppApiProjectorInfo.MppApi_GetSelectProjectorCount())
            {
                return false;
            }
            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_SEARCH_NORMAL, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "Connect Count:" + MppApiProjectorInfo.MppApi_GetSelectProjectorCount().ToString());
            MppApiNetwork.MppApi_AddCommuCmdConnect();
            return true;
        }

        /// <summary>
        /// IP指定検索（空の入力は送らない）。入力は履歴の先頭になる。
        /// </summary>
        /// <param name="strAddr">入力したアドレス</param>
        /// <returns>true:検索コマンド発行，false:入力なし</returns>
        public bool SpecifiedSearch(string strAddr)
        {
            // Null or empty input returns false before the engine or the history is touched.
            if (string.IsNullOrEmpty(strAddr))
            {
                return false;
            }
            MppApiNetwork.MppApi_AddCommuCmdFixedSearch(strAddr);
            // Adds the address to the engine's history; the bound list is then rebuilt in the
            // engine's order.
            MppApiEnvironment.MppApi_SetPrjSearchHistory(strAddr, false);
            UpdateSearchHistory();
            return true;
        }

        /// <summary>
        /// 入力履歴をエンジンから読み直す
        /// </summary>
        public void UpdateSearchHistory()
        {
            // Cleared and refilled instead of compared entry by entry; the engine count is read
            // again on each loop pass.
            searchHistory.Clear();
            for (int i = 0; i < MppApiEnvironment.MppApi_GetPrjSearchHistoryCount(); i++)
            {
                searchHistory.Add(MppApiEnvironment.MppApi_GetPrjSearchHistory(i));
            }
        }
    }
}
