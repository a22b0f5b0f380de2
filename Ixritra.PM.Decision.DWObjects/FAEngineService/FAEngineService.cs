namespace Ixritra.PM.Decision.DWObjects.FAEngineService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IFAEngineService", Namespace="http://tempuri.org/")]
    public class FAEngineService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RunRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback AbortRequestOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public FAEngineService() {
            this.Url = global::Ixritra.PM.Decision.DWObjects.Properties.Settings.Default.DWObjects_FAEngineService_FAEngineService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event RunRequestCompletedEventHandler RunRequestCompleted;
        
        /// <remarks/>
        public event GetRequestStatusCompletedEventHandler GetRequestStatusCompleted;
        
        /// <remarks/>
        public event AbortRequestCompletedEventHandler AbortRequestCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.PM.FAEngineService/IFAEngineService/RunRequest", RequestNamespace="Dorveren.PM.FAEngineService", ResponseNamespace="Dorveren.PM.FAEngineService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public FAEnginesResponse RunRequest([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] FAEnginesParameters requestParameters) {
            object[] results = this.Invoke("RunRequest", new object[] {
                        requestParameters});
            return ((FAEnginesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRunRequest(FAEnginesParameters requestParameters, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RunRequest", new object[] {
                        requestParameters}, callback, asyncState);
        }
        
        /// <remarks/>
        public FAEnginesResponse EndRunRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FAEnginesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void RunRequestAsync(FAEnginesParameters requestParameters) {
            this.RunRequestAsync(requestParameters, null);
        }
        
        /// <remarks/>
        public void RunRequestAsync(FAEnginesParameters requestParameters, object userState) {
            if ((this.RunRequestOperationCompleted == null)) {
                this.RunRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRunRequestOperationCompleted);
            }
            this.InvokeAsync("RunRequest", new object[] {
                        requestParameters}, this.RunRequestOperationCompleted, userState);
        }
        
        private void OnRunRequestOperationCompleted(object arg) {
            if ((this.RunRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RunRequestCompleted(this, new RunRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.PM.FAEngineService/IFAEngineService/GetRequestStatus", RequestNamespace="Dorveren.PM.FAEngineService", ResponseNamespace="Dorveren.PM.FAEngineService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public FAEnginesResponse GetRequestStatus([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string requestKey) {
            object[] results = this.Invoke("GetRequestStatus", new object[] {
                        requestKey});
            return ((FAEnginesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRequestStatus(string requestKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRequestStatus", new object[] {
                        requestKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public FAEnginesResponse EndGetRequestStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FAEnginesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestStatusAsync(string requestKey) {
            this.GetRequestStatusAsync(requestKey, null);
        }
        
        /// <remarks/>
        public void GetRequestStatusAsync(string requestKey, object userState) {
            if ((this.GetRequestStatusOperationCompleted == null)) {
                this.GetRequestStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestStatusOperationCompleted);
            }
            this.InvokeAsync("GetRequestStatus", new object[] {
                        requestKey}, this.GetRequestStatusOperationCompleted, userState);
        }
        
        private void OnGetRequestStatusOperationCompleted(object arg) {
            if ((this.GetRequestStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestStatusCompleted(this, new GetRequestStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Dorveren.PM.FAEngineService/IFAEngineService/AbortRequest", RequestNamespace="Dorveren.PM.FAEngineService", ResponseNamespace="Dorveren.PM.FAEngineService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public FAEnginesResponse AbortRequest([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string requestKey) {
            object[] results = this.Invoke("AbortRequest", new object[] {
                        requestKey});
            return ((FAEnginesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAbortRequest(string requestKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AbortRequest", new object[] {
                        requestKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public FAEnginesResponse EndAbortRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FAEnginesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AbortRequestAsync(string requestKey) {
            this.AbortRequestAsync(requestKey, null);
        }
        
        /// <remarks/>
        public void AbortRequestAsync(string requestKey, object userState) {
            if ((this.AbortRequestOperationCompleted == null)) {
                this.AbortRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAbortRequestOperationCompleted);
            }
            this.InvokeAsync("AbortRequest", new object[] {
                        requestKey}, this.AbortRequestOperationCompleted, userState);
        }
        
        private void OnAbortRequestOperationCompleted(object arg) {
            if ((this.AbortRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AbortRequestCompleted(this, new AbortRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
