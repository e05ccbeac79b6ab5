/*
 * Duplex callback contract the server uses to push tick updates one-way, without waiting for
 * client replies.
 */
using System.ServiceModel;

namespace WCFMarketDataServer
{
    interface IClientCallback
    {
        [OperationContract(IsOneWay = true)]
        void SendTickUpdate(TickUpdate pTickUpdate);
    }
}
