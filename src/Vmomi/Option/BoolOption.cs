// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class BoolOption : global::Vmomi.Option.OptionType {
      public static new global::Vmomi.Option.BoolOption NewInstance() {
         return (global::Vmomi.Option.BoolOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Option.BoolOption));
      }
      protected bool mSupported;
      protected bool mDefaultValue;
      [global::QuabeVia.FilteredAsAttribute("supported")]
      public bool Supported {
         get { return this.mSupported; }
         set { this.mSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultValue")]
      public bool DefaultValue {
         get { return this.mDefaultValue; }
         set { this.mDefaultValue = value; }
      }
   }
}
