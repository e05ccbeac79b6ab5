/*
 * Generic queue message: a message type plus named values kept in a sorted, string-keyed table.
 * Producers set values through the indexer, and ProcMessage reads them back by the same keys.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace WCFMarketDataServer
{
    [Serializable()]
    [DataContractFormat()]
    public class CGenericMsg : IMDMessage
    {
        eMsgType m_iMsgType;

        public eMsgType MsgType
        {
            set
            {
                m_iMsgType = value;
            }

            get
            {
                return m_iMsgType;
            }
        }

        public SortedDictionary<string, object> m_ValueTable = new SortedDictionary<string, object>();

        public CGenericMsg(eMsgType iMsgType)
        {
            m_iMsgType = iMsgType;
        }

        /// <summary>
        /// Reading a missing key throws KeyNotFoundException; setting a key adds it or overwrites
        /// its value.
        /// </summary>
        public object this[string sIndex]
        {
            get
            {
                return m_ValueTable[sIndex];
            }

            set
            {
                m_ValueTable[sIndex] = value;
            }
        }

        /// <summary>
        /// Values appear in key order because the table is sorted, for example fieldname,
        /// iclientcallback, routeid, symbol.
        /// </summary>
        public override string ToString()
        {
            string sItems = "CGenericMDMMessage: (" + m_iMsgType + ") ";

            foreach (var kv in m_ValueTable)
            {
                sItems += string.Format("{0}: '{1}' - ", kv.Key, kv.Value);
            }

            return sItems;
        }
    }
}
