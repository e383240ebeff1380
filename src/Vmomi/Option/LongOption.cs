// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LongOption : global::Vmomi.Option.OptionType {
      public static new global::Vmomi.Option.LongOption NewInstance() {
         return (global::Vmomi.Option.LongOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Option.LongOption));
      }
      protected long mMin;
      protected long mMax;
      protected long mDefaultValue;
      [global::QuabeVia.FilteredAsAttribute("min")]
      public long Min {
         get { return this.mMin; }
         set { this.mMin = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("max")]
      public long Max {
         get { return this.mMax; }
         set { this.mMax = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultValue")]
      public long DefaultValue {
         get { return this.mDefaultValue; }
         set { this.mDefaultValue = value; }
      }
   }
}
