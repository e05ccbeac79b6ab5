/*
 * Base class that gives a subclass a FIFO message queue drained by its own thread. Any thread can
 * call PushUpdate, which enqueues under a lock and drops the oldest message once the queue is over
 * its size limit. The thread started by StartQueue polls the queue and sleeps when it is empty. It
 * hands each message to the registered callback outside the lock until the terminating event is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace WCFMarketDataServer
{
    class CMDMsgQueue
    {
        public delegate void QueueCallback(IMDMessage pIMDMessage);

        Queue<IMDMessage> m_CMDMsgQueue = new Queue<IMDMessage>(CMarkerConfig.g_MaxCMDMsgQueueSz);
        protected CMsgTimer m_CMsgTimerQueue = new CMsgTimer(CMarkerConfig.g_MinLogMsgThresholdSec);

        protected CMsgTimer m_CMsgTimer = new CMsgTimer(CMarkerConfig.g_MinLogMsgThresholdSec);

        QueueCallback m_QueueCallback;

        /// <summary>
        /// The callback is stored before the thread starts, so the thread always sees it; the new
        /// thread is a foreground thread.
        /// </summary>
        public void StartQueue(QueueCallback pQueueCallback)
        {
            m_QueueCallback = pQueueCallback;

            new Thread(QueueProcessor).Start();
        }

        public void PushUpdate(IMDMessage pIMDMessage)
        {
            lock (m_CMDMsgQueue)
            {
                // The check runs before the enqueue. With a limit of 100, a push that finds 101
                // messages drops one and adds one, so the queue stays at 101.
                if (CMarkerConfig.g_MaxCMDMsgQueueSz < m_CMDMsgQueue.Count)
                {
                    m_CMDMsgQueue.Dequeue();

                    if (m_CMsgTimerQueue.Signal() == true)
                    {
                        CMarkerConfig.LogWarning(string.Format("Queue for is full. Size is {0}", m_CMDMsgQueue.Count));
                    }
                }

                m_CMDMsgQueue.Enqueue(pIMDMessage);
            }
        }

        void QueueProcessor()
        {
            int iSize;

            IMDMessage pIMDMessage = null;
            try
            {
                // A zero timeout makes this a non-blocking check of the terminating event on every
                // pass.
                while (!Program.g_TerminatingExecutableEvent.WaitOne(0, false))
                {
                    lock (m_CMDMsgQueue)
                    {
                        // iSize is the count before the dequeue, and it is the size the log
                        // reports.
                        if ((iSize = m_CMDMsgQueue.Count) != 0)
                        {
                            pIMDMessage = m_CMDMsgQueue.Dequeue();
                        }
                    }

                    if (iSize == 0)
                    {
                        Thread.Sleep(CMarkerConfig.g_MinCMDMsgQueuewaitMs);
                    }
                    else
                    {
                        if (m_CMsgTimer.Signal() == true)
                        {
                            CMarkerConfig.LogInfo(string.Format("QSz: {0} - {1}", iSize.ToString("000"), pIMDMessage.ToString()));
                        }

                        try
                        {
                            // Runs outside the lock, so producers are not held up while a message
                            // is processed. An exception from one message is logged and the loop
                            // continues.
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
