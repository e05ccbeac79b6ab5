using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace WCFMarketDataServer
{
    /// <summary>
    /// Bounded queue drained by its own thread, which hands each message to the callback in arrival
    /// order.
    /// </summary>
    class CMDMsgQueue
    {
        public delegate void QueueCallback(IMDMessage pIMDMessage);

        Queue<IMDMessage> m_CMDMsQueue = new Queue<IMDMessage>(100);
        protected CMsgTimer m_CMsgTimerQueue = new CMsgTimer(10);

        protected CMsgTimer m_CMsgTimer = new CMsgTimer(10);

        QueueCallback m_QueueCallback;

        public void StartQueue(QueueCallback pQueueCallback)
        {
            m_QueueCallback = pQueueCallback;

            // Not a background thread; it ends only when the termination event is set.
            new Thread(QueueProcessor).Start();
        }

        public void PushUpdate(IMDMessage pIMDMessage)
        {
            lock (m_CMDMsQueue)
            {
                // Once more than 100 messages are queued, the oldest is dropped before the new one
                // is added, so the queue holds at most 101 items.
                if (100 < m_CMDMsQueue.Count)
                {
                    m_CMDMsQueue.Dequeue();

                    // The warning goes through a timer so a sustained overflow does not flood the
                    // log.
                    if (m_CMsgTimerQueue.Signal() == true)
                    {
                        CMarkerConfig.LogWarning(string.Format("Queue for is full. Size is {0}", m_CMDMsQueue.Count));
                    }
                }

                m_CMDMsQueue.Enqueue(pIMDMessage);
            }
        }

        void QueueProcessor()
        {
            int iSize;

            IMDMessage pIMDMessage = null;
            try
            {
                // Polls with a zero timeout; when idle it sleeps 5 ms, so delivery latency when
                // idle is about 5 ms.
                while (!Program.g_TerminatingExecutableEvent.WaitOne(0, false))
                {
                    lock (m_CMDMsQueue)
                    {
                        // Only the dequeue is under the lock; the callback runs outside it so
                        // producers are not blocked during delivery.
                        if ((iSize = m_CMDMsQueue.Count) != 0)
                        {
                            pIMDMessage = m_CMDMsQueue.Dequeue();
                        }
                    }

                    if (iSize == 0)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    else
                    {
                        if (m_CMsgTimer.Signal() == true)
                        {
                            CMarkerConfig.LogInfo(string.Format("QSz: {0} - {1}", iSize.ToString("000"), pIMDMessage.ToString()));
                        }

                        // A failing callback is logged and the loop continues with the next
                        // message.
                        try
                        {
                            m_QueueCallback(pIMDMessage);
                        }
                        catch (Exception e)
                        {
                            CMarkerConfig.LogExcptn(e);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                CMarkerConfig.LogExcptn(e);
            }

            CMarkerConfig.LogInfo("Terminating CDataSourceListener::QueueProcessor() thread");
        }
    }
}
