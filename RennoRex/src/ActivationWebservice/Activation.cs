/*
 * Sends a product activation request to a SOAP service and returns its single string reply. An
 * event-args class carries that same reply when a call completes asynchronously. Both read only
 * the first element of the result array.
 */
namespace RennoRex.ActivationWebservice {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// Client proxy of the activation web service (SOAP, namespace http://tempuri.org/); its
    /// address is the RennoRex_ActivationWebservice_Activation setting.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ActivationSoap", Namespace="http://tempuri.org/")]
    public partial class Activation : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Activation() {
            this.Url = global::RennoRex.Properties.Settings.Default.RennoRex_ActivationWebservice_Activation;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActivateProduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ActivateProduct(string appGUID, string version, string machineID, string productKey) {
            // The argument order must match the service operation's parameters, because Invoke
            // sends them as wrapped, literal elements in that order.
            object[] results = this.Invoke("ActivateProduct", new object[] {
                        appGUID,
                        version,
                        machineID,
                        productKey});
            // The cast throws if the first result is not a string; a null result stays null.
            return ((string)(results[0]));
        }
    }
    
    public partial class ActivateProductCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the raw reply array from the asynchronous call.
        /// </summary>
        private object[] results;
        
        internal ActivateProductCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                // This throws if the call failed or was cancelled, so results is read only after a
                // successful call.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
