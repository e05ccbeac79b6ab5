/*
 * Implements the market data service contract, and each instance is bound to one client's callback
 * channel, which it captures when constructed. Subscribe and unsubscribe requests are checked
 * against the registered data source names. A valid request is stamped with that client's callback
 * and handed to the matching source listener through PushUpdate. The listing operations return
 * shared static collections directly instead of copies.
 */
using System;
using System.Linq;
using System.ServiceModel;

namespace WCFMarketDataServer
{
    class CMarketDataManager : IMarketData
    {
        #region Construction
        public CMarketDataManager()
        {
            CMarkerConfig.LogInfo(String.Format("New CMarketDataManager({0}) Created...", GetHashCode()));
            // OperationContext.Current exists only during a service call, so this instance must be
            // created by the service host inside the client's session.
            m_pIClientCallback = OperationContext.Current.GetCallbackChannel<IClientCallback>();
        }

        #endregion

        #region IMarketData Members
        public void SubscribeRT(CGenericMsg pCGenericMsg)
        {
            CMarkerConfig.LogInfo(String.Format("SubscribeRT: {0}", pCGenericMsg.ToString()));

            // An unknown source is only logged, and the call returns normally. The client gets no
            // fault and no signal that the request was dropped.
            if(false == CDataSourceManager.g_DataSource.ContainsKey(pCGenericMsg["source"].ToString()))
            {
                CMarkerConfig.LogError("Invalid Data source: " + pCGenericMsg["source"]);
                return;
            }

            // The callback travels inside the message, so the listener that consumes the request
            // can see which client it came from.
            pCGenericMsg["iclientcallback"] = m_pIClientCallback;
            CDataSourceManager.g_CDataSourceListeners[pCGenericMsg["source"].ToString()].PushUpdate(pCGenericMsg);

        }

        public void UnsubscribeRT(CGenericMsg pCGenericMsg)
        {
            CMarkerConfig.LogInfo(String.Format("UnsubscribeRT: {0}", pCGenericMsg.ToString()));

            if (false == CDataSourceManager.g_DataSource.ContainsKey(pCGenericMsg["source"].ToString()))
            {
                CMarkerConfig.LogError("Invalid Data source: " + pCGenericMsg["source"]);
                return;
            }

            pCGenericMsg["iclientcallback"] = m_pIClientCallback;
            CDataSourceManager.g_CDataSourceListeners[pCGenericMsg["source"].ToString()].PushUpdate(pCGenericMsg);

        }

        public string[] GetSymbolList()
        {
            CMarkerConfig.LogInfo(String.Format("GetSymbolList: Returning {0} symbols...", CFakeMarketDataSource.g_Symbols.Length));
            return CFakeMarketDataSource.g_Symbols;
        }
        public System.Collections.Specialized.StringCollection GetDataSourceList()
        {
            CMarkerConfig.LogInfo(String.Format("GetSymbolList: Returning {0} symbols...", DataSourceDictionary.g_StringCollection.Count));
            return DataSourceDictionary.g_StringCollection;
        }

        public string[] GetFieldList()
        {
            CMarkerConfig.LogInfo(String.Format("GetSymbolList: Returning {0} symbols...", DataSourceDictionary.g_StringCollection.Count));
            return DataFieldDefDictionary.g_NameLookup.Keys.ToArray();
        }
        #endregion

        /// <summary>
        /// Set once in the constructor and reused by every request on this instance.
        /// </summary>
        IClientCallback m_pIClientCallback = null;

    }
}
