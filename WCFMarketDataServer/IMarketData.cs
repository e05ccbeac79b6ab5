/*
 * Duplex service contract that clients call to list symbols, data sources and fields, and to
 * subscribe or unsubscribe. The contract is paired with IClientCallback, so the server can call
 * clients back over the same session.
 */
using System.ServiceModel;

namespace WCFMarketDataServer
{
    [ServiceContract(Namespace = @"tcp://localhost/", CallbackContract = (typeof(IClientCallback)))]
    interface IMarketData
    {
        [OperationContract]
        string[] GetSymbolList();
        [OperationContract]
        System.Collections.Specialized.StringCollection GetDataSourceList();

        [OperationContract]
        string[] GetFieldList();

        [OperationContract]
        void SubscribeRT(CGenericMsg pCGenericMsg);

        [OperationContract]
        void UnsubscribeRT(CGenericMsg pCGenericMsg);


    }
}
