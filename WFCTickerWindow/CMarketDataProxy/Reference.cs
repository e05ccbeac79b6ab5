namespace WFCTickerWindow.CMarketDataProxy {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eMsgType", Namespace="http://schemas.datacontract.org/2004/07/WCFMarketDataServer")]
    public enum eMsgType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eSubcribe = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eUnsubscribe = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eTickUpdate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eUnsubscribeConnection = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="tcp://localhost/", ConfigurationName="CMarketDataProxy.IMarketData", CallbackContract=typeof(WFCTickerWindow.CMarketDataProxy.IMarketDataCallback))]
    public interface IMarketData {
        
        [System.ServiceModel.OperationContractAttribute(Action="tcp://localhost/IMarketData/GetSymbolList", ReplyAction="tcp://localhost/IMarketData/GetSymbolListResponse")]
        string[] GetSymbolList();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="tcp://localhost/IMarketData/GetSymbolList", ReplyAction="tcp://localhost/IMarketData/GetSymbolListResponse")]
        System.IAsyncResult BeginGetSymbolList(System.AsyncCallback callback, object asyncState);
        
        string[] EndGetSymbolList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="tcp://localhost/IMarketData/GetDataSourceList", ReplyAction="tcp://localhost/IMarketData/GetDataSourceListResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CGenericMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WFCTickerWindow.CMarketDataProxy.TickUpdate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WFCTickerWindow.CMarketDataProxy.TickUpdate.eLoadType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eMsgType))]
        object[] GetDataSourceList();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="tcp://localhost/IMarketData/GetDataSourceList", ReplyAction="tcp://localhost/IMarketData/GetDataSourceListResponse")]
        System.IAsyncResult BeginGetDataSourceList(System.AsyncCallback callback, object asyncState);
        
        object[] EndGetDataSourceList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="tcp://localhost/IMarketData/GetFieldList", ReplyAction="tcp://localhost/IMarketData/GetFieldListResponse")]
        string[] GetFieldList();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="tcp://localhost/IMarketData/GetFieldList", ReplyAction="tcp://localhost/IMarketData/GetFieldListResponse")]
        System.IAsyncResult BeginGetFieldList(System.AsyncCallback callback, object asyncState);
        
        string[] EndGetFieldList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="tcp://localhost/IMarketData/SubscribeRT", ReplyAction="tcp://localhost/IMarketData/SubscribeRTResponse")]
        void SubscribeRT(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="tcp://localhost/IMarketData/SubscribeRT", ReplyAction="tcp://localhost/IMarketData/SubscribeRTResponse")]
        System.IAsyncResult BeginSubscribeRT(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg, System.AsyncCallback callback, object asyncState);
        
        void EndSubscribeRT(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="tcp://localhost/IMarketData/UnsubscribeRT", ReplyAction="tcp://localhost/IMarketData/UnsubscribeRTResponse")]
        void UnsubscribeRT(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="tcp://localhost/IMarketData/UnsubscribeRT", ReplyAction="tcp://localhost/IMarketData/UnsubscribeRTResponse")]
        System.IAsyncResult BeginUnsubscribeRT(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg, System.AsyncCallback callback, object asyncState);
        
        void EndUnsubscribeRT(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface IMarketDataCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="tcp://localhost/IMarketData/SendTickUpdate")]
        void SendTickUpdate(WFCTickerWindow.CMarketDataProxy.TickUpdate pTickUpdate);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="tcp://localhost/IMarketData/SendTickUpdate")]
        System.IAsyncResult BeginSendTickUpdate(WFCTickerWindow.CMarketDataProxy.TickUpdate pTickUpdate, System.AsyncCallback callback, object asyncState);
        
        void EndSendTickUpdate(System.IAsyncResult result);
    }
}
