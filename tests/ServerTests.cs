/*
 * Each test starts its own server process under Mono, waits for it to print that it is running,
 * then connects one or two clients through the configured endpoint and checks the service's
 * replies, the ticks that reach the callback, or lines the server prints. Tests run one at a time,
 * so each server has its port to itself. The using blocks dispose in reverse order: clients are
 * aborted first, then the server is killed if it still runs.
 */
using System.Linq;
using System.Net;
using WFCTickerWindow.CMarketDataProxy;
using Xunit;

namespace MarketDataTests
{
    public class ServerTests
    {
        [Fact]
        public void Start_PublishesMetadataOverHttp()
        {
            using (new ServerProcess())
            using (WebClient pWebClient = new WebClient())
            {
                // The server must also serve its service description over HTTP on port 8081,
                // beside the channel the clients use.
                string sWsdl = pWebClient.DownloadString("http://localhost:8081/MarketData?wsdl");

                Assert.Contains("definitions", sWsdl);
                Assert.Contains("SubscribeRT", sWsdl);
            }
        }

        [Fact]
        public void GetSymbolList_ReturnsSortedSymbols()
        {
            using (new ServerProcess())
            using (TickClient pClient = new TickClient())
            {
                // The symbols are compared in order, so the server must return them sorted.
                Assert.Equal(new[] { "A", "C", "DELL", "POT" }, pClient.m_pMarketDataClient.GetSymbolList());
            }
        }

        [Fact]
        public void GetDataSourceList_ReturnsVendors()
        {
            using (new ServerProcess())
            using (TickClient pClient = new TickClient())
            {
                // Order counts here too: Reuters first, then Bloomberg.
                Assert.Equal(new object[] { "Reuters", "Bloomberg" }, pClient.m_pMarketDataClient.GetDataSourceList());
            }
        }

        [Fact]
        public void GetFieldList_ReturnsFieldNames()
        {
            using (new ServerProcess())
            using (TickClient pClient = new TickClient())
            {
                // The test sorts the field names itself, so the server may return them in any
                // order.
                Assert.Equal(new[] { "Price.Ask", "Price.Bid", "Price.Last" }, pClient.m_pMarketDataClient.GetFieldList().OrderBy(s => s));
            }
        }

        [Fact]
        public void SubscribeRT_BringsTicksForThatItemOnly()
        {
            using (new ServerProcess())
            using (TickClient pClient = new TickClient())
            {
                pClient.Subscribe("DELL", "Reuters", "Price.Bid");

                // Waits at least one second and, beyond that, until a DELL tick has come, for 20 s
                // at the most.
                var pTicks = pClient.Collect(1000, "DELL");

                Assert.NotEmpty(pTicks);
                Assert.All(pTicks, t =>
                {
                    Assert.Equal("DELL", t.m_sSymbol);
                    // Reuters is expected as 0 and Price.Bid as 100; the test below expects
                    // Bloomberg as 1 and Price.Ask as 101.
                    Assert.Equal(0, t.m_iDataSource);
                    Assert.Equal(100, t.m_iDataFieldDefId);
                    Assert.NotEmpty(t.m_sHopDiagMsgs);
                });
            }
        }

        [Fact]
        public void SubscribeRT_UnknownSourceOrField_IsDroppedAndServiceGoesOn()
        {
            using (ServerProcess pServer = new ServerProcess())
            using (TickClient pClient = new TickClient())
            {
                pClient.Subscribe("DELL", "Nasdaq", "Price.Bid");
                pClient.Subscribe("DELL", "Bloomberg", "Price.Open");

                // Each rejected subscription shows only in the server's output; the text is
                // matched exactly as the server prints it.
                Assert.True(pServer.WaitForOutput("Invalid Data source: Nasdaq", 5000), pServer.Output);
                Assert.True(pServer.WaitForOutput("Invalid field Name: Price.Open", 5000), pServer.Output);
                // Two quiet seconds show that neither rejected request was subscribed.
                Assert.Empty(pClient.Collect(2000, null));

                pClient.Subscribe("POT", "Bloomberg", "Price.Ask");
                // A valid request after the rejected ones must still bring ticks, so the service
                // kept running.
                Assert.Contains(pClient.Collect(0, "POT"), t => t.m_iDataSource == 1 && t.m_iDataFieldDefId == 101);
            }
        }

        [Fact]
        public void UnsubscribeRT_StopsThatItemWhileTheOtherTicks()
        {
            using (ServerProcess pServer = new ServerProcess())
            using (TickClient pClient = new TickClient())
            {
                pClient.Subscribe("DELL", "Reuters", "Price.Bid");
                pClient.Subscribe("POT", "Reuters", "Price.Bid");
                // Waiting for a tick of each item makes sure both subscriptions are live before
                // one is removed.
                pClient.Collect(0, "DELL");
                pClient.Collect(0, "POT");

                pClient.Unsubscribe("DELL", "Reuters", "Price.Bid");

                Assert.True(pServer.WaitForOutput("Unubscribing (1) -DELL-", 5000), pServer.Output);
                // Drains ticks already sent before the unsubscribe took effect, so the next
                // collection sees only later ticks.
                pClient.Collect(500, null);
                var pTicks = pClient.Collect(2000, "POT");
                Assert.Contains(pTicks, t => t.m_sSymbol == "POT");
                Assert.DoesNotContain(pTicks, t => t.m_sSymbol == "DELL");
            }
        }

        [Fact]
        public void UnsubscribeRT_OtherClientOnTheItemKeepsItsTicks()
        {
            using (ServerProcess pServer = new ServerProcess())
            using (TickClient pLeaving = new TickClient())
            using (TickClient pStaying = new TickClient())
            {
                pLeaving.Subscribe("DELL", "Reuters", "Price.Bid");
                pStaying.Subscribe("DELL", "Reuters", "Price.Bid");
                pLeaving.Collect(0, "DELL");
                pStaying.Collect(0, "DELL");

                pLeaving.Unsubscribe("DELL", "Reuters", "Price.Bid");
                // Drains in-flight ticks, as above.
                pLeaving.Collect(1000, null);

                Assert.Empty(pLeaving.Collect(2000, null));
                Assert.NotEmpty(pStaying.Collect(0, "DELL"));
                // While another client still holds the item, the server must not unsubscribe it.
                Assert.DoesNotContain("Unubscribing", pServer.Output);
            }
        }

        [Fact]
        public void VanishedClient_IsDroppedAndItsItemUnsubscribed()
        {
            using (ServerProcess pServer = new ServerProcess())
            using (TickClient pClient = new TickClient())
            {
                pClient.Subscribe("DELL", "Reuters", "Price.Bid");
                pClient.Collect(0, "DELL");

                // Abort drops the channel without telling the server, which must notice the lost
                // client itself within 15 s.
                pClient.m_pMarketDataClient.Abort();

                Assert.True(pServer.WaitForOutput("Unubscribing (0) -DELL-", 15000), pServer.Output);
            }
        }

        [Fact]
        public void Stop_ALineOnStandardInputEndsTheProgram()
        {
            using (ServerProcess pServer = new ServerProcess())
            {
                // Stop writes one line to standard input; the program must exit with 0 after
                // ending its queue thread.
                Assert.Equal(0, pServer.Stop());
                Assert.Contains("Terminating CDataSourceListener::QueueProcessor() thread", pServer.Output);
            }
        }
    }
}
