/*
 * Contract for a market data source that can be started, stopped, and given subscriptions to add
 * or remove.
 */
namespace WCFMarketDataServer
{
    interface IDataSource
    {
        void Start();
        void Stop();

        void Subscribe(DataFieldUniqueMgr pDataFieldUniqueMgr);
        void Unsubscribe(DataFieldUniqueMgr pDataFieldUniqueMgr);

    }
}
