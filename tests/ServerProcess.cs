using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading;
using WFCTickerWindow.CMarketDataProxy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MarketDataTests
{
    /// <summary>
    /// Runs the server program as its user does, under Mono with standard input kept open.
    /// </summary>
    sealed class ServerProcess : IDisposable
    {
        readonly Process m_Process;
        readonly StringBuilder m_Output = new StringBuilder();

        public ServerProcess()
        {
            m_Process = new Process();
            m_Process.StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WCFMarketDataServer.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            m_Process.OutputDataReceived += (s, e) => { lock (m_Output) { m_Output.AppendLine(e.Data); } };
            m_Process.Start();
            m_Process.BeginOutputReadLine();

            Assert.True(WaitForOutput("*** Service running", 30000), "Server did not start:\n" + Output);
        }

        public string Output
        {
            get { lock (m_Output) { return m_Output.ToString(); } }
        }

        public bool WaitForOutput(string sText, int iTimeoutMs)
        {
            Stopwatch pWatch = Stopwatch.StartNew();

            while (!Output.Contains(sText))
            {
                if (pWatch.ElapsedMilliseconds > iTimeoutMs)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Sends the line that ends the program and returns its exit code.
        /// </summary>
        public int Stop()
        {
            m_Process.StandardInput.WriteLine();
            Assert.True(m_Process.WaitForExit(30000), "Server did not exit:\n" + Output);
            // Without a timeout, this also waits until the redirected output has been read to its end.
            m_Process.WaitForExit();
            return m_Process.ExitCode;
        }

        public void Dispose()
        {
            if (!m_Process.HasExited)
            {
                m_Process.Kill();
                m_Process.WaitForExit();
            }
        }
    }

    /// <summary>
    /// Under Mono, ChannelFactory resolves the configured contract name by scanning the types of
    /// every loaded assembly, and WFCTickerWindow.exe's WPF types cannot load here; this assembly is
    /// scanned first and answers the name. On .NET Framework the name is only matched, not resolved.
    /// </summary>
    [ServiceContract(ConfigurationName = "CMarketDataProxy.IMarketData")]
    interface IMarketDataConfigurationName : IMarketData { }

    /// <summary>
    /// A client as the window makes it, from the endpoint in the configuration file, with a callback
    /// that collects the ticks it receives.
    /// </summary>
    sealed class TickClient : IMarketDataCallback, IDisposable
    {
        public readonly BlockingCollection<TickUpdate> m_Ticks = new BlockingCollection<TickUpdate>();
        public readonly MarketDataClient m_pMarketDataClient;

        public TickClient()
        {
            m_pMarketDataClient = new MarketDataClient(new InstanceContext(this));
            m_pMarketDataClient.Open();
        }

        public static CGenericMsg Msg(eMsgType iMsgType, string sSymbol, string sDataSource, string sField)
        {
            CGenericMsg pMsg = new CGenericMsg();
            pMsg.m_iMsgType = iMsgType;
            pMsg.m_ValueTable = new Dictionary<String, Object>();
            pMsg.m_ValueTable.Add("symbol", sSymbol);
            pMsg.m_ValueTable.Add("routeid", 1000001);
            pMsg.m_ValueTable.Add("source", sDataSource);
            pMsg.m_ValueTable.Add("fieldname", sField);
            return pMsg;
        }

        public void Subscribe(string sSymbol, string sDataSource, string sField)
        {
            m_pMarketDataClient.SubscribeRT(Msg(eMsgType.eSubcribe, sSymbol, sDataSource, sField));
        }

        public void Unsubscribe(string sSymbol, string sDataSource, string sField)
        {
            m_pMarketDataClient.UnsubscribeRT(Msg(eMsgType.eUnsubscribe, sSymbol, sDataSource, sField));
        }

        /// <summary>
        /// Collects ticks for at least iMinMs and, where sUntilSymbol is given, until a tick for that
        /// symbol arrived, for 20 s at the most.
        /// </summary>
        public List<TickUpdate> Collect(int iMinMs, string sUntilSymbol)
        {
            List<TickUpdate> pTicks = new List<TickUpdate>();
            Stopwatch pWatch = Stopwatch.StartNew();
            TickUpdate pTick;

            while (pWatch.ElapsedMilliseconds < iMinMs || (sUntilSymbol != null && !pTicks.Exists(t => t.m_sSymbol == sUntilSymbol)))
            {
                if (pWatch.ElapsedMilliseconds > 20000)
                {
                    break;
                }
                if (m_Ticks.TryTake(out pTick, 50))
                {
                    pTicks.Add(pTick);
                }
            }
            return pTicks;
        }

        public void SendTickUpdate(TickUpdate pTickUpdate)
        {
            m_Ticks.Add(pTickUpdate);
        }

        public IAsyncResult BeginSendTickUpdate(TickUpdate pTickUpdate, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public void EndSendTickUpdate(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Abort, since under Mono Close may never return while callbacks arrive.
        /// </summary>
        public void Dispose()
        {
            m_pMarketDataClient.Abort();
        }
    }
}
