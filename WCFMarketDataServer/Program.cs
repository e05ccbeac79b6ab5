/*
 * Starts the server. It fills the lookup dictionaries on a thread-pool thread while the service
 * host is built, then waits for them. It opens a net.tcp endpoint with transport security plus
 * HTTP GET metadata, and then loads the data sources. After Enter is pressed, it sets the
 * terminating event that ends every queue and feed loop, stops the sources and closes the host.
 */
using System;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace WCFMarketDataServer
{
    class Program
    {
        /// <summary>
        /// Set once at shutdown; every queue thread and feed thread checks it to leave its loop.
        /// </summary>
        public static ManualResetEvent g_TerminatingExecutableEvent = new ManualResetEvent(false);
        public static ManualResetEvent g_DictionariesLoadedEvent = new ManualResetEvent(false);


        static void Main(string[] args)
        {
            ServiceHost pServiceHost = null;

            try
            {
                // Sorts the feed's symbol array in place before any feed thread reads it.
                Array.Sort(CFakeMarketDataSource.g_Symbols);

                // Initialized our global stuff
                ThreadPool.QueueUserWorkItem((o) =>
                {
                    // Instantiates string dictionaries
                    DTypeDictionary.InitializeDictionary();
                    DataSourceDictionary.InitializeDictionary();
                    // Must follow DTypeDictionary, whose Equity entry it reads.
                    DataFieldDefDictionary.InitializeDictionary();

                    g_DictionariesLoadedEvent.Set();
                }
                );

                CMarkerConfig.LogInfo("Creating URI...");
                Uri pBaseAddress = new Uri("net.tcp://localhost:8080/MarketData");

                CMarkerConfig.LogInfo("Creating ServiceHost...");
                pServiceHost = new ServiceHost(typeof(CMarketDataManager), pBaseAddress);

                NetTcpBinding pTcpBinding = new NetTcpBinding(SecurityMode.Transport);
                CMarkerConfig.LogInfo("Adding Endpoint...");
                pServiceHost.AddServiceEndpoint(typeof(IMarketData), pTcpBinding, pBaseAddress);

                CMarkerConfig.LogInfo("Adding Metadata behavior...");
                ServiceMetadataBehavior pServiceMetadataBehaviour = new ServiceMetadataBehavior();
                pServiceMetadataBehaviour.HttpGetEnabled = true;
                pServiceMetadataBehaviour.HttpGetUrl = new Uri("http://localhost:8081/MarketData");
                pServiceHost.Description.Behaviors.Add(pServiceMetadataBehaviour);

                // Neither a request nor a feed may see the dictionaries before they are filled.
                g_DictionariesLoadedEvent.WaitOne();

                CMarkerConfig.LogInfo("Open the service host...");
                pServiceHost.Open();

                CDataSourceManager.LoadDataSources();
            }

            catch (CommunicationException ce) // Open throws this exception 
            {
                // A startup failure is written to the console, and the program still waits for
                // Enter before shutting down.
                Console.WriteLine("{2} - Exception: {0} - Stack: {1}", ce.Message, ce.StackTrace, ce.ToString());
            }
            catch (Exception e) // issue while loading service
            {
                Console.WriteLine("{2} - Exception: {0} - Stack: {1}", e.Message, e.StackTrace, e.ToString());
            }

            Console.WriteLine("*** Service running. Press <ENTER> to end. ****");

            Console.ReadLine();

            CMarkerConfig.LogInfo("Closing host...");

            try
            {
                // Set before the sources stop, so each loop exits on its own check; the listener
                // queue threads end through this event too.
                g_TerminatingExecutableEvent.Set();

                CDataSourceManager.UnloadDataSources();

                pServiceHost.Close();
            }
            catch (Exception e)
            {
                CMarkerConfig.LogExcptn(e);
            }


            // Queue threads check the event between sleeps, so this pause lets them reach their
            // termination log before Main returns.
            Thread.Sleep(2000);


        }
    }
}
