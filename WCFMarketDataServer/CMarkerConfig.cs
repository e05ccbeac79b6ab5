/*
 * Holds shared constants and a diagnostic flag, and routes all logging through one private Log
 * method. Log prefixes each console line with the local time and the managed thread id, and it
 * locks Console.Out so that a message's two writes stay together when several threads log at once.
 */
using System;

namespace WCFMarketDataServer
{
    class CMarkerConfig
    {
        public const int g_MaxCMDMsgQueueSz = 100;
        public const int g_MinCMDMsgQueuewaitMs  = 5;
        public const int g_MinLogMsgThresholdSec = 10;

        static public bool g_bDiagnoseTick = true;

        public static void LogError(string sMsg)
        {
            Log("ERROR: " + sMsg);
        }
        public static void LogWarning(string sMsg)
        {
            Log("WARNING: " + sMsg);
        }

        public static void LogInfo(string sMsg)
        {
            Log(sMsg);
        }
        public static void LogExcptn(Exception ex)
        {
            Log(String.Format("ERROR: {0} \r\n {1}", ex.Message, ex.StackTrace));
        }

        private static string Log(string sText)
        {
            lock (Console.Out)
            {
                // The thread id is zero-padded to five digits, so id 42 prints as 00042.
                Console.Write("(" + System.DateTime.Now.ToString("HH:mm:ss") + " - " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("00000") + ")  ");
                Console.WriteLine(sText);
            }

            // Returns its input unchanged; the callers in this class discard it.
            return sText;
        }
    }

}
