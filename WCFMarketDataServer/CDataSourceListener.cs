/*
 * Keeps, for one data source, a map from each symbol-and-field key to the client callbacks
 * subscribed to it and each callback's set of routing ids, and fans incoming ticks out to those
 * callbacks. All work runs in ProcMessage on the queue thread started by the constructor.
 * Subscribe, unsubscribe and connection-drop messages edit the map, and tick messages read it. The
 * upstream source, found by name in CDataSourceManager.g_DataSource, is subscribed when a key gets
 * its first callback and unsubscribed when its last callback goes. While a key stays in the map,
 * the source is asked for it only once.
 */
using System;
using System.Collections.Generic;

namespace WCFMarketDataServer
{
    class CDataSourceListener : CMDMsgQueue
    {
        /// <summary>
        /// Index of this source in DataSourceDictionary; the fake source copies it into every
        /// TickUpdate it creates.
        /// </summary>
        public readonly int m_iDataSource;
        /// <summary>
        /// Used for logging and as the key into CDataSourceManager.g_DataSource when subscriptions
        /// are forwarded upstream.
        /// </summary>
        public readonly string m_sDataSourceName;

        /// <summary>
        /// Gates the diagnostic tick log at the end of ProcMessage, which is written only when
        /// Signal returns true.
        /// </summary>
        protected CMsgTimer m_CMsgTimerTrace = new CMsgTimer(CMarkerConfig.g_MinLogMsgThresholdSec);

        /// <summary>
        // ClientCallback
        //     xyz/EUR/Price.Bid
        //                 7391
        //                 7392
        //                 7395
        //     xyz/EUR/Price.Ask
        //                 7391
        //                 7392
        /// </summary>

        Dictionary<DataFieldUniqueMgr, Dictionary<IClientCallback, HashSet<int>>> m_ClientSubs = new Dictionary<DataFieldUniqueMgr, Dictionary<IClientCallback, HashSet<int>>>();

        public CDataSourceListener(int iDataSource)
        {
            m_iDataSource = iDataSource;
            // The index must be valid in g_StringCollection, so DataSourceDictionary has to be
            // filled before any listener is built.
            m_sDataSourceName = DataSourceDictionary.g_StringCollection[iDataSource];

            // Starts the processing thread before the constructor returns; from then on, pushed
            // messages reach ProcMessage one at a time in arrival order.
            StartQueue(new CMDMsgQueue.QueueCallback(ProcMessage));
        }

        /// <summary>
        /// Scratch list that eUnsubscribeConnection uses to collect keys whose last callback was
        /// removed, because m_ClientSubs cannot change while it is being enumerated.
        /// </summary>
        List<DataFieldUniqueMgr> _ToRemoveSymbols = new List<DataFieldUniqueMgr>();

        /// <summary>
        /// Scratch references overwritten by each message; they are read and written only inside
        /// ProcMessage and its helpers, all on the single queue thread.
        /// </summary>
        DataFieldUniqueMgr _pDataFieldUniqueMgr;
        Dictionary<IClientCallback, HashSet<int>> _pClientRoutes;
        TickUpdate _pTickUpdate;
        HashSet<int> _pRouteIds;
        IClientCallback _pIClientCallback;

        public override string ToString()
        {
            return string.Format("CDataSourceListener: ({0}) - DataSource: {1}", GetHashCode(), m_sDataSourceName);
        }

