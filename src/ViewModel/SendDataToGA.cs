/*
 * Builds usage-report payloads and hands them to a SendThread for sending. GetInstance creates one
 * shared instance and starts its thread. The constructor first moves payloads pooled in a file by
 * an earlier run back into the thread's pending list, if the usage-research setting allows, and
 * deletes the file either way. Events and screen views become one-line JSON that carries a per-run
 * client id and the running operation count; nothing is built while the setting is off. At exit,
 * CreatePoolPayLoadData has the thread save unsent payloads to the pool file.
 * SetConnectProjectorSearchType reports each newly connected projector's search type once per
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using PELNETO.Model.Core;

namespace PELNETO.ViewModel
{
    /// <summary>
    /// 利用状況(GoogleAnalytics4)送信データ作成クラス。
    /// イベント・画面表示を1行のJSONペイロードにしてSendThreadに渡す。
    /// 利用状況調査への協力が許可されている間だけ送信データを作成する。
    /// </summary>
    public class SendDataToGA
    {
        #region イベント名・値

        // 値
        public string EXECUTION = "execution";
        public string ENABLE = "enable";
        public string DISABLE = "disable";
        public string DISPLAY = "display";

        // アプリケーション
        public string SESSIONTIME = "sessiontime";
        public string GA_SEND_SUCCESS = "ga_send_success";

        // 画面
        public string SCREEN_OPTION = "option";
        public string SCREEN_CONMETHODSELECTION = "conmethodselection";
        public string SCREEN_THUMBNAIL = "thumbnail";

        // サムネイル画面
        public string SELECTPAGE_THUMBNAIL = "selectpage_thumbnail";
        public string UPDATE_THUMBNAIL = "update_thumbnail";
        public string DESELECTALL_THUMBNAIL = "deselectall_thumbnail";
        public string LARGESCREENDISPLAY_THUMBNAIL = "largescreendisplay_thumbnail";
        public string SMALLSCREENDISPLAY_THUMBNAIL = "smallscreendisplay_thumbnail";
        public string PREVIOUSPAGE_THUMBNAIL = "previouspage_thumbnail";
        public string NEXTPAGE_THUMBNAIL = "nextpage_thumbnail";
        public string BACK_THUMBNAIL = "back_thumbnail";
        public string SELFPROJECTION_THUMBNAIL = "selfprojection_thumbnail";
        public string NARROWINGSCREEN_THUMBNAIL = "narrowingscreen_thumbnail";
        public string SELECTEDPROJECTION_THUMBNAIL = "selectedprojection_thumbnail";
        public string CLOSE_THUMBNAIL = "close_thumbnail";

        // 操作UI
        public string PLAY_CONTROLUI = "play_controlui";
        public string STOP_CONTROLUI = "stop_controlui";
        public string PAUSE_CONTROLUI = "pause_controlui";

        // 画面表示・接続したプロジェクターの探索方法
        private string SCREEN_VIEW = "screen_view";
        private string CONNECT_PROJECTOR_SEARCHTYPE = "connect_projector_searchtype";

        #endregion

        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        private static SendDataToGA instance = null;

        private SendThread sendThread = new SendThread();
        // 送信元を表すID(起動ごとに作成)
        private string clientId = Guid.NewGuid().ToString();
        /// <summary>
        /// Starts timing at construction; GetSessionTime reads it and ResetSessionTime restarts it.
        /// </summary>
        private Stopwatch sessionTime = Stopwatch.StartNew();
        /// <summary>
        /// Written into every payload built after it changes; IncrementTotalOperateNumber is its
        /// only writer.
        /// </summary>
        private long totalOperateNumber = 0;
        // 探索方法を送信済みの接続プロジェクター
        private List<ProjectorInfo> sentConnectProjectors = new List<ProjectorInfo>();

        /// <summary>
        /// インスタンス取得。初回に送信スレッドを開始する。
        /// </summary>
        public static SendDataToGA GetInstance()
        {
            if (instance == null)
            {
                instance = new SendDataToGA();
                // The thread is started here, once, and only for the instance created in this
                // branch.
                instance.sendThread.Run();
            }
            return instance;
        }

        internal SendDataToGA()
        {
            // 前回送信できずにプールしたデータを送信保留リストに戻す（協力しない設定の間は戻さずに捨てる）。
            // 戻したデータは終了時に送れていなければ再度プールされるため、ファイルは削除する。
            try
            {
                // Runs inside the constructor, before GetInstance starts the thread.
                if (File.Exists(SendThread.PoolFilePath))
                {
                    if (MppApiEnvironment.MppApi_GetReserachUsageSituationFlg())
                    {
                        // Each line of the file is one payload, matching the one-line JSON that
                        // AddPayload builds.
                        foreach (string payload in File.ReadAllLines(SendThread.PoolFilePath))
                        {
                            sendThread.SetItemAtPayloadPool(payload);
                        }
                    }
                    File.Delete(SendThread.PoolFilePath);
                }
            }
            catch
            {
                //読めなくても気にしない
            }
        }

        /// <summary>
        /// Both overloads pass the value as object, which the serializer writes using its runtime
        /// type: a long becomes a JSON number and a string becomes a JSON string.
        /// </summary>
        public void SendDataToGA4_event(string name, string value)
        {
            AddPayload(name, value);
        }

        public void SendDataToGA4_event(string name, long value)
        {
            AddPayload(name, value);
        }

        public void SendDataToGA4_screen(string name)
        {
            // A screen view is sent as a screen_view event whose value is the screen name.
            AddPayload(SCREEN_VIEW, name);
        }

        /// <summary>
        /// 1イベントを1行のJSONペイロードにして送信待ちに追加する。
        /// </summary>
        private void AddPayload(string name, object value)
        {
            // 利用状況調査に協力しない設定の間は何も送らない。
            if (!MppApiEnvironment.MppApi_GetReserachUsageSituationFlg())
            {
                return;
            }
            // Produces {client_id, events:[{name, params:{value, total_operate_number}}]}; @params
            // escapes the keyword so the JSON key is params. For example, ("play_controlui",
            // "execution") with a count of 3 gives one line with value "execution" and
            // total_operate_number 3.
            string payload = JsonSerializer.Serialize(new
            {
                client_id = clientId,
                events = new[]
                {
                    new { name = name, @params = new { value = value, total_operate_number = totalOperateNumber } }
                }
            });
            sendThread.AddPayload(payload);
        }

        /// <summary>
        /// セッション時間(秒)
        /// </summary>
        public long GetSessionTime()
        {
            // Whole seconds since start or the last reset, with the fraction truncated; for
            // example, 59.9 s gives 59.
            return (long)sessionTime.Elapsed.TotalSeconds;
        }

        public void ResetSessionTime()
        {
            sessionTime.Restart();
        }

        public long getSendSuccessCount()
        {
            return sendThread.getSendSuccessCount();
        }

        /// <summary>
        /// 終了時：送れていないデータをプールファイルに保存する。
        /// </summary>
        public void CreatePoolPayLoadData()
        {
            // Delegates to the thread; the next run's constructor reads back what this writes.
            sendThread.CreatePoolPayLoadJSONFile();
        }

        /// <summary>
        /// 総操作回数を加算する。以降のペイロードに載せる。
        /// </summary>
        public void IncrementTotalOperateNumber()
        {
            totalOperateNumber++;
        }

        /// <summary>
        /// 新たに接続したプロジェクターの探索方法を送信する。
        /// </summary>
        public void SetConnectProjectorSearchType(ObservableCollection<ProjectorInfo> pjInfos)
        {
            List<ProjectorInfo> connectProjectors = new List<ProjectorInfo>();
            // Mirror rows are skipped, so a projector with mirrors is reported once.
            foreach (ProjectorInfo info in pjInfos)
            {
                // ミラー情報の行は親と同じプロジェクターなので数えない。
                if (info.IsMirrorInfo)
                {
                    continue;
                }
                // Checked against the list saved by the previous call, so only projectors that
                // were absent from it are reported.
                if (!sentConnectProjectors.Contains(info))
                {
                    SendDataToGA4_event(CONNECT_PROJECTOR_SEARCHTYPE, info.SearchType);
                }
                // Every non-mirror row is kept, whether reported now or earlier. For example,
                // lists [A] then [A,B] report A and then only B, while [B] then [A,B] reports A
                // again.
                connectProjectors.Add(info);
            }
            // 切断したプロジェクターは、再接続時に再度送信する。
            sentConnectProjectors = connectProjectors;
        }
    }
}
