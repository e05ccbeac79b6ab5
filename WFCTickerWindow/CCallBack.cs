/*
 * Receives tick updates pushed by the market data service and shows them in a WindowTicker.
 * SendTickUpdate formats each tick with TickUpdateToString and queues the text to the window's Log
 * through its dispatcher. The window passed to the constructor is kept for the object's life.
 */
using System;
using WFCTickerWindow.CMarketDataProxy;

namespace WFCTickerWindow
{
    class CCallBack : IMarketDataCallback
    {
        private WindowTicker m_pWindowTicker = null;

        public CCallBack(WindowTicker pWindowTicker)
        {
            m_pWindowTicker = pWindowTicker;
        }

        public void SendTickUpdate(TickUpdate pTickUpdate)
        {

            // Returns at once, so the service's callback thread never waits for the UI; the
            // dispatcher runs the queued Log calls in the order the ticks arrived.
            m_pWindowTicker.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                                              new Action<string>(m_pWindowTicker.Log), TickUpdateToString(pTickUpdate));
        }

        public IAsyncResult BeginSendTickUpdate(TickUpdate pTickUpdate, AsyncCallback callback, object asyncState)
        {
            throw new Exception("CCallBack::BeginSendTickUpdate not implemented");
        }

        public void EndSendTickUpdate(IAsyncResult result)
        {
            throw new Exception("CCallBack::EndSendTickUpdate not implemented");
        }


        /// <summary>
        /// Symbols pad to six characters, so "IBM" shows as "IBM   ". eString ticks show m_sData
        /// and other load types show the price with two decimals, so 12.3 shows as "12.30". Format
        /// slot {4} prints the load type before slot {3}'s value.
        /// </summary>
        public static string TickUpdateToString(TickUpdate rTickUpdate)
        {
            string sListVerbose = "";
            // A null hop list leaves the trace empty; ["a","b"] gives "a - b - ".
            if (rTickUpdate.m_sHopDiagMsgs != null)
            {
                Array.ForEach(rTickUpdate.m_sHopDiagMsgs, sValue => sListVerbose += sValue + " - ");
            }

            return String.Format
                   (
                       "TickUpdate: -{0}- {1} - Fld: {2} - {4}: {3} - Trace: {5}", rTickUpdate.m_sSymbol.PadRight(6),
                       rTickUpdate.m_dTime.ToString("0.00000"), rTickUpdate.m_iDataFieldDefId,
                       rTickUpdate.m_eLoadType == TickUpdate.eLoadType.eString
                           ? rTickUpdate.m_sData
                           : rTickUpdate.m_dPrice.ToString("0.00"),
                       rTickUpdate.m_eLoadType, sListVerbose
                   );
        }
    }
}
