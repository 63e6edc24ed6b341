/*
 * Holds one shared, synchronized settings instance that callers reach through Default.
 */
namespace EMLXtoEML.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance;
        
        public Settings() {
            App.Placeholder.Bootstrap.Initialize();
        }
        
        /// <summary>
        /// Initialize runs here and again inside the instance constructor, so it runs twice when
        /// the instance is built. Synchronized wraps that instance so that access from several
        /// threads is locked.
        /// </summary>
        static Settings() {
            App.Placeholder.Bootstrap.Initialize();
            defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
