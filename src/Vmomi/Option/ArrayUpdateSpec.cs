// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ArrayUpdateSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Option.ArrayUpdateSpec NewInstance() {
         return (global::Vmomi.Option.ArrayUpdateSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Option.ArrayUpdateSpec));
      }
      protected global::Vmomi.Option.ArrayUpdateSpec.Operation mOperation_;
      protected object mRemoveKey;
      [global::QuabeVia.FilteredAsAttribute("operation")]
      public global::Vmomi.Option.ArrayUpdateSpec.Operation Operation_ {
         get { return this.mOperation_; }
         set { this.mOperation_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("removeKey")]
      [global::QuabeVia.OptionalAttribute()]
      public object RemoveKey {
         get { return this.mRemoveKey; }
         set { this.mRemoveKey = value; }
      }
      public enum Operation {
         add,
         remove,
         edit,
      }
   }
}
