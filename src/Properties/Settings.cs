//------------------------------------------------------------------------------
// Program settings, in the style of a generated Settings.Designer.cs. The application-scoped
// values come from app.config (OPCClient.exe.config), with the defaults below when it is missing.
//
// ConnectionString, WorkConnection, WorkConnectionString and UTRempBaseConnectionString are
// pointed at the project file through the indexer when a project is created or opened
// (ClProject); they are application-scoped, so Save() never writes them. The recent-projects
// list (ParamDBConnectionString1) and the report database (DBReportConnectionString) default to
// files beside the program (|DataDirectory|). UpdateSite is the folder of the update site
// (ClassUpdate: UpdateIInfo.xml and the distributions). The program parameters (FormParam: TCP port,
// interface redraw, last-record handling, work log) are user-scoped: the defaults below until Save()
// writes them to the user's user.config, from which they come back at the next start.
//------------------------------------------------------------------------------

namespace OPCClient.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConnectionString {
            get {
                return ((string)(this["ConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WorkConnection {
            get {
                return ((string)(this["WorkConnection"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WorkConnectionString {
            get {
                return ((string)(this["WorkConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UTRempBaseConnectionString {
            get {
                return ((string)(this["UTRempBaseConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\DBReport.mdb")]
        public string DBReportConnectionString {
            get {
                return ((string)(this["DBReportConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\ParamDB.mdb")]
        public string ParamDBConnectionString1 {
            get {
                return ((string)(this["ParamDBConnectionString1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://update.example/Product/")]
        public string UpdateSite {
            get {
                return ((string)(this["UpdateSite"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10001")]
        public int TCPPort {
            get {
                return ((int)(this["TCPPort"]));
            }
            set {
                this["TCPPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int RedrawInterface {
            get {
                return ((int)(this["RedrawInterface"]));
            }
            set {
                this["RedrawInterface"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastRecRemove {
            get {
                return ((int)(this["LastRecRemove"]));
            }
            set {
                this["LastRecRemove"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WriteLog {
            get {
                return ((int)(this["WriteLog"]));
            }
            set {
                this["WriteLog"] = value;
            }
        }
    }
}
