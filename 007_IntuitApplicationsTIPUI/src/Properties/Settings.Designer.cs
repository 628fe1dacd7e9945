namespace Intuit.Applications.TIPUI.Properties
{


  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
  internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
  {

    private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

    public static Settings Default
    {
      get
      {
        return defaultInstance;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("False")]
    public bool AutomaticallyImportNotReviewed
    {
      get
      {
        return ((bool)(this["AutomaticallyImportNotReviewed"]));
      }
      set
      {
        this["AutomaticallyImportNotReviewed"] = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("False")]
    public bool AutomaticallyImport
    {
      get
      {
        return ((bool)(this["AutomaticallyImport"]));
      }
      set
      {
        this["AutomaticallyImport"] = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("False")]
    public bool AutomaticallyTemplate
    {
      get
      {
        return ((bool)(this["AutomaticallyTemplate"]));
      }
      set
      {
        this["AutomaticallyTemplate"] = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("False")]
    public bool FirstUseShown
    {
      get
      {
        return ((bool)(this["FirstUseShown"]));
      }
      set
      {
        this["FirstUseShown"] = value;
      }
    }
  }
}
