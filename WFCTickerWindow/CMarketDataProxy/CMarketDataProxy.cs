namespace WFCTickerWindow.CMarketDataProxy {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CGenericMsg", Namespace="http://schemas.datacontract.org/2004/07/WCFMarketDataServer")]
    [System.SerializableAttribute()]
    public partial class CGenericMsg : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Collections.Generic.Dictionary<string, object> m_ValueTableField;
        
        private WFCTickerWindow.CMarketDataProxy.eMsgType m_iMsgTypeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<string, object> m_ValueTable {
            get {
                return this.m_ValueTableField;
            }
            set {
                if ((object.ReferenceEquals(this.m_ValueTableField, value) != true)) {
                    this.m_ValueTableField = value;
                    this.RaisePropertyChanged("m_ValueTable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WFCTickerWindow.CMarketDataProxy.eMsgType m_iMsgType {
            get {
                return this.m_iMsgTypeField;
            }
            set {
                if ((this.m_iMsgTypeField.Equals(value) != true)) {
                    this.m_iMsgTypeField = value;
                    this.RaisePropertyChanged("m_iMsgType");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TickUpdate", Namespace="http://schemas.datacontract.org/2004/07/WCFMarketDataServer")]
    [System.SerializableAttribute()]
    public partial class TickUpdate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double m_dPriceField;
        
        private double m_dTimeField;
        
        private WFCTickerWindow.CMarketDataProxy.TickUpdate.eLoadType m_eLoadTypeField;
        
        private System.DateTime m_iCreatetDtField;
        
        private int m_iDataFieldDefIdField;
        
        private int m_iDataSourceField;
        
        private WFCTickerWindow.CMarketDataProxy.eMsgType m_iMsgTypeField;
        
        private string m_sDataField;
        
        private string[] m_sHopDiagMsgsField;
        
        private string m_sSymbolField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double m_dPrice {
            get {
                return this.m_dPriceField;
            }
            set {
                if ((this.m_dPriceField.Equals(value) != true)) {
                    this.m_dPriceField = value;
                    this.RaisePropertyChanged("m_dPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double m_dTime {
            get {
                return this.m_dTimeField;
            }
            set {
                if ((this.m_dTimeField.Equals(value) != true)) {
                    this.m_dTimeField = value;
                    this.RaisePropertyChanged("m_dTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WFCTickerWindow.CMarketDataProxy.TickUpdate.eLoadType m_eLoadType {
            get {
                return this.m_eLoadTypeField;
            }
            set {
                if ((this.m_eLoadTypeField.Equals(value) != true)) {
                    this.m_eLoadTypeField = value;
                    this.RaisePropertyChanged("m_eLoadType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime m_iCreatetDt {
            get {
                return this.m_iCreatetDtField;
            }
            set {
                if ((this.m_iCreatetDtField.Equals(value) != true)) {
                    this.m_iCreatetDtField = value;
                    this.RaisePropertyChanged("m_iCreatetDt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int m_iDataFieldDefId {
            get {
                return this.m_iDataFieldDefIdField;
            }
            set {
                if ((this.m_iDataFieldDefIdField.Equals(value) != true)) {
                    this.m_iDataFieldDefIdField = value;
                    this.RaisePropertyChanged("m_iDataFieldDefId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int m_iDataSource {
            get {
                return this.m_iDataSourceField;
            }
            set {
                if ((this.m_iDataSourceField.Equals(value) != true)) {
                    this.m_iDataSourceField = value;
                    this.RaisePropertyChanged("m_iDataSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WFCTickerWindow.CMarketDataProxy.eMsgType m_iMsgType {
            get {
                return this.m_iMsgTypeField;
            }
            set {
                if ((this.m_iMsgTypeField.Equals(value) != true)) {
                    this.m_iMsgTypeField = value;
                    this.RaisePropertyChanged("m_iMsgType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_sData {
            get {
                return this.m_sDataField;
            }
            set {
                if ((object.ReferenceEquals(this.m_sDataField, value) != true)) {
                    this.m_sDataField = value;
                    this.RaisePropertyChanged("m_sData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] m_sHopDiagMsgs {
            get {
                return this.m_sHopDiagMsgsField;
            }
            set {
                if ((object.ReferenceEquals(this.m_sHopDiagMsgsField, value) != true)) {
                    this.m_sHopDiagMsgsField = value;
                    this.RaisePropertyChanged("m_sHopDiagMsgs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_sSymbol {
            get {
                return this.m_sSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.m_sSymbolField, value) != true)) {
                    this.m_sSymbolField = value;
                    this.RaisePropertyChanged("m_sSymbol");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="TickUpdate.eLoadType", Namespace="http://schemas.datacontract.org/2004/07/WCFMarketDataServer")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
        public enum eLoadType {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ePrice = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            eString = 2,
        }
    }
}

namespace WFCTickerWindow.CMarketDataProxy {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetSymbolListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSymbolListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetDataSourceListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetDataSourceListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public object[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetFieldListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetFieldListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class MarketDataClient : System.ServiceModel.DuplexClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>, WFCTickerWindow.CMarketDataProxy.IMarketData {
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate onBeginGetSymbolListDelegate;
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate onEndGetSymbolListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSymbolListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate onBeginGetDataSourceListDelegate;
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate onEndGetDataSourceListDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataSourceListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate onBeginGetFieldListDelegate;
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate onEndGetFieldListDelegate;
        
        private System.Threading.SendOrPostCallback onGetFieldListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate onBeginSubscribeRTDelegate;
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate onEndSubscribeRTDelegate;
        
        private System.Threading.SendOrPostCallback onSubscribeRTCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate onBeginUnsubscribeRTDelegate;
        
        private System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate onEndUnsubscribeRTDelegate;
        
        private System.Threading.SendOrPostCallback onUnsubscribeRTCompletedDelegate;
        
        public MarketDataClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public MarketDataClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public MarketDataClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public MarketDataClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public MarketDataClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public event System.EventHandler<WFCTickerWindow.CMarketDataProxy.GetSymbolListCompletedEventArgs> GetSymbolListCompleted;
        
        public event System.EventHandler<WFCTickerWindow.CMarketDataProxy.GetDataSourceListCompletedEventArgs> GetDataSourceListCompleted;
        
        public event System.EventHandler<WFCTickerWindow.CMarketDataProxy.GetFieldListCompletedEventArgs> GetFieldListCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SubscribeRTCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UnsubscribeRTCompleted;
        
        public string[] GetSymbolList() {
            return base.Channel.GetSymbolList();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSymbolList(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSymbolList(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetSymbolList(System.IAsyncResult result) {
            return base.Channel.EndGetSymbolList(result);
        }
        
        private System.IAsyncResult OnBeginGetSymbolList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetSymbolList(callback, asyncState);
        }
        
        private object[] OnEndGetSymbolList(System.IAsyncResult result) {
            string[] retVal = this.EndGetSymbolList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSymbolListCompleted(object state) {
            if ((this.GetSymbolListCompleted != null)) {
                System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSymbolListCompleted(this, new WFCTickerWindow.CMarketDataProxy.GetSymbolListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSymbolListAsync() {
            this.GetSymbolListAsync(null);
        }
        
        public void GetSymbolListAsync(object userState) {
            if ((this.onBeginGetSymbolListDelegate == null)) {
                this.onBeginGetSymbolListDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate(this.OnBeginGetSymbolList);
            }
            if ((this.onEndGetSymbolListDelegate == null)) {
                this.onEndGetSymbolListDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate(this.OnEndGetSymbolList);
            }
            if ((this.onGetSymbolListCompletedDelegate == null)) {
                this.onGetSymbolListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSymbolListCompleted);
            }
            base.InvokeAsync(this.onBeginGetSymbolListDelegate, null, this.onEndGetSymbolListDelegate, this.onGetSymbolListCompletedDelegate, userState);
        }
        
        public object[] GetDataSourceList() {
            return base.Channel.GetDataSourceList();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataSourceList(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataSourceList(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object[] EndGetDataSourceList(System.IAsyncResult result) {
            return base.Channel.EndGetDataSourceList(result);
        }
        
        private System.IAsyncResult OnBeginGetDataSourceList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetDataSourceList(callback, asyncState);
        }
        
        private object[] OnEndGetDataSourceList(System.IAsyncResult result) {
            object[] retVal = this.EndGetDataSourceList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDataSourceListCompleted(object state) {
            if ((this.GetDataSourceListCompleted != null)) {
                System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataSourceListCompleted(this, new WFCTickerWindow.CMarketDataProxy.GetDataSourceListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataSourceListAsync() {
            this.GetDataSourceListAsync(null);
        }
        
        public void GetDataSourceListAsync(object userState) {
            if ((this.onBeginGetDataSourceListDelegate == null)) {
                this.onBeginGetDataSourceListDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate(this.OnBeginGetDataSourceList);
            }
            if ((this.onEndGetDataSourceListDelegate == null)) {
                this.onEndGetDataSourceListDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate(this.OnEndGetDataSourceList);
            }
            if ((this.onGetDataSourceListCompletedDelegate == null)) {
                this.onGetDataSourceListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataSourceListCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataSourceListDelegate, null, this.onEndGetDataSourceListDelegate, this.onGetDataSourceListCompletedDelegate, userState);
        }
        
        public string[] GetFieldList() {
            return base.Channel.GetFieldList();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFieldList(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFieldList(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetFieldList(System.IAsyncResult result) {
            return base.Channel.EndGetFieldList(result);
        }
        
        private System.IAsyncResult OnBeginGetFieldList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetFieldList(callback, asyncState);
        }
        
        private object[] OnEndGetFieldList(System.IAsyncResult result) {
            string[] retVal = this.EndGetFieldList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFieldListCompleted(object state) {
            if ((this.GetFieldListCompleted != null)) {
                System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFieldListCompleted(this, new WFCTickerWindow.CMarketDataProxy.GetFieldListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFieldListAsync() {
            this.GetFieldListAsync(null);
        }
        
        public void GetFieldListAsync(object userState) {
            if ((this.onBeginGetFieldListDelegate == null)) {
                this.onBeginGetFieldListDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate(this.OnBeginGetFieldList);
            }
            if ((this.onEndGetFieldListDelegate == null)) {
                this.onEndGetFieldListDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate(this.OnEndGetFieldList);
            }
            if ((this.onGetFieldListCompletedDelegate == null)) {
                this.onGetFieldListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFieldListCompleted);
            }
            base.InvokeAsync(this.onBeginGetFieldListDelegate, null, this.onEndGetFieldListDelegate, this.onGetFieldListCompletedDelegate, userState);
        }
        
        public void SubscribeRT(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg) {
            base.Channel.SubscribeRT(pCGenericMsg);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSubscribeRT(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSubscribeRT(pCGenericMsg, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSubscribeRT(System.IAsyncResult result) {
            base.Channel.EndSubscribeRT(result);
        }
        
        private System.IAsyncResult OnBeginSubscribeRT(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg = ((WFCTickerWindow.CMarketDataProxy.CGenericMsg)(inValues[0]));
            return this.BeginSubscribeRT(pCGenericMsg, callback, asyncState);
        }
        
        private object[] OnEndSubscribeRT(System.IAsyncResult result) {
            this.EndSubscribeRT(result);
            return null;
        }
        
        private void OnSubscribeRTCompleted(object state) {
            if ((this.SubscribeRTCompleted != null)) {
                System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs)(state));
                this.SubscribeRTCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SubscribeRTAsync(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg) {
            this.SubscribeRTAsync(pCGenericMsg, null);
        }
        
        public void SubscribeRTAsync(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg, object userState) {
            if ((this.onBeginSubscribeRTDelegate == null)) {
                this.onBeginSubscribeRTDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate(this.OnBeginSubscribeRT);
            }
            if ((this.onEndSubscribeRTDelegate == null)) {
                this.onEndSubscribeRTDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate(this.OnEndSubscribeRT);
            }
            if ((this.onSubscribeRTCompletedDelegate == null)) {
                this.onSubscribeRTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubscribeRTCompleted);
            }
            base.InvokeAsync(this.onBeginSubscribeRTDelegate, new object[] {
                        pCGenericMsg}, this.onEndSubscribeRTDelegate, this.onSubscribeRTCompletedDelegate, userState);
        }
        
        public void UnsubscribeRT(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg) {
            base.Channel.UnsubscribeRT(pCGenericMsg);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUnsubscribeRT(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnsubscribeRT(pCGenericMsg, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUnsubscribeRT(System.IAsyncResult result) {
            base.Channel.EndUnsubscribeRT(result);
        }
        
        private System.IAsyncResult OnBeginUnsubscribeRT(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg = ((WFCTickerWindow.CMarketDataProxy.CGenericMsg)(inValues[0]));
            return this.BeginUnsubscribeRT(pCGenericMsg, callback, asyncState);
        }
        
        private object[] OnEndUnsubscribeRT(System.IAsyncResult result) {
            this.EndUnsubscribeRT(result);
            return null;
        }
        
        private void OnUnsubscribeRTCompleted(object state) {
            if ((this.UnsubscribeRTCompleted != null)) {
                System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.InvokeAsyncCompletedEventArgs)(state));
                this.UnsubscribeRTCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnsubscribeRTAsync(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg) {
            this.UnsubscribeRTAsync(pCGenericMsg, null);
        }
        
        public void UnsubscribeRTAsync(WFCTickerWindow.CMarketDataProxy.CGenericMsg pCGenericMsg, object userState) {
            if ((this.onBeginUnsubscribeRTDelegate == null)) {
                this.onBeginUnsubscribeRTDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.BeginOperationDelegate(this.OnBeginUnsubscribeRT);
            }
            if ((this.onEndUnsubscribeRTDelegate == null)) {
                this.onEndUnsubscribeRTDelegate = new System.ServiceModel.ClientBase<WFCTickerWindow.CMarketDataProxy.IMarketData>.EndOperationDelegate(this.OnEndUnsubscribeRT);
            }
            if ((this.onUnsubscribeRTCompletedDelegate == null)) {
                this.onUnsubscribeRTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnsubscribeRTCompleted);
            }
            base.InvokeAsync(this.onBeginUnsubscribeRTDelegate, new object[] {
                        pCGenericMsg}, this.onEndUnsubscribeRTDelegate, this.onUnsubscribeRTCompletedDelegate, userState);
        }
    }
}
