namespace RennoRex.Properties {
    
    /// <summary>
    /// The application's settings: the addresses of the activation and feedback web services
    /// (app.config may override them).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8731/Activation.asmx")]
        public string RennoRex_ActivationWebservice_Activation {
            get {
                return ((string)(this["RennoRex_ActivationWebservice_Activation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8731/PlaceFeedback.asmx")]
        public string RennoRex_FeedbackWebservice_PlaceFeedback {
            get {
                return ((string)(this["RennoRex_FeedbackWebservice_PlaceFeedback"]));
            }
        }
    }
}
