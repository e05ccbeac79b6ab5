/*
 * Simulates a market data feed for one listener. Subscribe and Unsubscribe, called from the
 * listener's queue thread, add or remove a key together with its last TickUpdate in
 * m_Subscribtions. The worker thread started by Start wakes every m_iMsInterval ms and picks a
 * random field and symbol. If that key is subscribed, it stamps a new price and time on the stored
 * tick and pushes a copy to the listener's queue. The lock on m_Subscribtions keeps the two
 * threads from using the map at the same time.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

namespace WCFMarketDataServer
{
    class CFakeMarketDataSource : IDataSource
    {

        /// <summary>
        /// Symbols the feed can tick; Main sorts this array in place at startup.
        /// </summary>
        public static string[] g_Symbols = { "A", "C", "DELL", "POT" };

        Thread m_WorkerThread = null;
        int m_iMsInterval;
        protected CDataSourceListener m_pCDataSourceListener;

        /// <summary>
        /// For each subscribed key, the last tick produced; the stored object is updated in place
        /// and only copies leave this class.
        /// </summary>
        private Dictionary<DataFieldUniqueMgr, TickUpdate> m_Subscribtions = new Dictionary<DataFieldUniqueMgr, TickUpdate>();

        public CFakeMarketDataSource(CDataSourceListener pCDataSourceListener, int iMsInterval)
        {
            m_pCDataSourceListener = pCDataSourceListener;
            m_iMsInterval = iMsInterval;
        }

        /// <summary>
        /// A key that is already present has its stored tick pushed straight back to the listener
        /// instead of getting a new entry. A new key starts with price 0 and time 0.
        /// </summary>
        public void Subscribe(DataFieldUniqueMgr pDataFieldUniqueMgr)
        {

            lock (m_Subscribtions)
            {
                if (!m_Subscribtions.ContainsKey(pDataFieldUniqueMgr))
                {
                    m_Subscribtions.Add(pDataFieldUniqueMgr, new TickUpdate(pDataFieldUniqueMgr.m_sSymbol, 0, m_pCDataSourceListener.m_iDataSource, pDataFieldUniqueMgr.m_iDataFieldDefId, 0));

                    CMarkerConfig.LogInfo(string.Format("Subscribing ({3}) -{0}- ({1}) in datasource {2}", pDataFieldUniqueMgr.m_sSymbol, DataFieldDefDictionary.g_IndexLookup[pDataFieldUniqueMgr.m_iDataFieldDefId].ToString(), m_pCDataSourceListener.ToString(), m_Subscribtions.Count));
                }
                else
                {
                    m_pCDataSourceListener.PushUpdate(m_Subscribtions[pDataFieldUniqueMgr]);
                }
            }
        }

        /// <summary>
        /// Keys that are not present are ignored.
        /// </summary>
        public void Unsubscribe(DataFieldUniqueMgr pDataFieldUniqueMgr)
        {

            lock (m_Subscribtions)
            {
                if (m_Subscribtions.ContainsKey(pDataFieldUniqueMgr))
                {
                    m_Subscribtions.Remove(pDataFieldUniqueMgr);

                    CMarkerConfig.LogInfo(string.Format("Unubscribing ({3}) -{0}- ({1}) in datasource {2}", pDataFieldUniqueMgr.m_sSymbol, DataFieldDefDictionary.g_IndexLookup[pDataFieldUniqueMgr.m_iDataFieldDefId].ToString(), m_pCDataSourceListener.ToString(), m_Subscribtions.Count));

                }
            }
        }

        //
        // Simulate a datafeed. Create ticks for subscribed symbols only
        //
        void Engine(object pObject)
        {

            // The argument passed to Thread.Start is the same listener held in
            // m_pCDataSourceListener.
            CDataSourceListener pCDataSourceListener = (CDataSourceListener)pObject;

            Random pRand = new Random();

            // One probe key is reused for every lookup; it is never stored in the map, so changing
            // it leaves existing entries alone.
            DataFieldUniqueMgr pDataFieldUniqueMgr = new DataFieldUniqueMgr("", 0);

            // WaitOne returns false on timeout, so the loop runs once per interval until the
            // terminating event is set.
            while (!Program.g_TerminatingExecutableEvent.WaitOne(m_iMsInterval, false))
            {

                try 
                {
                    // Randomly pick a DataFieldUniqueMgr object
                    int iDataField = pRand.Next(0, DataFieldDefDictionary.g_IndexLookup.Count);

                    // ElementAt walks the dictionary's enumeration, so an index from 0 to Count-1
                    // picks one registered field, one of three with the shown dictionary.
                    DataFieldDef pDataFieldDef = DataFieldDefDictionary.g_IndexLookup.ElementAt(iDataField).Value;

                    // Randomly pick a symbol
                    pDataFieldUniqueMgr.m_sSymbol = g_Symbols[pRand.Next(0, g_Symbols.Length)];

                    // Create a random price and send it
                    pDataFieldUniqueMgr.m_iDataFieldDefId = pDataFieldDef.m_iFieldId;
                    // The cached hash must be recomputed after the fields change; otherwise
                    // ContainsKey would search with the previous key's hash and miss.
                    pDataFieldUniqueMgr.ResetHashCode();

                    lock (m_Subscribtions)
                    {
                        if (m_Subscribtions.ContainsKey(pDataFieldUniqueMgr))
                        {

                            TickUpdate pTickUpdate = m_Subscribtions[pDataFieldUniqueMgr];

                            // NextDouble gives a price in [0, 1).
                            pTickUpdate.m_dPrice = pRand.NextDouble();

                            // Time is stored as an OLE Automation date.
                            pTickUpdate.m_dTime = DateTime.Now.ToOADate();

                            // The copy is what gets queued, so later updates to the stored object
                            // cannot change a message the listener has not yet handled. The copy
                            // starts with no hop history and its own creation time.
                            pTickUpdate = new TickUpdate(pTickUpdate);

                            if (CMarkerConfig.g_bDiagnoseTick)
                            {
                                TickUpdate.LogHop(pTickUpdate, "New Tick");
                            }

                            pCDataSourceListener.PushUpdate(pTickUpdate);
                        }
                    }
                }
                catch (Exception e)
                {
                    CMarkerConfig.LogExcptn(e);
                }
            }
        }

        /// <summary>
        /// A second call while the thread exists only logs a warning. The worker is a background
        /// thread, so it does not keep the process alive.
        /// </summary>
        public void Start()
        {
            if (m_WorkerThread != null)
            {
                CMarkerConfig.LogWarning(string.Format("Thread: {0} already running", m_pCDataSourceListener.ToString()));
                return;
            }

            m_WorkerThread = new Thread(Engine);

            m_WorkerThread.IsBackground = true;

            m_WorkerThread.Start(m_pCDataSourceListener);
        }

        /// <summary>
        /// Aborts the worker and clears the field so that Start can create a new thread.
        /// </summary>
        public void Stop()
        {
            if (m_WorkerThread != null)
            {
                CMarkerConfig.LogInfo(string.Format("Thread: {0} Stopping", m_pCDataSourceListener.ToString()));

                m_WorkerThread.Abort();
                m_WorkerThread = null;
            }
            else
            {
                CMarkerConfig.LogWarning(string.Format("Thread: {0} not running", m_pCDataSourceListener.ToString()));
            }
        }


    }
}
