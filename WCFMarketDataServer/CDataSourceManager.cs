/*
 * Creates, at startup, one listener and one simulated market data source per registered data
 * source name. It starts each source's tick thread and records both objects under that name; the
 * listener finds its source again through g_DataSource. UnloadDataSources stops every source and
 * empties g_DataSource.
 */
using System;
using System.Collections.Generic;

namespace WCFMarketDataServer
{
    class CDataSourceManager
    {
        public static Dictionary<string, IDataSource> g_DataSource = new Dictionary<string, IDataSource>();

        public static Dictionary<string, CDataSourceListener> g_CDataSourceListeners = new Dictionary<string, CDataSourceListener>();


        public static void LoadDataSources()
        {
            CFakeMarketDataSource pCFakeMarketDataSource = null;

            CDataSourceListener pCDataSourceListener = null;

            Random pRand = new Random();

            foreach (string sDataSource in DataSourceDictionary.g_StringCollection)
            {
                // Each source ticks at a random interval of 10 to 49 ms, because Random.Next
                // excludes its upper bound.
                pCFakeMarketDataSource = new CFakeMarketDataSource(pCDataSourceListener = new CDataSourceListener(DataSourceDictionary.g_IndexLookup[sDataSource]), pRand.Next(10, 50));

                pCFakeMarketDataSource.Start();

                g_DataSource.Add(sDataSource, pCFakeMarketDataSource);

                g_CDataSourceListeners.Add(sDataSource, pCDataSourceListener);
            }
        }

        public static void UnloadDataSources()
        {
            foreach (var kv in g_DataSource)
            {
                kv.Value.Stop();
            }

            g_DataSource.Clear();
        }
    }
}
