// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IntOption : global::Vmomi.Option.OptionType {
      public static new global::Vmomi.Option.IntOption NewInstance() {
         return (global::Vmomi.Option.IntOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Option.IntOption));
      }
      protected int mMin;
      protected int mMax;
      protected int mDefaultValue;
      [global::QuabeVia.FilteredAsAttribute("min")]
      public int Min {
         get { return this.mMin; }
         set { this.mMin = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("max")]
      public int Max {
         get { return this.mMax; }
         set { this.mMax = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultValue")]
      public int DefaultValue {
         get { return this.mDefaultValue; }
         set { this.mDefaultValue = value; }
      }
   }
}
