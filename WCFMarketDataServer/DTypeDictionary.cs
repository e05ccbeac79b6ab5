/*
 * Registers the data type names, each indexed by its position, so -NA- is 0 and Equity is 1.
 * DataFieldDefDictionary reads Equity from here, so this must run first. A second call would throw
 * on the duplicate Dictionary.Add.
 */
using System.Collections.Specialized;
using System.Collections.Generic;

namespace WCFMarketDataServer
{
    internal sealed class DTypeDictionary
    {
        public static StringCollection g_StringCollection = new StringCollection();
        public static Dictionary<string, int> g_IndexLookup = new Dictionary<string, int>();


        public static void InitializeDictionary()
        {
            g_StringCollection.Add("-NA-");
            g_StringCollection.Add("Equity");
            g_StringCollection.Add("Rates");
            g_StringCollection.Add("Option");
            g_StringCollection.Add("FX");

            for (int i = 0; i < g_StringCollection.Count; i++)
            {
                g_IndexLookup.Add(g_StringCollection[i], i);

                CMarkerConfig.LogInfo(string.Format("DType: {0} - {1}", i, g_StringCollection[i]));
            }
        }
    }
}
