/*
 * One field value for one symbol from one data source, queued from the feed to the listener and
 * then sent to clients. It carries either a price or a string, marked by m_eLoadType. It
 * implements IMDMessage with a fixed tick type and an indexer that holds no values. LogHop appends
 * elapsed-time notes to a per-instance list, which ToString prints as the trace.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace WCFMarketDataServer
{
    [Serializable()]
    [DataContractFormat()]
    public class TickUpdate : IMDMessage
    {
        public static TickUpdate g_EmptyTickUpdate = new TickUpdate("", 0, 0, 0, 0);

        public enum eLoadType
        {
            ePrice = 1,
            eString = 2
        };

        public readonly string m_sSymbol;

        public readonly int m_iDataSource;

        public readonly int m_iDataFieldDefId;

        /// <summary>
        /// The feed sets this from DateTime.ToOADate, so it holds an OLE Automation date.
        /// </summary>
        public double m_dTime;

        public double m_dPrice;

        public string m_sData;

        public readonly eLoadType m_eLoadType;

        /// <summary>
        /// Created by the first LogHop call; null means no hops have been logged.
        /// </summary>
        List<string> m_sHopDiagMsgs;

        eMsgType m_iMsgType = eMsgType.eTickUpdate;

        /// <summary>
        /// Start point for hop timings; every constructor, the copy constructor included, sets it
        /// to the moment of creation.
        /// </summary>
        DateTime m_iCreatetDt = DateTime.Now;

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

        /// <summary>
        /// Reads always return null and writes are discarded, so ticks carry no named values.
        /// </summary>
        public object this[string sIndex]
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        public TickUpdate(string sSymbol, double dTime, int iDataSource, int iDataFieldDefId, double dPrice)
        {
            m_sSymbol = sSymbol;
            m_dPrice = dPrice;
            m_dTime = dTime;
            m_iDataSource = iDataSource;
            m_iDataFieldDefId = iDataFieldDefId;
            m_sData = "";
            m_eLoadType = eLoadType.ePrice;

        }

        public TickUpdate(string sSymbol, double dTime, int iDataSource, int iDataFieldDefId, string sData)
        {
            m_sSymbol = sSymbol;
            m_dPrice = 0;
            m_dTime = dTime;
            m_iDataSource = iDataSource;
            m_iDataFieldDefId = iDataFieldDefId;
            m_sData = sData;
            m_eLoadType = eLoadType.eString;

        }

        /// <summary>
        /// Copies the payload and message type but not the hop list, so a copy starts with an empty
        /// trace and its own creation time.
        /// </summary>
        public TickUpdate(TickUpdate pTickUpdate)
        {
            m_sSymbol = pTickUpdate.m_sSymbol;
            m_dPrice = pTickUpdate.m_dPrice;
            m_dTime = pTickUpdate.m_dTime;
            m_iDataSource = pTickUpdate.m_iDataSource;
            m_iDataFieldDefId = pTickUpdate.m_iDataFieldDefId;
            m_sData = pTickUpdate.m_sData;
            m_eLoadType = pTickUpdate.m_eLoadType;
            m_iMsgType = pTickUpdate.m_iMsgType;
        }

        public override string ToString()
        {
            string sListVerbose = "";

            if (m_sHopDiagMsgs != null)
            {
                m_sHopDiagMsgs.ForEach(delegate(string sValue)
                {
                    sListVerbose += sValue;
                });
            }

            // The symbol is padded to six characters and the time shown with five decimals. The
            // value is the price with two decimals, or the string payload for string ticks.
            return string.Format("TickUpdate: -{0}- {1} - Fld: {2} - {4}: {3} - Trace: {5}", m_sSymbol.PadRight(6), m_dTime.ToString("0.00000"), m_iDataFieldDefId,
                                                                     m_eLoadType == eLoadType.eString ? m_sData : m_dPrice.ToString("0.00"), m_eLoadType, sListVerbose);
        }

        /// <summary>
        /// Example: a hop logged 12.5 ms after creation appends "(12.5)  New Tick / ". The list is
        /// created with room for five entries.
        /// </summary>
        public static void LogHop(TickUpdate pTickUpdate, string sMsg)
        {
            if (pTickUpdate.m_sHopDiagMsgs == null)
            {
                pTickUpdate.m_sHopDiagMsgs = new List<string>(5);
            }

            pTickUpdate.m_sHopDiagMsgs.Add(string.Format("({0})  {1} / ", DateTime.Now.Subtract(pTickUpdate.m_iCreatetDt).TotalMilliseconds, sMsg));
        }
    }
}
