/*
 * Rate-limits periodic work. Signal returns true on its first call after construction or Reset,
 * and after that only once more than the configured number of seconds has passed since the last
 * true result. Each true result restarts the interval.
 */
using System;


namespace WCFMarketDataServer
{
    class CMsgTimer
    {
        #region Data
        System.DateTime m_DateTime = DateTime.Now;
        int             m_SignalEverySec = 5;
        bool            m_bReset = true;
        #endregion

        #region Construction
        public CMsgTimer(int iSignalEverySec)
        {
            m_SignalEverySec = iSignalEverySec;
        }
        #endregion

        public void Reset()
        {
            m_DateTime = DateTime.Now;
            m_bReset = true;
        }

        public bool Signal() // Returns 'true' if enough time has elapased
        {
            if (m_bReset)
            {
                m_DateTime = DateTime.Now;
                m_bReset = false;
                return true;
            }

            // The comparison is strictly greater, so with 5 seconds a call at 5.0s returns false
            // and one at 5.1s returns true.
            if ( m_SignalEverySec < DateTime.Now.Subtract(m_DateTime).TotalSeconds )
            {
                m_DateTime = DateTime.Now;
                return true;
            }

            return false;
        }
    }
}
