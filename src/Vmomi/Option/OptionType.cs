// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OptionType : global::Vmomi.DynamicData {
      public static new global::Vmomi.Option.OptionType NewInstance() {
         return (global::Vmomi.Option.OptionType)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Option.OptionType));
      }
      protected bool? mValueIsReadonly;
      [global::QuabeVia.FilteredAsAttribute("valueIsReadonly")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ValueIsReadonly {
         get { return this.mValueIsReadonly; }
         set { this.mValueIsReadonly = value; }
      }
   }
}
