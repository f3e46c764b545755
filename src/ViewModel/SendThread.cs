/*
 * Queues analytics payloads and posts them one at a time as JSON to the analytics collect
 * endpoint, driven by a timer that re-arms itself. New payloads go to a waiting list. A payload
 * that fails to send moves to a pool list, and the pool is retried only when nothing is waiting.
 * Run starts the timer and TimerTrigger sends one payload per tick. CreatePoolPayLoadJSONFile
 * stops the ticks, makes one last pass over the waiting list and writes the pool to a file, one
 * payload per line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Text;
using System.Threading;

namespace PELNETO.ViewModel
{
  public class SendThread
  {
    /// <summary>
    /// Upper bound on the pool entries written to the file, and only the newest are kept: a pool of
    /// 1500 gives a start index of 476 and writes indices 476 to 1499.
    /// </summary>
    private const int MAX_PAYLOADDATA = 1024;
    /// <summary>
    /// Once CreatePoolPayLoadJSONFile sets this, the next tick returns without re-arming the timer,
    /// so ticking stops for good; nothing clears it again.
    /// </summary>
    private bool timerEndFlag = false;

    /// <summary>
    /// Payloads not tried yet, sent head first.
    /// </summary>
    private List<String> Waiting_payLoadData = new List<string>();
    /// <summary>
    /// Payloads whose send failed. They are retried one per tick only while the waiting list is
    /// empty, and they are written to the file by CreatePoolPayLoadJSONFile.
    /// </summary>
    private List<String> Pool_payLoadData = new List<string>();
    /// <summary>
    /// Payloads are added from the application thread and removed on the timer's thread, so every
    /// change to either list takes this lock. A tick and the exit flush never overlap, as both
    /// methods are synchronized.
    /// </summary>
    private readonly object payLoadLock = new object();

    Encoding encode = Encoding.GetEncoding("UTF-8");

    //総送信回数を加算する。
    long sendSuccessCount = 0;
    /// <summary>
    /// Counts every successful post made by send, from timer ticks and from the final pass alike.
    /// </summary>
    public long getSendSuccessCount()
    {
      return sendSuccessCount;
    }

    public void AddPayload(string payload)
    {
      lock (payLoadLock)
      {
        Waiting_payLoadData.Add(payload);
      }
    }
    public void SetItemAtPayloadPool(string payload)
    {
      lock (payLoadLock)
      {
        Pool_payLoadData.Add(payload);
      }
    }
    /// <summary>
    /// Returns the pool list object itself rather than a copy, so it reflects later adds and
    /// removals.
    /// </summary>
    public List<String> GetPayloadPool()
    {
      return Pool_payLoadData;
    }
    private void RemoveItemAtPayloadPool(string payload)
    {
      lock (payLoadLock)
      {
        Pool_payLoadData.Remove(payload);
      }
    }
    private void RemoveItemAtWaiting_payLoadData(string payload)
    {
      lock (payLoadLock)
      {
        Waiting_payLoadData.Remove(payload);
      }
    }

    //送れなかった分をプールするJSONファイル＆履歴的にためておくJSONファイル
    public static string PoolFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "IXVOMEX MIVOLIX CORPORATION\\EasyMP Multi PC Projection\\PoolPayLoadDataForGA.json");

    /// <summary>
    /// Synchronized on the instance, so it waits for a running tick to finish before it sets the
    /// flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void CreatePoolPayLoadJSONFile()
    {
      // Set first, so a tick queued behind this call returns at once and does not re-arm the
      // timer.
      timerEndFlag = true;

      //終了時にまだPostしていないデータをすべて送信を試す。
      if (0 != Waiting_payLoadData.Count)
      {
        int initialWaitingCount = Waiting_payLoadData.Count;
        // Bounded by the starting count and always takes the head, because each success removes
        // that head. The first failure ends the loop and leaves that payload and all after it in
        // the waiting list.
        for (int i = 0; i < initialWaitingCount; i++)
        {
          
          string payload = Waiting_payLoadData.First();
          bool ret = send(payload);
          if (!ret)
          {
            break;
          }
          RemoveItemAtWaiting_payLoadData(payload);
        }
        lock (payLoadLock)
        {
          // Whatever is still waiting, from the first failed payload on, is appended after the
          // existing pool, so older failures come first in the file.
          Pool_payLoadData.AddRange(Waiting_payLoadData);   //終了時にJSONファイル作成するので、WaitingリストをすべてPollに送っても良い。
        }
      }

      // With an empty pool the method returns before opening the file, so a file from an earlier
      // run is neither overwritten nor removed.
      if (Pool_payLoadData.Count == 0)
      {
        return;
      }

      // The file is replaced, not appended to, and any I/O error is swallowed, so a failed write
      // loses the pool.
      try
      {
        using StreamWriter streamWriter = new StreamWriter(PoolFilePath, false, encode);                           //JSONファイルに保存するデータ
        int startIndex = 0;
        if (Pool_payLoadData.Count > MAX_PAYLOADDATA)
        {
          startIndex = Pool_payLoadData.Count - MAX_PAYLOADDATA;
        }
        for (int i = startIndex; i < Pool_payLoadData.Count; i++)
        {
          streamWriter.WriteLine(Pool_payLoadData[i]);
        }
        streamWriter.Close();
      }
      catch
      {
        //JSON作れなくても気にしない
      }
    }

    /// <summary>
    /// Due time 0 with an Infinite period gives a one-shot timer that fires at once. Each
    /// TimerTrigger re-arms it, so ticks never overlap.
    /// </summary>
    public void Run()
    {
      Timer t = new Timer(TimerTrigger);
      t.Change(0, Timeout.Infinite);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void TimerTrigger(object o)
    {
      if (timerEndFlag)
      {
        return;
      }

      bool isSendSuccess = false;

      int interval;
      //送信は１つづつ行う
      if (0 < Waiting_payLoadData.Count)
      {
        // Only the head of the waiting list is sent. If the send fails the payload moves to the
        // pool, and either way it leaves the waiting list, so one failure never holds back newer
        // payloads.
        string payload = Waiting_payLoadData.First();
        if (send(payload))
        {
          //送信成功
          isSendSuccess = true;
        }
        else
        {
          //送信できなかったものは矯正的に送信保留リストへ
          SetItemAtPayloadPool(payload);
        }
        RemoveItemAtWaiting_payLoadData(payload);
      }
      else if (0 < Pool_payLoadData.Count)
      {
        // A pool payload is removed only on success, so one that keeps failing stays at the head
        // and is retried about once a second.
        string payload = Pool_payLoadData.First();
        if (send(payload))
        {
          //送信成功
          isSendSuccess = true;
          RemoveItemAtPayloadPool(payload);
        }
      }

      // Default delay before the next tick, used when nothing was sent or nothing is left to send.
      interval = 1 * 1000;
      if (isSendSuccess)
      {
        if (0 < Waiting_payLoadData.Count || 0 < Pool_payLoadData.Count)
        {
          //成功している場合は,送信使用数を少なくするために
          //もし送るものがまだあれば50msの短い周期で送ってみる。
          interval = 50;
        }
      }

      ((Timer)o).Change(interval, Timeout.Infinite);
    }


    /// <summary>
    /// Proxy settings are read once per process and cached in these static fields, which all
    /// instances share; nothing resets IsCheckProxySetting, so later changes are not picked up.
    /// </summary>
    private static bool IsCheckProxySetting = false;
    private static bool IsProxySetting = false;
    private static string ProxyName = "";
    private static int ProxyPort = 0;
    private static string ProxyUserName = "";
    private static string ProxyPassword = "";

    /// <summary>
    /// Returns true only when the post completes with a success status. It blocks the calling
    /// thread on the result, so both the timer thread and the final pass wait on the network.
    /// </summary>
    private bool send(string payLoad)
    {
      //送信先の設定 measurement_id = GoogleAnalytics4のコード
      //api_secret
      //GoogleAnalytics4の設定の[管理]、[データストリーム]、[項目]、[Measurement Protocol API シークレット]で作成


      //送信フォーマット：https://developers.google.com/analytics/devguides/collection/protocol/ga4/sending-events?hl=ja&client_type=gtag
      try
      {
        using HttpClientHandler clientHandler = new HttpClientHandler();
        if (!IsCheckProxySetting)
        {
          //プロキシ情報を取得：プロキシ有効/無効の判定。クレデンシャル情報が空の場合もあるので、プロキシ有効/無効の判定は、プロキシ情報が入ってるか。
          IsProxySetting = Model.MppApi.MppApi_IsProxySetting();
          ProxyName = Model.MppApi.MppApi_GetProxy();
          ProxyPort = Model.MppApi.MppApi_GetProxyPort();
          ProxyUserName = Model.MppApi.MppApi_GetProxyUserName();
          ProxyPassword = Model.MppApi.MppApi_GetProxyPassword();
          IsCheckProxySetting = true;
        }

        if (true == IsProxySetting)
        {
          WebProxy proxyVar = new WebProxy(ProxyName, ProxyPort);
          // The user name and password are the proxy's, so they go with the proxy.
          proxyVar.Credentials = new NetworkCredential(ProxyUserName, ProxyPassword);
          clientHandler.Proxy = proxyVar;
          clientHandler.UseProxy = true;
        }

        using HttpClient client = new HttpClient(clientHandler);
        string postUrl = "";
        // The test server flag only chooses between two query strings for the same collect
        // endpoint.
        if (true == Model.MppApi.MppApi_GetUseTestServerFlg())
        {
          postUrl = "https://www.google-analytics.com/mp/collect?api_secret=TEST_API_SECRET_PLACEHOLDER&measurement_id=TEST_MEASUREMENT_ID_PLACEHOLDER";
        }
        else
        {
          postUrl = "https://www.google-analytics.com/mp/collect?api_secret=API_SECRET_PLACEHOLDER&measurement_id=MEASUREMENT_ID_PLACEHOLDER";
        }
        using HttpContent contentData = new StringContent(payLoad, Encoding.UTF8, @"application/json");
        // A 3 second timeout bounds each attempt, and with it how long a tick or the final pass
        // can block.
        client.Timeout = TimeSpan.FromMilliseconds(3000);

        using var result = client.PostAsync(postUrl, contentData).Result;
        // An error status from the server is a failed send too, so the payload is kept.
        if (!result.IsSuccessStatusCode)
        {
          return false;
        }
      }
      catch (System.Exception)
      {
        // Any exception, including a timeout or proxy failure, counts as a failed send.
        return false;
      }

      // Reached only when no exception was thrown and the status was a success.
      sendSuccessCount++;
      return true;
    }
  }
}
