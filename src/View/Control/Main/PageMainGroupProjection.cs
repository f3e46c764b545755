/*
 * Abstract base for projection main pages that passes callbacks, screen lock, toolbar position
 * saving and projection window display on to one shared ProjectionPageCommonInfo.
 * SetProjectionInfo binds the main window and that shared object, so it has to run before any
 * method that uses projectionInfo. Subclasses supply UpdateControlStatus, and Closing blocks a
 * close unless the caller's flag allows it.
 */
using System.Windows.Controls;
using PELNETO.Model.Core;
using static PELNETO.Model.MppApi;
using PELNETO.View.Control.Parts;
using PELNETO.ViewModel;

namespace PELNETO.View.Control.Main
{
    public abstract class PageMainGroupProjection : PageMain
    {
        /// <summary>
        /// Null until SetProjectionInfo assigns it.
        /// </summary>
        protected ProjectionPageCommonInfo projectionInfo;

        public abstract void UpdateControlStatus();

        //ウィンドウ位置の保存
        public override void SavePosition()
        {
            base.SavePosition();
            // The base position is saved first, then the toolbar position kept in the shared info.
            projectionInfo.RegToolBarPosition();
        }

        /// <summary>
        /// プロジェクション情報を紐付ける
        /// </summary>
        /// <param name="wnd">WindowMain</param>
        /// <param name="info">ProjectionPageCommonInfo</param>
        public void SetProjectionInfo(WindowMain wnd, ProjectionPageCommonInfo info)
        {
            mainWindow = wnd;
            projectionInfo = info;
            // Every binding resets the shared info's user sort direction to -1, so rebinding an
            // info that is already in use drops its current direction.
            projectionInfo.userInfoSortDirection = -1;
        }
        
        /// <summary>
        /// コールバック
        /// </summary>
        /// <param name="stCallBackInfo">CALLBACK_DLL_INFO</param>
        /// <returns>返却するコード</returns>
        public override int _CallBackDll(ref CALLBACK_DLL_INFO stCallBackInfo)
        {
            // The return code comes straight from the shared info with no change.
            return projectionInfo._CallBackDll(ref stCallBackInfo);
        }

        /// <summary>
        /// クローズ制御切り替え
        /// </summary>
        public override void Closing(System.ComponentModel.CancelEventArgs e, bool closeFlg)
        {
            // With closeFlg false the close is cancelled; with true, e.Cancel keeps whatever value
            // it already had.
            if (!closeFlg)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ロック画面表示切り替え
        /// </summary>
        /// <param name="nShow">表示/非表示</param>
        public override void ShowScreenLock(int nShow)
        {
            projectionInfo.ShowScreenLock(nShow);
        }

        /// <summary>
        /// プロジェクションウィンドウ表示
        /// </summary>
        /// <param name="mode">表示モード</param>
        public void ShowProjectionWindow(_e_ctrl_pad_show_mode mode)
        {
            projectionInfo.ShowProjectionWindow(mode);
        }
    }
}