        /// <summary>
        /// Adds a routing id under the callback for the key. A repeated id for the same callback is
        /// ignored, and an unknown field name ends the call after GetDataFieldUniqueMgr logs a
        /// warning.
        /// </summary>
        void SubscribeRT(IClientCallback pIClientCallback, int iClientRoutingId, string sSymbol, string sFieldName)
        {
            if ((_pDataFieldUniqueMgr = GetDataFieldUniqueMgr(sSymbol, sFieldName)) == null)
            {
                return;
            }

            if (m_ClientSubs.ContainsKey(_pDataFieldUniqueMgr) == true)
            {
                _pClientRoutes = m_ClientSubs[_pDataFieldUniqueMgr];

                if (_pClientRoutes.ContainsKey(pIClientCallback) == true)
                {
                    _pRouteIds = _pClientRoutes[pIClientCallback];

                    if (_pRouteIds.Contains(iClientRoutingId) == false)
                    {
                        _pRouteIds.Add(iClientRoutingId);
                    }
                }
                else
                {
                    _pClientRoutes.Add(pIClientCallback, _pRouteIds = new HashSet<int>());
                    _pRouteIds.Add(iClientRoutingId);
                }
            }
            else
            {
                // First subscriber for this key. Every inner map is created here with
                // CClientCallbackComparer, so callbacks are matched by that comparer rather than
                // default equality, and the upstream source is asked for the key only now.
                m_ClientSubs.Add(_pDataFieldUniqueMgr, _pClientRoutes = new Dictionary<IClientCallback, HashSet<int>>(CClientCallbackComparer.g_Instance));
                _pClientRoutes.Add(pIClientCallback, _pRouteIds = new HashSet<int>());
                _pRouteIds.Add(iClientRoutingId);

                CDataSourceManager.g_DataSource[m_sDataSourceName].Subscribe(_pDataFieldUniqueMgr);
            }
        }

