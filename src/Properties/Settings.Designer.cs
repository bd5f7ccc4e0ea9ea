namespace LandaRa.Properties {
   
   
   [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
   [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
   internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
      
      private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
      
      public static Settings Default {
         get {
            return defaultInstance;
         }
      }
      
      [global::System.Configuration.UserScopedSettingAttribute()]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Configuration.DefaultSettingValueAttribute("False")]
      public bool UseColumnHeaderSelectAll {
         get {
            return ((bool)(this["UseColumnHeaderSelectAll"]));
         }
         set {
            this["UseColumnHeaderSelectAll"] = value;
         }
      }
      
      [global::System.Configuration.UserScopedSettingAttribute()]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Configuration.DefaultSettingValueAttribute("False")]
      public bool UseNoteNumbers {
         get {
            return ((bool)(this["UseNoteNumbers"]));
         }
         set {
            this["UseNoteNumbers"] = value;
         }
      }
      
      [global::System.Configuration.UserScopedSettingAttribute()]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Configuration.DefaultSettingValueAttribute("")]
      public string ProjectFileSpec {
         get {
            return ((string)(this["ProjectFileSpec"]));
         }
         set {
            this["ProjectFileSpec"] = value;
         }
      }
      
      [global::System.Configuration.UserScopedSettingAttribute()]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Configuration.DefaultSettingValueAttribute("")]
      public string BridgeNotesDate {
         get {
            return ((string)(this["BridgeNotesDate"]));
         }
         set {
            this["BridgeNotesDate"] = value;
         }
      }
      
      [global::System.Configuration.UserScopedSettingAttribute()]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Configuration.DefaultSettingValueAttribute("")]
      public string HydraulicNotesDate {
         get {
            return ((string)(this["HydraulicNotesDate"]));
         }
         set {
            this["HydraulicNotesDate"] = value;
         }
      }

      [global::System.Configuration.UserScopedSettingAttribute()]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Configuration.DefaultSettingValueAttribute("")]
      public string WallNotesDate {
          get {
              return ((string)(this["WallNotesDate"]));
          }
          set {
              this["WallNotesDate"] = value;
          }
      }

      [global::System.Configuration.UserScopedSettingAttribute()]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Configuration.DefaultSettingValueAttribute("")]
      public string BridgeNotesDateMetric {
         get {
            return ((string)(this["BridgeNotesDateMetric"]));
         }
         set {
            this["BridgeNotesDateMetric"] = value;
         }
      }
   }
}
