/*
 * Checks SendDataToGA, which turns screen and event calls into one-line JSON payloads, posts them,
 * and when CreatePoolPayLoadData is called writes whatever is still pending to the pool file, one
 * payload per line. A new instance takes back a pool file left by an earlier instance, deleting
 * it, and keeps its lines only when the research-usage flag is set. Each test's constructor
 * deletes the pool file and sets the flag, and Dispose deletes the file and clears the flag, so
 * tests that need no consent clear the flag themselves.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using PELNETO.Model.Core;
using PELNETO.ViewModel;
using Xunit;

namespace PELNETO.Tests
{
    /// <summary>
    /// Belongs to the Engine collection because consent is read from the engine's environment flag.
    /// </summary>
    [Collection("Engine")]
    public class SendDataTests : IDisposable
    {
        /// <summary>
        /// No test posts anywhere: every post goes through a proxy on a closed loopback port and
        /// fails, and the pool file is a temp file, for the whole test run.
        /// </summary>
        [ModuleInitializer]
        internal static void NoNetwork()
        {
            // A module initializer runs when the test assembly loads, before any test constructor.
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1");
            // The process id in the file name keeps runs in separate processes from sharing a pool
            // file.
            SendThread.PoolFilePath = Path.Combine(Path.GetTempPath(), "PELNETO.Tests." + Environment.ProcessId + ".PoolPayLoadDataForGA.json");
        }

        public SendDataTests()
        {
            // File.Delete does not throw when the file is absent, so this also works on a first
            // run.
            File.Delete(SendThread.PoolFilePath);
            MppApiEnvironment.MppApi_SetReserachUsageSituationFlg(true, false);
        }

        public void Dispose()
        {
            File.Delete(SendThread.PoolFilePath);
            MppApiEnvironment.MppApi_SetReserachUsageSituationFlg(false, false);
        }

        private static JsonElement Event(string line)
        {
            // Each pooled line is one payload, and its events array holds the event at index 0.
            return JsonDocument.Parse(line).RootElement.GetProperty("events")[0];
        }

        [Fact]
        public void EventBecomesOneLinePayloadPooledAtExit()
        {
            var ga = new SendDataToGA();
            // Incrementing before the event makes total_operate_number 1 in that event's params.
            ga.IncrementTotalOperateNumber();
            ga.SendDataToGA4_event(ga.UPDATE_THUMBNAIL, ga.EXECUTION);

            // App.Application_Exit
            ga.SendDataToGA4_event(ga.SESSIONTIME, ga.GetSessionTime());
            ga.ResetSessionTime();
            ga.SendDataToGA4_event(ga.GA_SEND_SUCCESS, ga.getSendSuccessCount());
            // The three events become three lines, in the order they were sent: update_thumbnail,
            // sessiontime and the send-success count.
            ga.CreatePoolPayLoadData();

            string[] lines = File.ReadAllLines(SendThread.PoolFilePath);
            Assert.Equal(3, lines.Length);
            Assert.False(string.IsNullOrEmpty(JsonDocument.Parse(lines[0]).RootElement.GetProperty("client_id").GetString()));
            Assert.Equal("update_thumbnail", Event(lines[0]).GetProperty("name").GetString());
            Assert.Equal("execution", Event(lines[0]).GetProperty("params").GetProperty("value").GetString());
            Assert.Equal(1, Event(lines[0]).GetProperty("params").GetProperty("total_operate_number").GetInt64());
            Assert.Equal("sessiontime", Event(lines[1]).GetProperty("name").GetString());
            // The post failed, so no send is counted.
            Assert.Equal(0, Event(lines[2]).GetProperty("params").GetProperty("value").GetInt64());
        }

        [Fact]
        public void PoolOfEarlierRunIsTakenBackByNextInstance()
        {
            var first = new SendDataToGA();
            first.SendDataToGA4_screen(first.SCREEN_OPTION);
            first.SendDataToGA4_event(first.CLOSE_THUMBNAIL, first.EXECUTION);
            first.CreatePoolPayLoadData();
            string[] pooled = File.ReadAllLines(SendThread.PoolFilePath);

            // Constructing the second instance takes the pool file at once, and its own pool then
            // writes the same lines back unchanged.
            var next = new SendDataToGA();
            Assert.False(File.Exists(SendThread.PoolFilePath));
            next.CreatePoolPayLoadData();
            Assert.Equal(pooled, File.ReadAllLines(SendThread.PoolFilePath));
            // The screen call is pooled as an event whose value is the screen name, here "option".
            Assert.Equal("option", Event(pooled[0]).GetProperty("params").GetProperty("value").GetString());
        }

        [Fact]
        public void PoolOfEarlierRunIsDroppedUnsentWithoutConsent()
        {
            var first = new SendDataToGA();
            first.SendDataToGA4_screen(first.SCREEN_OPTION);
            first.CreatePoolPayLoadData();
            Assert.True(File.Exists(SendThread.PoolFilePath));

            // With consent cleared before the second instance, the earlier pool is deleted and
            // none of it is written again.
            MppApiEnvironment.MppApi_SetReserachUsageSituationFlg(false, false);
            var next = new SendDataToGA();
            Assert.False(File.Exists(SendThread.PoolFilePath));
            next.CreatePoolPayLoadData();
            Assert.False(File.Exists(SendThread.PoolFilePath));
        }

        [Fact]
        public void NothingIsQueuedWithoutConsent()
        {
            // Without consent, the screen and event calls leave nothing to pool, so no file is
            // created.
            MppApiEnvironment.MppApi_SetReserachUsageSituationFlg(false, false);
            var ga = new SendDataToGA();
            ga.SendDataToGA4_screen(ga.SCREEN_THUMBNAIL);
            ga.SendDataToGA4_event(ga.SESSIONTIME, 5);
            ga.CreatePoolPayLoadData();
            Assert.False(File.Exists(SendThread.PoolFilePath));
        }

        [Fact]
        public void SessionTimeResets()
        {
            var ga = new SendDataToGA();
            // Sleeps just past one second, so the session time reads at least 1 before the reset
            // brings it back to 0.
            Thread.Sleep(1100);
            Assert.True(ga.GetSessionTime() >= 1);
            ga.ResetSessionTime();
            Assert.Equal(0, ga.GetSessionTime());
        }

        [Fact]
        public void SearchTypeIsSentOnlyForNewlyConnectedProjectors()
        {
            var ga = new SendDataToGA();
            var a = new ProjectorInfo();
            a.SetSearchType(2);
            var b = new ProjectorInfo();
            b.SetSearchType(3);
            var list = new ObservableCollection<ProjectorInfo> { a };
            // Each call sends the search type of every projector the previous call did not see:
            // first a (2), then b (3), and a again (2) once it was removed and added back.
            ga.SetConnectProjectorSearchType(list);
            list.Add(b);
            ga.SetConnectProjectorSearchType(list);
            list.Remove(a);
            ga.SetConnectProjectorSearchType(list);
            list.Add(a);
            ga.SetConnectProjectorSearchType(list);
            ga.CreatePoolPayLoadData();

            string[] lines = File.ReadAllLines(SendThread.PoolFilePath);
            Assert.Equal(new long[] { 2, 3, 2 }, Array.ConvertAll(lines, l => Event(l).GetProperty("params").GetProperty("value").GetInt64()));
        }
    }
}