        /// <summary>
        /// Reverses SubscribeRT level by level: first the route id, then the callback once it has
        /// no ids left, then the key and its upstream subscription once no callback remains. A
        /// missing key or callback changes nothing. Example: callback X holds {7391, 7392}.
        /// Removing 7391 leaves {7392} and nothing goes upstream; removing 7392 then drops X and,
        /// if X was the only callback, unsubscribes the key.
        /// </summary>
        void UnsubscribeRT(IClientCallback pIClientCallback, int iClientRoutingId, string sSymbol, string sFieldName)
        {
            if ((_pDataFieldUniqueMgr = GetDataFieldUniqueMgr(sSymbol, sFieldName)) == null)
            {
                return;
            }

            if (m_ClientSubs.ContainsKey(_pDataFieldUniqueMgr) == true)
            {
                _pClientRoutes = m_ClientSubs[_pDataFieldUniqueMgr];

                if (_pClientRoutes.ContainsKey(pIClientCallback) == true)
                {
                    _pRouteIds = _pClientRoutes[pIClientCallback];

                    // Remove clientroute from set. Set could be empty
                    if (_pRouteIds.Contains(iClientRoutingId) == true)
                    {
                        _pRouteIds.Remove(iClientRoutingId);
                    }

                    // Set could be empty one or more client routes are removed
                    if (_pRouteIds.Count == 0)
                    {
                        _pClientRoutes.Remove(pIClientCallback);
                    }

                    // set is empty when 0 client routes is mapped to the callback
                    if (_pClientRoutes.Count == 0)
                    {
                        m_ClientSubs.Remove(_pDataFieldUniqueMgr);

                        CDataSourceManager.g_DataSource[m_sDataSourceName].Unsubscribe(_pDataFieldUniqueMgr);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh lookup key from the symbol and the id of the named field. It returns null
        /// for a name not registered in g_NameLookup, and callers treat that as a no-op.
        /// </summary>
        private DataFieldUniqueMgr GetDataFieldUniqueMgr(string sSymbol, string sFieldName)
        {
            if (DataFieldDefDictionary.g_NameLookup.ContainsKey(sFieldName) == false)
            {
                CMarkerConfig.LogWarning("Invalid field Name: " + sFieldName);

                return null;
            }

            return new DataFieldUniqueMgr(sSymbol, DataFieldDefDictionary.g_NameLookup[sFieldName].m_iFieldId);
        }

        /// <summary>
        /// Handles one dequeued message; types other than the four below are ignored. A generic
        /// message must carry every key read here with the matching type, otherwise the lookup or
        /// cast throws and QueueProcessor logs the exception and moves on.
        /// </summary>
        private void ProcMessage(IMDMessage pIMDMessage)
        {
            switch (pIMDMessage.MsgType)
            {
                case eMsgType.eSubcribe:
                    SubscribeRT((IClientCallback)pIMDMessage["iclientcallback"], (int)pIMDMessage["routeid"], (string)pIMDMessage["symbol"], (string)pIMDMessage["fieldname"]);
                    break;

                case eMsgType.eUnsubscribe:
                    UnsubscribeRT((IClientCallback)pIMDMessage["iclientcallback"], (int)pIMDMessage["routeid"], (string)pIMDMessage["symbol"], (string)pIMDMessage["fieldname"]);
                    break;

                case eMsgType.eUnsubscribeConnection:
                    // Drops this callback from every key, whatever routing ids it held.
                    _pIClientCallback = (IClientCallback)pIMDMessage["iclientcallback"];

                    // Assemble list of symbols that need to be unsubscribed
                    _ToRemoveSymbols.Clear();

                    foreach (var kv in m_ClientSubs)
                    {
                        if (kv.Value.ContainsKey(_pIClientCallback) == true)
                        {
                            // Changing an inner map is allowed here because only the outer map is
                            // being enumerated.
                            kv.Value.Remove(_pIClientCallback);

                            if (kv.Value.Count == 0)
                            {
                                _ToRemoveSymbols.Add(kv.Key);

                                CDataSourceManager.g_DataSource[m_sDataSourceName].Unsubscribe(kv.Key);
                            }
                        }
                    }

                    // Keys are removed only after the enumeration above has finished.
                    _ToRemoveSymbols.ForEach(delegate(DataFieldUniqueMgr pDataFieldUniqueMgr)
                    {
                        m_ClientSubs.Remove(pDataFieldUniqueMgr);
                    });

                    _ToRemoveSymbols.Clear();

                    break;

                case eMsgType.eTickUpdate:
                    // An eTickUpdate message must be a TickUpdate instance for this cast to
                    // succeed.
                    _pTickUpdate = (TickUpdate)pIMDMessage;

                    if (CMarkerConfig.g_bDiagnoseTick) { TickUpdate.LogHop(_pTickUpdate, "Begin Sending to client"); } 

                    // A new key is built from the tick so the map can be searched by value; ticks
                    // for keys with no subscribers are dropped.
                    _pDataFieldUniqueMgr = new DataFieldUniqueMgr(_pTickUpdate.m_sSymbol, _pTickUpdate.m_iDataFieldDefId);

                    if (m_ClientSubs.ContainsKey(_pDataFieldUniqueMgr) == true)
                    {
                        _pClientRoutes = m_ClientSubs[_pDataFieldUniqueMgr];

                        foreach (var kv in _pClientRoutes)
                        {
                            try
                            {
                                // Each callback gets the tick once, however many routing ids it
                                // holds for the key.
                                kv.Key.SendTickUpdate(_pTickUpdate);
                            }
                            catch (Exception e) 
                            {
                                CMarkerConfig.LogExcptn(e);

                                // A failing callback is not removed here while _pClientRoutes is
                                // enumerated; an unsubscribe message is queued instead and handled
                                // later on this thread.
                                CGenericMsg pCGenericMsg = new CGenericMsg(eMsgType.eUnsubscribeConnection);

                                pCGenericMsg["iclientcallback"] = kv.Key;

                                PushUpdate(pCGenericMsg);
                            }
                        }
                    }

                    if (CMarkerConfig.g_bDiagnoseTick)
                    {
                        if (m_CMsgTimerTrace.Signal() == true)
                        {
                            TickUpdate.LogHop(_pTickUpdate, "Done Sending to client");
                            CMarkerConfig.LogInfo(string.Format("CDataSourceListener: {0}", _pTickUpdate.ToString()));
                        }
                    }

                    break;
            }
        }
    }
}
