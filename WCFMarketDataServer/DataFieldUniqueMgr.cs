/*
 * Value key pairing a symbol with a field id, used to index subscriptions in both the listener and
 * the fake source. The hash is cached in m_HashValue, so whoever changes m_sSymbol or
 * m_iDataFieldDefId must call ResetHashCode before the next lookup. A key must not change while it
 * is stored in a dictionary.
 */
using System;

namespace WCFMarketDataServer
{
    class DataFieldUniqueMgr
    {
        public string m_sSymbol;
        public int m_iDataFieldDefId;

        public int m_HashValue;

        DataFieldUniqueMgr() { }

        public DataFieldUniqueMgr(string sSymbol, int iDataFieldDefId)
        {
            m_sSymbol = sSymbol;
            m_iDataFieldDefId = iDataFieldDefId;
            m_HashValue = 0;
            ResetHashCode();
        }

        public static bool operator <(DataFieldUniqueMgr left, DataFieldUniqueMgr right)
        {
            // True only when both parts compare the same way: ("A",100) < ("C",101) is true, while
            // ("A",101) and ("C",100) are neither less nor greater than each other.
            return ((string.Compare(left.m_sSymbol, right.m_sSymbol) < 0) && (left.m_iDataFieldDefId < right.m_iDataFieldDefId)) == true;
        }

        public static bool operator >(DataFieldUniqueMgr left, DataFieldUniqueMgr right)
        {
            return ((string.Compare(left.m_sSymbol, right.m_sSymbol) > 0) && (left.m_iDataFieldDefId > right.m_iDataFieldDefId)) == true;
        }
        public override bool Equals(object obj)
        {
            // Symbols are compared case-sensitively; the argument must be a DataFieldUniqueMgr or
            // the cast throws.
            return ((m_sSymbol == ((DataFieldUniqueMgr)obj).m_sSymbol) && (m_iDataFieldDefId == ((DataFieldUniqueMgr)obj).m_iDataFieldDefId)) == true;
        }

        public override int GetHashCode()
        {
            // probably never throws
            return m_HashValue;
        }

        /// <summary>
        /// Hashes the lowercased "symbol::id" text; for example, "DELL" with 100 hashes
        /// "dell::100".
        /// </summary>
        public int ResetHashCode()
        {
            // probably never throws
            return m_HashValue = string.Format("{0}::{1}", m_sSymbol, m_iDataFieldDefId).ToLower().GetHashCode();
        }
    }
}
