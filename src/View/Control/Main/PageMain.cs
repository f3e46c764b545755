/*
 * Base class for the pages shown as the main window's content. Derived pages set mainWindow, which
 * the positioning code reads directly. The Unloaded handler records that the page has been shown
 * once. The virtual members are hooks that derived pages override for engine callbacks, closing,
 * position saving and the lock screen.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using PELNETO.Model;

namespace PELNETO.View.Control.Main
{
    /// <summary>
    /// メインウィンドウに表示するページの基底クラス
    /// </summary>
    public class PageMain : Page
    {
        /// <summary>
        /// Must be assigned before InitializePosition or GetMainWindow is used, because
        /// InitializePosition dereferences it without a null check.
        /// </summary>
        public WindowMain mainWindow;

        /// <summary>
        /// 一度も表示を終えていない（初めて表示される）ページか
        /// </summary>
        private bool bNewWindow = true;

        public PageMain()
        {
            // Unloaded fires when the page leaves the window's content, so a reused page instance
            // reports IsNewWindow false from its second load on.
            Unloaded += PageMain_Unloaded;
        }

        private void PageMain_Unloaded(object sender, RoutedEventArgs e)
        {
            bNewWindow = false;
        }

        public WindowMain GetMainWindow()
        {
            return mainWindow;
        }

        public bool IsNewWindow()
        {
            return bNewWindow;
        }

        /// <summary>
        /// メインウィンドウの初期位置設定
        /// </summary>
        /// <param name="type">位置の種類</param>
        public void InitializePosition(e_InitPositionType type)
        {
            int x = 0;
            int y = 0;
            // Sizes are truncated to whole pixels, and before layout ActualWidth and ActualHeight
            // are 0.
            int width = (int)mainWindow.ActualWidth;
            int height = (int)mainWindow.ActualHeight;

            switch (type)
            {
                case e_InitPositionType.ToolBar:
                    MppApi.MppApiTool_GetInitializeToolBarPosition(mainWindow, ref x, ref y, width, height);
                    break;
                case e_InitPositionType.DeliveryToolBar:
                    MppApi.MppApiTool_GetInitializeRightBottomPosition(mainWindow, ref x, ref y, width, height);
                    break;
                default:
                    // メインウィンドウには親が無いので、ParentCenter も画面中央
                    MppApi.MppApiTool_GetInitializeCenterPosition(mainWindow, ref x, ref y, width, height);
                    break;
            }
            mainWindow.Left = x;
            mainWindow.Top = y;
        }

        //ウィンドウ位置の保存（プロジェクションページがツールバー位置として登録する）
        public virtual void SavePosition()
        {
        }

        /// <summary>
        /// コールバック
        /// </summary>
        public virtual int _CallBackDll(ref MppApi.CALLBACK_DLL_INFO stCallBackInfo)
        {
            // This default returns 0 for pages that do not process engine callbacks.
            return 0;
        }

        /// <summary>
        /// クローズ制御（既定では閉じる）
        /// </summary>
        public virtual void Closing(CancelEventArgs e, bool closeFlg)
        {
        }

        /// <summary>
        /// ロック画面表示切り替え（プロジェクションページが ProjectionPageCommonInfo で行う）
        /// </summary>
        /// <param name="nShow">表示(0以外)/非表示(0)</param>
        public virtual void ShowScreenLock(int nShow)
        {
        }
    }
}
