/*
 * Handles engine callback messages while the normal search page is shown, choosing a branch by
 * message number. List messages refresh the searched projector list, and an option-dialog request
 * opens the settings dialog. Connect-end messages switch to the projection control page once the
 * main window reports a connection, then replay the projection messages held in
 * carryCallBackInfoProjectionMsgList. Participant, thumbnail, disconnect and lock messages are
 * forwarded to prjPageInfo, which the constructor points at prjPageCommonInfo. Anything else goes
 * to _CallBackDllBase.
 */
using PELNETO.Model;
using PELNETO.Model.Core;
using PELNETO.View;

namespace PELNETO.ViewModel
{
    /// <summary>
    /// 探索ページ（通常）の情報。探索中のエンジンのメッセージを受け、接続したらプロジェクション
    /// 操作ページへ切り替える。
    /// </summary>
    public class SearchPageNormalInfo : SearchPageBaseInfo
    {
        /// <summary>
        /// プロジェクションページ共通情報（prjPageInfo と同じもの）
        /// </summary>
        public ProjectionPageCommonInfo prjPageCommonInfo = new ProjectionPageCommonInfo();

        /// <summary>
        /// 探索したプロジェクターリスト情報
        /// </summary>
        public SearchProjectorListInfo searchProjectorListInfo = new SearchProjectorListInfo();

        /// <summary>
        /// アドレス帳ツリー情報
        /// </summary>
        public AddrBookTreeInfo addrBookTreeInfo = new AddrBookTreeInfo(_e_tree_mode.TREE_MODE_MAIN);

        /// <summary>
        /// Assigns the shared page info to the base field, so messages forwarded through
        /// prjPageInfo reach the same object that is exposed as prjPageCommonInfo.
        /// </summary>
        public SearchPageNormalInfo()
        {
            prjPageInfo = prjPageCommonInfo;
        }

        /// <summary>
        /// Only stores the window that the later IsConnected, dialog and page-change calls use.
        /// </summary>
        public override void InitPage(WindowMain wnd)
        {
            _mainWindow = wnd;
        }

        /// <summary>
        /// コールバック
        /// </summary>
        /// <param name="stCallBackInfo"></param>
        /// <returns></returns>
        public int _CallBackDll(ref MppApi.CALLBACK_DLL_INFO stCallBackInfo)
        {
            switch (stCallBackInfo.nMsg)
            {
                // An update and a clear both rebuild the list from the engine's current show list,
                // so a clear ends with an empty list when the engine shows none.
                case (int)MppApi._e_CallbackMsg.WM_UPDATE_LIST:
                case (int)MppApi._e_CallbackMsg.WM_CLEAR_LIST:
                    // 探索結果一覧の更新
                    searchProjectorListInfo.Update();
                    return 0;

                case (int)MppApi._e_CallbackMsg.WM_SHOW_OPTION_DIALOG:
                    // 環境設定コマンドでエンジンから表示を求められる
                    ShowOption();
                    return 0;

                case (int)MppApi._e_CallbackMsg.WM_CONNECT_END:
                case (int)MppApi._e_CallbackMsg.WM_MGR_CONNECT_END:
                    MppApi.UI_TRACE(MppApi.LOG_TYPE.LOG_TYPE_PAGE_SEARCH_NORMAL, MppApi.LOG_LEVEL.LOG_LEVEL_INFO, "Connect End Connected:" + GetMainWindow().IsConnected().ToString() + " Carry:" + carryCallBackInfoProjectionMsgList.Count.ToString());
                    // If the connect end arrives while not connected, the page stays, and the held
                    // messages remain in the list for a later connect end.
                    if (GetMainWindow().IsConnected())
                    {
                        // プロジェクション操作ページへ切り替え、退避していたメッセージを渡す
                        ChangePage(_e_ctrl_pad_show_mode.ctrl_pad_show_mode_ctrl_pad);
                        foreach (MppApi.CALLBACK_DLL_INFO stCarryInfo in carryCallBackInfoProjectionMsgList)
                        {
                            // The foreach variable can't be passed by ref, so each held message is
                            // first copied to a local.
                            MppApi.CALLBACK_DLL_INFO stInfo = stCarryInfo;
                            // Replayed through the main window after the page change, so the page
                            // that is now current handles them in their stored order.
                            GetMainWindow()._CallBackDll(ref stInfo);
                        }
                        // Cleared after replay so a later connect end does not deliver the same
                        // messages twice.
                        carryCallBackInfoProjectionMsgList.Clear();
                    }
                    return 0;

                case (int)MppApi._e_CallbackMsg.WM_DM_USER_ADD:
                case (int)MppApi._e_CallbackMsg.WM_DM_USER_DISCON:
                case (int)MppApi._e_CallbackMsg.WM_DM_USER_DEL:
                case (int)MppApi._e_CallbackMsg.WM_UPDATE_USER_LIST:
                case (int)MppApi._e_CallbackMsg.WM_UPDATE_THUMBNAIL:
                case (int)MppApi._e_CallbackMsg.WM_DISCONNECT_END:
                case (int)MppApi._e_CallbackMsg.WM_SCREEN_LOCK_STATUS:
                    // プロジェクションページのメッセージ（ロック画面も含め ProjectionPageCommonInfo が処理する）
                    return prjPageInfo._CallBackDll(ref stCallBackInfo);

                default:
                    // Messages not handled here go to the base class handler, and its return value
                    // is passed back.
                    return _CallBackDllBase(ref stCallBackInfo);
            }
        }

        /// <summary>
        /// 環境設定ダイアログ表示
        /// </summary>
        private void ShowOption()
        {
            bool bIsErrorEnumNic = false;
            bool bResetSearchHistory = false;
            bool bChangeShareProfilePath = false;
            // The dialog reports through the ref flags what the user changed; the connection state
            // decides how the dialog is shown.
            ShowOptionDlg(GetMainWindow().IsConnected(), ref bIsErrorEnumNic, ref bResetSearchHistory, ref bChangeShareProfilePath);
            // 入力履歴の削除
            if (bResetSearchHistory)
            {
                // An empty address with true clears the engine history; the bound list is then
                // reread, so it empties too.
                MppApiEnvironment.MppApi_SetPrjSearchHistory("", true);
                searchProjectorListInfo.UpdateSearchHistory();
            }
            // 共有アドレス帳のパスが変わったら読み直す
            if (bChangeShareProfilePath)
            {
                UpdateShareFile();
            }
        }

        /// <summary>
        /// 共有アドレス帳の更新
        /// </summary>
        public void UpdateShareFile()
        {
            // The shared address book is reloaded only when the tree agrees to start an update;
            // otherwise the call does nothing.
            if (addrBookTreeInfo.GetUpdateShareFileStart())
            {
                addrBookTreeInfo.UpdateShareFile((int)AddrBookInfo.SHARE_ADDR_STATUS.SHARE_ADDR_STATUS_FALSE);
            }
        }
    }
}
