namespace RennoRex.FeedbackWebservice {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PlaceFeedbackSoap", Namespace="http://tempuri.org/")]
    public partial class PlaceFeedback : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateCustomerCommentOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public PlaceFeedback() {
            this.Url = global::RennoRex.Properties.Settings.Default.RennoRex_FeedbackWebservice_PlaceFeedback;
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
        public event CreateCustomerCommentCompletedEventHandler CreateCustomerCommentCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateCustomerComment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateCustomerComment(string emailAddress, string comment) {
            object[] results = this.Invoke("CreateCustomerComment", new object[] {
                        emailAddress,
                        comment});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CreateCustomerCommentAsync(string emailAddress, string comment) {
            this.CreateCustomerCommentAsync(emailAddress, comment, null);
        }
        
        /// <remarks/>
        public void CreateCustomerCommentAsync(string emailAddress, string comment, object userState) {
            if ((this.CreateCustomerCommentOperationCompleted == null)) {
                this.CreateCustomerCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCustomerCommentOperationCompleted);
            }
            this.InvokeAsync("CreateCustomerComment", new object[] {
                        emailAddress,
                        comment}, this.CreateCustomerCommentOperationCompleted, userState);
        }
        
        private void OnCreateCustomerCommentOperationCompleted(object arg) {
            if ((this.CreateCustomerCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCustomerCommentCompleted(this, new CreateCustomerCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
