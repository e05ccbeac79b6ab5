/*
 * Registers the two data source names, indexed 0 and 1 by position. CDataSourceManager creates one
 * listener and one feed per name, and each listener gets its name back from g_StringCollection by
 * that index.
 */
using System.Collections.Specialized;
using System.Collections.Generic;

namespace WCFMarketDataServer
{
    internal sealed class DataSourceDictionary
    {
        public static StringCollection g_StringCollection = new StringCollection();
        public static Dictionary<string, int> g_IndexLookup = new Dictionary<string, int>();


        public static void InitializeDictionary()
        {
            g_StringCollection.Add("Reuters");
            g_StringCollection.Add("Bloomberg");

            for (int i = 0; i < g_StringCollection.Count; i++)
            {
                g_IndexLookup.Add(g_StringCollection[i], i);

                CMarkerConfig.LogInfo(string.Format("DType: {0} - {1}", i, g_StringCollection[i]));
            }
        }
    }
}
