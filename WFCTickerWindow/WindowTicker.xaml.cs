/*
 * Connects a duplex WCF market-data client and keeps one real-time subscription in step with three
 * combo boxes for symbol, data source and field. A connect click replaces any earlier client,
 * opens a new one whose callback is a CCallBack built with this window, fills the combos from the
 * service while m_bConnecting is set, then subscribes once. After that, each user selection change
 * unsubscribes the previous triple and subscribes the new one. Log keeps a short, newest-first
 * list of timestamped messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using System.ServiceModel;

using WFCTickerWindow.CMarketDataProxy;

namespace WFCTickerWindow
{
    /// <summary>
    /// Interaction logic for WindowTicker.xaml
    /// </summary>
    public partial class WindowTicker : Window
    {
        /// <summary>
        /// cRoutingBid is sent as the routeid in both the subscribe and unsubscribe messages, so
        /// the two requests for a triple carry the same route.
        /// </summary>
        private const int cRoutingBid = 1000001;
        private const int cRoutingAsk = 1000002;
        private const int cRoutingLast = 1000003;

        MarketDataClient m_pMarketDataClient;
        
        public WindowTicker()
        {
            InitializeComponent();
        }

        private void Log(Exception ex)
        {
            // Only the exception message is logged, not its type or stack trace.
            Log(String.Format("ERROR: {0}", ex.Message));
        }

        public void Log( string sMsg )
        {
            // Once the count passes 25, the oldest entry at the bottom is dropped before
            // inserting. With 26 items, one is removed and one added, so the list never grows past
            // 26.
            if (ctrlLstLog.Items.Count > 25) {
                ctrlLstLog.Items.RemoveAt(ctrlLstLog.Items.Count - 1);
            }
            ctrlLstLog.Items.Insert(0, String.Format("{0} - {1}", DateTime.Now.ToString("HH:mm:ss"), sMsg));
        }

        private void ctrlBtnConnect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The old client is closed in its own try block, so a failure to close is logged
                // and a new connection is still attempted. A client that never opened or has
                // faulted cannot be closed, so it is aborted to release its channel.
                if ((m_pMarketDataClient != null) && (m_pMarketDataClient.State == CommunicationState.Opened))
                {
                    Log("Closing connection...");
                    m_pMarketDataClient.Close();
                }
                else if (m_pMarketDataClient != null)
                {
                    m_pMarketDataClient.Abort();
                }
            }
            catch (Exception ex)
            {
                Log(ex);
            }

            try
            {
                // A new callback context is built for each connection, so service calls to the
                // callback reach an object tied to the current client.
                InstanceContext pInstanceContext = new InstanceContext(new CCallBack(this));

                m_pMarketDataClient = new MarketDataClient(pInstanceContext);
                Log(String.Format("Connecting to WCF Service at {0}...", m_pMarketDataClient.Endpoint.Address));
                // If Open throws, the catch below logs it and the field still holds the unopened
                // client, which the next click aborts.
                m_pMarketDataClient.Open();

                if (m_pMarketDataClient.State == CommunicationState.Opened)
                {
                    // Setting SelectedIndex raises SelectionChanged, so the flag stops those
                    // handlers from subscribing. If any list call throws, the flag stays true and
                    // selection changes do nothing until a later connect succeeds.
                    m_bConnecting = true;

                    ctrlCboSymbol.ItemsSource = m_pMarketDataClient.GetSymbolList();
                    ctrlCboSymbol.SelectedIndex = 0;

                    ctrlCboDataSource.ItemsSource = m_pMarketDataClient.GetDataSourceList();
                    ctrlCboDataSource.SelectedIndex = 0;
                    
                    ctrlCboFieldList.ItemsSource = m_pMarketDataClient.GetFieldList();
                    ctrlCboFieldList.SelectedIndex = 0;

                    m_bConnecting = false;
                    // Subscribes once, after all three combos have a selection.
                    ChangeSubscribtion();
                }
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        // Only want to change the subscription based on user input (not automatic index population when connecting).
        private bool m_bConnecting = true;

        /// <summary>
        /// All three selection handlers share this guard and route to the same method.
        /// </summary>
        private void ctrlCboSymbol_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!m_bConnecting) {
                ChangeSubscribtion();
            }
        }

        private void ctrlCboDataSource_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!m_bConnecting) {
                ChangeSubscribtion();
            }
        }

        private void ctrlCboFieldList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!m_bConnecting) {
                ChangeSubscribtion();
            }
        }
        
        // Always unsubscribe from the previous symbol/datasource/field when we change, then subscribe to the new one.
        private string m_sPrevSymbol = "";
        private string m_sPrevDatSource = "";
        private string m_sPrevField = "";
        
        /// <summary>
        /// An empty m_sPrevSymbol means nothing is subscribed yet, so the first call only
        /// subscribes. The unsubscribe must go out before the stored values are overwritten. Any
        /// failure is caught and logged with the method name.
        /// </summary>
        private void ChangeSubscribtion()
        {
            try
            {
                CGenericMsg pMsg;

                if (m_sPrevSymbol.Length > 0)
                {
                    pMsg = new CGenericMsg();
                    pMsg.m_iMsgType = eMsgType.eUnsubscribe;
                    pMsg.m_ValueTable = new Dictionary<String, Object>();
                    pMsg.m_ValueTable.Add("symbol", m_sPrevSymbol);
                    pMsg.m_ValueTable.Add("routeid", cRoutingBid);
                    pMsg.m_ValueTable.Add("source", m_sPrevDatSource);
                    pMsg.m_ValueTable.Add("fieldname", m_sPrevField);

                    m_pMarketDataClient.UnsubscribeRT(pMsg);
                }

                // Storing the new triple makes it the one the next change unsubscribes. For
                // example, with symbol A, source S and field F active, picking symbol B
                // unsubscribes A/S/F and then subscribes B/S/F.
                m_sPrevSymbol = ctrlCboSymbol.SelectedValue.ToString();
                m_sPrevDatSource = ctrlCboDataSource.SelectedValue.ToString();
                m_sPrevField = ctrlCboFieldList.SelectedValue.ToString();

                pMsg = new CGenericMsg();
                pMsg.m_iMsgType = eMsgType.eSubcribe;
                pMsg.m_ValueTable = new Dictionary<String, Object>();
                pMsg.m_ValueTable.Add("symbol", m_sPrevSymbol);
                pMsg.m_ValueTable.Add("routeid", cRoutingBid);
                pMsg.m_ValueTable.Add("source", m_sPrevDatSource);
                pMsg.m_ValueTable.Add("fieldname", m_sPrevField);
                
                m_pMarketDataClient.SubscribeRT(pMsg);
            }
            catch (Exception ex)
            {
                Log("ERROR: ChangeSubscribtion: " + ex.Message);
            }
        }
    }
}
