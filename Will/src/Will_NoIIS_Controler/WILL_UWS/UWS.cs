#pragma warning disable 1591

namespace Will_NoIIS_Controler.WILL_UWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="UWSSoap", Namespace="http://www.updates.example/")]
    public class UWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private WillHeader willHeaderValueField;
        
        private System.Threading.SendOrPostCallback New310GetNewVerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSiteNewVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewVersion3OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewFullVersion3OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSoftOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSitePackOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTemplate2OperationCompleted;
        
        private System.Threading.SendOrPostCallback DownOneTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewVersion2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewFullVersion2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewFullVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTemplateOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public UWS() {
            this.Url = global::Will_NoIIS_Controler.Properties.Settings.Default.Will_NoIIS_Controler_WILL_UWS_UWS;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public WillHeader WillHeaderValue {
            get {
                return this.willHeaderValueField;
            }
            set {
                this.willHeaderValueField = value;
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
        
        public event New310GetNewVerCompletedEventHandler New310GetNewVerCompleted;
        
        public event GetSiteNewVersionCompletedEventHandler GetSiteNewVersionCompleted;
        
        public event GetNewVersion3CompletedEventHandler GetNewVersion3Completed;
        
        public event GetNewFullVersion3CompletedEventHandler GetNewFullVersion3Completed;
        
        public event UpdateSoftCompletedEventHandler UpdateSoftCompleted;
        
        public event UpdateSitePackCompletedEventHandler UpdateSitePackCompleted;
        
        public event GetAllTemplate2CompletedEventHandler GetAllTemplate2Completed;
        
        public event DownOneTemplateCompletedEventHandler DownOneTemplateCompleted;
        
        public event GetNewVersion2CompletedEventHandler GetNewVersion2Completed;
        
        public event GetNewFullVersion2CompletedEventHandler GetNewFullVersion2Completed;
        
        public event GetNewVersionCompletedEventHandler GetNewVersionCompleted;
        
        public event GetNewFullVersionCompletedEventHandler GetNewFullVersionCompleted;
        
        public event GetAllTemplateCompletedEventHandler GetAllTemplateCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/New310GetNewVer", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] New310GetNewVer(bool NeedUpdateTest) {
            object[] results = this.Invoke(f.au(-1907084628), new object[] {
                        NeedUpdateTest});
            return ((string[])(results[0]));
        }
        
        public void New310GetNewVerAsync(bool NeedUpdateTest) {
            this.New310GetNewVerAsync(NeedUpdateTest, null);
        }
        
        public void New310GetNewVerAsync(bool NeedUpdateTest, object userState) {
            if ((this.New310GetNewVerOperationCompleted == null)) {
                this.New310GetNewVerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNew310GetNewVerOperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084628), new object[] {
                        NeedUpdateTest}, this.New310GetNewVerOperationCompleted, userState);
        }
        
        private void OnNew310GetNewVerOperationCompleted(object arg) {
            if ((this.New310GetNewVerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.New310GetNewVerCompleted(this, new New310GetNewVerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/GetSiteNewVersion", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        public string GetSiteNewVersion(bool NeedUpdateTest) {
            object[] results = this.Invoke(f.au(-1907084586), new object[] {
                        NeedUpdateTest});
            return ((string)(results[0]));
        }
        
        public void GetSiteNewVersionAsync(bool NeedUpdateTest) {
            this.GetSiteNewVersionAsync(NeedUpdateTest, null);
        }
        
        public void GetSiteNewVersionAsync(bool NeedUpdateTest, object userState) {
            if ((this.GetSiteNewVersionOperationCompleted == null)) {
                this.GetSiteNewVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSiteNewVersionOperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084586), new object[] {
                        NeedUpdateTest}, this.GetSiteNewVersionOperationCompleted, userState);
        }
        
        private void OnGetSiteNewVersionOperationCompleted(object arg) {
            if ((this.GetSiteNewVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSiteNewVersionCompleted(this, new GetSiteNewVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/GetNewVersion3", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        public string GetNewVersion3(bool NeedUpdateTest) {
            object[] results = this.Invoke(f.au(-1907084546), new object[] {
                        NeedUpdateTest});
            return ((string)(results[0]));
        }
        
        public void GetNewVersion3Async(bool NeedUpdateTest) {
            this.GetNewVersion3Async(NeedUpdateTest, null);
        }
        
        public void GetNewVersion3Async(bool NeedUpdateTest, object userState) {
            if ((this.GetNewVersion3OperationCompleted == null)) {
                this.GetNewVersion3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewVersion3OperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084546), new object[] {
                        NeedUpdateTest}, this.GetNewVersion3OperationCompleted, userState);
        }
        
        private void OnGetNewVersion3OperationCompleted(object arg) {
            if ((this.GetNewVersion3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewVersion3Completed(this, new GetNewVersion3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/GetNewFullVersion3", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetNewFullVersion3(string SVer, bool NeedUpdateTest) {
            object[] results = this.Invoke(f.au(-1907084575), new object[] {
                        SVer,
                        NeedUpdateTest});
            return ((string[])(results[0]));
        }
        
        public void GetNewFullVersion3Async(string SVer, bool NeedUpdateTest) {
            this.GetNewFullVersion3Async(SVer, NeedUpdateTest, null);
        }
        
        public void GetNewFullVersion3Async(string SVer, bool NeedUpdateTest, object userState) {
            if ((this.GetNewFullVersion3OperationCompleted == null)) {
                this.GetNewFullVersion3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewFullVersion3OperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084575), new object[] {
                        SVer,
                        NeedUpdateTest}, this.GetNewFullVersion3OperationCompleted, userState);
        }
        
        private void OnGetNewFullVersion3OperationCompleted(object arg) {
            if ((this.GetNewFullVersion3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewFullVersion3Completed(this, new GetNewFullVersion3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/UpdateSoft", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        public string[] UpdateSoft(string SoftID) {
            object[] results = this.Invoke(f.au(-1907085048), new object[] {
                        SoftID});
            return ((string[])(results[0]));
        }
        
        public void UpdateSoftAsync(string SoftID) {
            this.UpdateSoftAsync(SoftID, null);
        }
        
        public void UpdateSoftAsync(string SoftID, object userState) {
            if ((this.UpdateSoftOperationCompleted == null)) {
                this.UpdateSoftOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSoftOperationCompleted);
            }
            this.InvokeAsync(f.au(-1907085048), new object[] {
                        SoftID}, this.UpdateSoftOperationCompleted, userState);
        }
        
        private void OnUpdateSoftOperationCompleted(object arg) {
            if ((this.UpdateSoftCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSoftCompleted(this, new UpdateSoftCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/UpdateSitePack", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        public string[] UpdateSitePack() {
            object[] results = this.Invoke(f.au(-1907084993), new object[0]);
            return ((string[])(results[0]));
        }
        
        public void UpdateSitePackAsync() {
            this.UpdateSitePackAsync(null);
        }
        
        public void UpdateSitePackAsync(object userState) {
            if ((this.UpdateSitePackOperationCompleted == null)) {
                this.UpdateSitePackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSitePackOperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084993), new object[0], this.UpdateSitePackOperationCompleted, userState);
        }
        
        private void OnUpdateSitePackOperationCompleted(object arg) {
            if ((this.UpdateSitePackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSitePackCompleted(this, new UpdateSitePackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/GetAllTemplate2", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("DataSet")]
        public System.Data.DataSet[] GetAllTemplate2(int PageSize, int PageIndex, int DataCount, string PrimaryKey, bool Ascending, string Search1, string Search2, string Search3) {
            object[] results = this.Invoke(f.au(-1907085022), new object[] {
                        PageSize,
                        PageIndex,
                        DataCount,
                        PrimaryKey,
                        Ascending,
                        Search1,
                        Search2,
                        Search3});
            return ((System.Data.DataSet[])(results[0]));
        }
        
        public void GetAllTemplate2Async(int PageSize, int PageIndex, int DataCount, string PrimaryKey, bool Ascending, string Search1, string Search2, string Search3) {
            this.GetAllTemplate2Async(PageSize, PageIndex, DataCount, PrimaryKey, Ascending, Search1, Search2, Search3, null);
        }
        
        public void GetAllTemplate2Async(int PageSize, int PageIndex, int DataCount, string PrimaryKey, bool Ascending, string Search1, string Search2, string Search3, object userState) {
            if ((this.GetAllTemplate2OperationCompleted == null)) {
                this.GetAllTemplate2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTemplate2OperationCompleted);
            }
            this.InvokeAsync(f.au(-1907085022), new object[] {
                        PageSize,
                        PageIndex,
                        DataCount,
                        PrimaryKey,
                        Ascending,
                        Search1,
                        Search2,
                        Search3}, this.GetAllTemplate2OperationCompleted, userState);
        }
        
        private void OnGetAllTemplate2OperationCompleted(object arg) {
            if ((this.GetAllTemplate2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTemplate2Completed(this, new GetAllTemplate2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/DownOneTemplate", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        public string[] DownOneTemplate(string Name, string SVer, string EVer) {
            object[] results = this.Invoke(f.au(-1907084972), new object[] {
                        Name,
                        SVer,
                        EVer});
            return ((string[])(results[0]));
        }
        
        public void DownOneTemplateAsync(string Name, string SVer, string EVer) {
            this.DownOneTemplateAsync(Name, SVer, EVer, null);
        }
        
        public void DownOneTemplateAsync(string Name, string SVer, string EVer, object userState) {
            if ((this.DownOneTemplateOperationCompleted == null)) {
                this.DownOneTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownOneTemplateOperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084972), new object[] {
                        Name,
                        SVer,
                        EVer}, this.DownOneTemplateOperationCompleted, userState);
        }
        
        private void OnDownOneTemplateOperationCompleted(object arg) {
            if ((this.DownOneTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownOneTemplateCompleted(this, new DownOneTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/GetNewVersion2", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        public string GetNewVersion2(bool NeedUpdateTest) {
            object[] results = this.Invoke(f.au(-1907084930), new object[] {
                        NeedUpdateTest});
            return ((string)(results[0]));
        }
        
        public void GetNewVersion2Async(bool NeedUpdateTest) {
            this.GetNewVersion2Async(NeedUpdateTest, null);
        }
        
        public void GetNewVersion2Async(bool NeedUpdateTest, object userState) {
            if ((this.GetNewVersion2OperationCompleted == null)) {
                this.GetNewVersion2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewVersion2OperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084930), new object[] {
                        NeedUpdateTest}, this.GetNewVersion2OperationCompleted, userState);
        }
        
        private void OnGetNewVersion2OperationCompleted(object arg) {
            if ((this.GetNewVersion2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewVersion2Completed(this, new GetNewVersion2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/GetNewFullVersion2", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetNewFullVersion2(string SVer, bool NeedUpdateTest) {
            object[] results = this.Invoke(f.au(-1907084959), new object[] {
                        SVer,
                        NeedUpdateTest});
            return ((string[])(results[0]));
        }
        
        public void GetNewFullVersion2Async(string SVer, bool NeedUpdateTest) {
            this.GetNewFullVersion2Async(SVer, NeedUpdateTest, null);
        }
        
        public void GetNewFullVersion2Async(string SVer, bool NeedUpdateTest, object userState) {
            if ((this.GetNewFullVersion2OperationCompleted == null)) {
                this.GetNewFullVersion2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewFullVersion2OperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084959), new object[] {
                        SVer,
                        NeedUpdateTest}, this.GetNewFullVersion2OperationCompleted, userState);
        }
        
        private void OnGetNewFullVersion2OperationCompleted(object arg) {
            if ((this.GetNewFullVersion2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewFullVersion2Completed(this, new GetNewFullVersion2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/GetNewVersion", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        public string GetNewVersion() {
            object[] results = this.Invoke(f.au(-1907084920), new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetNewVersionAsync() {
            this.GetNewVersionAsync(null);
        }
        
        public void GetNewVersionAsync(object userState) {
            if ((this.GetNewVersionOperationCompleted == null)) {
                this.GetNewVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewVersionOperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084920), new object[0], this.GetNewVersionOperationCompleted, userState);
        }
        
        private void OnGetNewVersionOperationCompleted(object arg) {
            if ((this.GetNewVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewVersionCompleted(this, new GetNewVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/GetNewFullVersion", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetNewFullVersion(string SVer) {
            object[] results = this.Invoke(f.au(-1907084868), new object[] {
                        SVer});
            return ((string[])(results[0]));
        }
        
        public void GetNewFullVersionAsync(string SVer) {
            this.GetNewFullVersionAsync(SVer, null);
        }
        
        public void GetNewFullVersionAsync(string SVer, object userState) {
            if ((this.GetNewFullVersionOperationCompleted == null)) {
                this.GetNewFullVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewFullVersionOperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084868), new object[] {
                        SVer}, this.GetNewFullVersionOperationCompleted, userState);
        }
        
        private void OnGetNewFullVersionOperationCompleted(object arg) {
            if ((this.GetNewFullVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewFullVersionCompleted(this, new GetNewFullVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WillHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.updates.example/GetAllTemplate", RequestNamespace="http://www.updates.example/", ResponseNamespace="http://www.updates.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("DataSet")]
        public System.Data.DataSet[] GetAllTemplate() {
            object[] results = this.Invoke(f.au(-1907084892), new object[0]);
            return ((System.Data.DataSet[])(results[0]));
        }
        
        public void GetAllTemplateAsync() {
            this.GetAllTemplateAsync(null);
        }
        
        public void GetAllTemplateAsync(object userState) {
            if ((this.GetAllTemplateOperationCompleted == null)) {
                this.GetAllTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTemplateOperationCompleted);
            }
            this.InvokeAsync(f.au(-1907084892), new object[0], this.GetAllTemplateOperationCompleted, userState);
        }
        
        private void OnGetAllTemplateOperationCompleted(object arg) {
            if ((this.GetAllTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTemplateCompleted(this, new GetAllTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) && (string.Compare(wsUri.Host, f.au(-1907084849), System.StringComparison.OrdinalIgnoreCase) == 0)))
            {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
