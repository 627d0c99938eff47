/*
 * One application-scoped string setting, reached through a single shared instance.
 */
namespace EmvSimul_WPF.Properties {
    /// <summary>
    /// The program's settings (App.config, applicationSettings): the web service's address.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that several threads can use Default at once.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application scope leaves no setter, so the value is read-only at run time; the default
        /// string is used when the config gives none.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/EmvWeb/EmvRequest.asmx")]
        public string EmvSimul_WPF_EMVWeb_EmvRequest {
            get {
                // The indexer key must match the property name, or the lookup fails.
                return ((string)(this["EmvSimul_WPF_EMVWeb_EmvRequest"]));
            }
        }
    }
}
