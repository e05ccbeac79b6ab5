/*
 * Registers the three known fields, each under its name in g_NameLookup and under its numeric id
 * in g_IndexLookup, all typed as Equity. DTypeDictionary must be initialized first. Clients
 * subscribe by name while ticks carry the id, so the two maps must stay in step.
 */
using System.Collections.Generic;

namespace WCFMarketDataServer
{
    internal sealed class DataFieldDefDictionary
    {
        public static SortedDictionary<string, DataFieldDef> g_NameLookup = new SortedDictionary<string, DataFieldDef>();
        public static Dictionary<int, DataFieldDef> g_IndexLookup = new Dictionary<int, DataFieldDef>();


        public static void InitializeDictionary()
        {
            DataFieldDef pDataFieldDef;

            g_NameLookup.Add("Price.Bid", pDataFieldDef = new DataFieldDef(DTypeDictionary.g_IndexLookup["Equity"], 100, "Price.Bid", "RIC[%FIELDID%]...."));
            g_IndexLookup.Add(pDataFieldDef.m_iFieldId, pDataFieldDef);


            g_NameLookup.Add("Price.Ask", pDataFieldDef = new DataFieldDef(DTypeDictionary.g_IndexLookup["Equity"], 101, "Price.Ask", "RIC[%FIELDID%]...."));
            g_IndexLookup.Add(pDataFieldDef.m_iFieldId, pDataFieldDef);

            // Ids need not be consecutive; Engine picks fields by position, not by id, so the gap
            // at 102 has no effect.
            g_NameLookup.Add("Price.Last", pDataFieldDef = new DataFieldDef(DTypeDictionary.g_IndexLookup["Equity"], 103, "Price.Last", "RIC[%FIELDID%]...."));
            g_IndexLookup.Add(pDataFieldDef.m_iFieldId, pDataFieldDef);


            //
            // Just for verifying
            //
            foreach (var kv in g_IndexLookup)
            {
                CMarkerConfig.LogInfo(kv.Value.ToString());
            }
        }

    }
}
