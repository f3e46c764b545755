/*
 * Main window that swaps pages in as its content and forwards engine callbacks. The search page is
 * built in the constructor and kept, while the control and thumbnail pages are created on first
 * use or when recreation is requested. All projection pages share the ProjectionPageCommonInfo
 * taken from the search page. ChangePage remembers the previous mode so pre_dialog can return to
 * it, and CloseCustom passes a flag to the current page's Closing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using PELNETO.Model;
using PELNETO.Model.Core;
using PELNETO.ViewModel;
using PELNETO.View.Control.Main;

namespace PELNETO.View
{
    /// <summary>
    /// メインウィンドウ。表示モードに応じたページを内容として表示し、エンジンからのメッセージを
    /// 表示中のページへ渡す。
    /// </summary>
    public partial class WindowMain : Window
    {
        #region ページ
        private PageMainGroupSearch pageSearch = null;
        private PageMainGroupProjectionCtrl pageCtrl = null;
        private PageMainGroupProjectionThumbnail pageThumbnail = null;

        /// <summary>
        /// 表示中のページ
        /// </summary>
        private PageMain page = null;
        private _e_ctrl_pad_show_mode showMode = _e_ctrl_pad_show_mode.ctrl_pad_show_mode_search;
        private _e_ctrl_pad_show_mode preShowMode = _e_ctrl_pad_show_mode.ctrl_pad_show_mode_search;

        /// <summary>
        /// プロジェクションページ共通情報（探索ページの情報と同じものを各プロジェクションページで共有する）
        /// </summary>
        private ProjectionPageCommonInfo prjPageInfo = null;
        #endregion

        /// <summary>
        /// CloseCustom から閉じるときだけ true になり、ページの Closing に渡される。
        /// </summary>
        private bool closeFlg = false;

        public WindowMain()
        {
            InitializeComponent();
            FlowDirection = MppApi.LanguageFlowDirection();

            // 最初に表示するのは探索ページ
            pageSearch = new PageMainGroupSearch(this);
            // prjPageInfo must be set before ChangePage runs, because ChangePage writes
            // IsShowPageProjection on it.
            prjPageInfo = pageSearch.spnInfo.PrjPageInfo;
            prjPageInfo.InitPage(this);
            ChangePage(_e_ctrl_pad_show_mode.ctrl_pad_show_mode_search, false);
        }

        /// <summary>
        /// The native handle exists from SourceInitialized on, so it is handed to the engine here
        /// and not in the constructor.
        /// </summary>
        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            // エンジンへメインウィンドウのハンドルを設定
            MppApiNetwork.MppApi_SetMainWnd(new WindowInteropHelper(this).Handle);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // page is not null here, because the constructor has already shown the search page.
            page.Closing(e, closeFlg);
        }

        /// <summary>
        /// コールバック（接続中も探索ページの処理が受け、プロジェクションページのメッセージは共通情報へ渡す）
        /// </summary>
        public int _CallBackDll(ref MppApi.CALLBACK_DLL_INFO stCallBackInfo)
        {
            return pageSearch._CallBackDll(ref stCallBackInfo);
        }

        /// <summary>
        /// ページ切り替え
        /// </summary>
        /// <param name="mode">表示モード（pre_dialog は前に表示していたページへ戻る）</param>
        /// <param name="bRecreate">プロジェクションページを作り直す</param>
        public void ChangePage(_e_ctrl_pad_show_mode mode, bool bRecreate)
        {
            if (_e_ctrl_pad_show_mode.ctrl_pad_show_mode_pre_dialog == mode)
            {
                mode = preShowMode;
            }

            PageMain pageNext;
            switch (mode)
            {
                case _e_ctrl_pad_show_mode.ctrl_pad_show_mode_search:
                    pageNext = pageSearch;
                    break;
                case _e_ctrl_pad_show_mode.ctrl_pad_show_mode_ctrl_pad:
                    // An existing projection page is reused unless bRecreate is true; a new one
                    // receives the shared info before it is displayed.
                    if (null == pageCtrl || bRecreate)
                    {
                        pageCtrl = new PageMainGroupProjectionCtrl();
                        pageCtrl.SetProjectionInfo(this, prjPageInfo);
                    }
                    pageNext = pageCtrl;
                    break;
                case _e_ctrl_pad_show_mode.ctrl_pad_show_mode_thumbnail:
                    if (null == pageThumbnail || bRecreate)
                    {
                        pageThumbnail = new PageMainGroupProjectionThumbnail();
                        pageThumbnail.SetProjectionInfo(this, prjPageInfo);
                    }
                    pageNext = pageThumbnail;
                    break;
                default:
                    // ツールバー・配信はページを持たない
                    return;
            }

            MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_APPLICATION, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "ChangePage:" + mode.ToString());

            // The previous mode is updated only when the page actually changes. For example, going
            // from search to control to thumbnail leaves preShowMode at control, so pre_dialog
            // returns to control and then records thumbnail.
            if (page != pageNext)
            {
                preShowMode = showMode;
            }
            showMode = mode;
            page = pageNext;
            // True for the control and thumbnail pages, false for the search page.
            prjPageInfo.IsShowPageProjection = (page != pageSearch);
            Content = page;
        }

        /// <summary>
        /// ウィンドウを閉じる（closeFlg をページの Closing に渡す）
        /// </summary>
        public void CloseCustom(bool bCloseFlg)
        {
            // Close raises Closing synchronously, so the page sees the flag during this call. It
            // is reset afterwards so that a later ordinary close passes false.
            closeFlg = bCloseFlg;
            Close();
            closeFlg = false;
        }

        public void EnableWindow(bool bEnable)
        {
            // Disabling the window also disables input to all of its content.
            IsEnabled = bEnable;
        }

        /// <summary>
        /// エンジンが接続済みか
        /// </summary>
        public bool IsConnected()
        {
            return MppApiNetwork._e_connect_status.connect_connected == (MppApiNetwork._e_connect_status)MppApiNetwork.MppApi_GetConnectStatus();
        }

        /// <summary>
        /// サブウィンドウを閉じる。エンジンのメッセージは探索ページの処理が受けるので、
        /// サブウィンドウを持つ探索ページの情報から閉じる。
        /// </summary>
        public bool CloseProjectionSubWindows()
        {
            return pageSearch.spnInfo.CloseProjectionSubWindows();
        }
    }
}
